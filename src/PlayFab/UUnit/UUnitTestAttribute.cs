using System;

namespace PlayFab.UUnit
{
    /// <summary>
    /// [UUnitTest] tags before a function is meant to designate the function to be used as a package of unit tests
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class UUnitTestAttribute : Attribute
    {
        /// <summary>
        /// Takes no arguments, so the tag is written bare as [UUnitTest].
        /// </summary>
        public UUnitTestAttribute()
        { }
    }
}
