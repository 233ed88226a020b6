// Replacement for the finish state enum of PlayFab's SDK, which no registry serves: the values
// that UUnitTestReport names.
namespace PlayFab.UUnit
{
    public enum UUnitFinishState
    {
        PASSED,
        FAILED,
        SKIPPED
    }
}
