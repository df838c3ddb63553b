/*
 * Exception with no message or data, so callers can tell it apart only by its type.
 */
using System;

namespace Renrenex.Rapid.Base 
{
    public class ReportPageNotWideEnoughException : Exception
    {

        public ReportPageNotWideEnoughException()
            : base() 
        {
        }
    }
}
