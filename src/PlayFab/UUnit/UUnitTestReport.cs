namespace PlayFab.UUnit
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Collects one suite's results. Each test should call TestStarted and then TestComplete, so
    /// that tests ends up equal to passed + failures + skipped.
    /// </summary>
    public class UUnitTestReport
    {
        /// <summary>
        /// These map with JUnit reports, the sums of these numbers are typically expected to be equal to the `tests` attribute.
        /// Note that a UUnit test that has a crash/Exception will not actually produce a report.
        /// </summary>
        public readonly TestSuiteReport InternalReport = new TestSuiteReport();

        /// <summary>
        /// Create a report with the correct parameters
        /// </summary>
        public UUnitTestReport(string classname)
        {
            InternalReport.name = classname;
            // Start of the suite's clock. TestComplete measures time from this moment, not from
            // the first test.
            InternalReport.timestamp = DateTime.UtcNow;
        }

        /// <summary>
        /// Automatically increments the tests counter.
        /// </summary>
        public void TestStarted()
        {
            // Counts attempts only. A test that never reaches TestComplete leaves tests above the
            // sum of outcomes, so AllTestsPassed returns false.
            InternalReport.tests++;
        }

        /// <summary>
        /// Automatically increments the passes, failures, or skipped. Sets the time-upon-completion to the delta from the started time
        /// </summary>
        public void TestComplete(string testName, UUnitFinishState finishState, long stopwatchMs, string message, string stacktrace)
        {
            var tcReport = new TestCaseReport
            {
                message = message,
                classname = InternalReport.name,
                failureText = finishState.ToString(),
                finishState = finishState,
                name = testName,
                time = TimeSpan.FromMilliseconds(stopwatchMs),
                stacktrace = stacktrace
            };
            // The list is created on the first completion and stays null while no test has
            // completed.
            if (InternalReport.testResults == null)
                InternalReport.testResults = new List<TestCaseReport>();
            InternalReport.testResults.Add(tcReport);
            // A finish state not listed here is still added to testResults but raises no counter.
            switch (finishState)
            {
                case UUnitFinishState.PASSED:
                    InternalReport.passed++;
                    break;
                case UUnitFinishState.FAILED:
                    InternalReport.failures++;
                    break;
                case UUnitFinishState.SKIPPED:
                    InternalReport.skipped++;
                    break;
            }

            // Overwritten on every completion, so it ends as the time up to the last completed
            // test. For example, with the report created at 0 s and the last test done at 4.5 s,
            // time is 4.5 s.
            InternalReport.time = DateTime.UtcNow - InternalReport.timestamp;
        }

        /// <summary>
        /// Determines whether the number of tests matches the number of passed and skipped tests, and that there are no failures
        /// </summary>
        public bool AllTestsPassed()
        {
            // An empty report (tests == 0) does not count as passed. Skipped tests count toward
            // success here.
            return InternalReport.tests > 0 && InternalReport.tests == InternalReport.passed + InternalReport.skipped && InternalReport.failures == 0;
        }
    }

    public class TestSuiteReport
    {
        /// <summary>
        /// Keep a list of the detailed test results.
        /// </summary>
        public List<TestCaseReport> testResults;

        /// <summary>
        /// Hierarchy name for the test containing class (object name/URL/relative path)
        /// </summary>
        public string name;
        
        /// <summary>
        /// The toal number of tests attempted/run
        /// </summary>
        public int tests;

        /// <summary>
        /// How many attempted tests failed to pass their minimum constraints
        /// </summary>
        public int failures;

        /// <summary>
        /// How many attempted tests resutled in a code-exception
        /// </summary>
        public int errors;

        /// <summary>
        /// How many attempted tests were skipped
        /// </summary>
        public int skipped;

        /// <summary>
        /// Time elapsed from the beginning of the test until the last completed test
        /// </summary>
        public TimeSpan time;

        /// <summary>
        /// Date/time upon class creation. The beginning of test. 
        /// </summary>
        public DateTime timestamp;

        /// <summary>
        /// Arbitrary custom storage values
        /// </summary>
        public Dictionary<string, string> properties;

        /// <summary>
        /// How many attempted were successfully passed
        /// </summary>
        public int passed;
    }

    public class TestCaseReport
    {
        public string classname; // hierarchy name - object name/URL/relative path
        public string name; // shorthand name of the test within the class
        public TimeSpan time;
        public string message; // test-customized string, such as "Cheese === 10" or "steps.a.b.c.d.e.f[197]['cheese'] != 10"
        public string failureText; // "Assert Fail", "Skipped", "Exception", etc

        public UUnitFinishState finishState; //This is the un-excapable string that can be used for classifying/bucketing. 

        public string stacktrace; //Exception type, then stack trace, this is the message that will include clear indication that an Exception has occured
    }
}
