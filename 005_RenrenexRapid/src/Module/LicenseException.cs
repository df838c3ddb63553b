/*
 * Declares three exception types for licensing failures: an invalid trial, an invalid activation
 * and a license conflict. Each is a plain subclass of Exception that only forwards a message and
 * an optional inner exception to the base constructor. Only LicenseConflictException also offers a
 * parameterless constructor.
 */
using System;

namespace Renrenex.Rapid.Module
{
    #region Begin InvalidTrialException

    public class InvalidTrialException : Exception
    {
        public InvalidTrialException(string message)
            : base(message)
        {}
        
        public InvalidTrialException(string message,
        Exception innerException)
        : base(message, innerException) {}
    }

    #endregion
    
    
    #region Begin InvalidActivationException

    public class InvalidActivationException : Exception
    {
        public InvalidActivationException(string message)
            : base(message)
        {}
        
        public InvalidActivationException(string message,
        Exception innerException)
        : base(message, innerException) {}
    }

    #endregion
    
    
    #region Begin LicenseConflictException

    public class LicenseConflictException : Exception
    {
        public LicenseConflictException() { }

        public LicenseConflictException(string message)
            : base(message) { }

        public LicenseConflictException(string message,
        Exception innerException)
        : base(message, innerException) { }
    }

    #endregion
    
}
