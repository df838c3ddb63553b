namespace Renrenex.Rapid.Base
{
    using System;

    /// <summary>
    /// Exception thrown when a (bad) assumption has been made about the code
    /// in a Crystal Report. In practice it's impossible to script a report
    /// and test fully with every option which is why this exception is used.
    /// </summary>
    public class ReportAssumptionException : Exception
    {
        /// <summary>
        /// Use this overload when wrapping a Crystal error, so the original exception and its stack
        /// trace are kept.
        /// </summary>
        public ReportAssumptionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ReportAssumptionException(string message)
            : base(message)
        {
        }
    }
}
