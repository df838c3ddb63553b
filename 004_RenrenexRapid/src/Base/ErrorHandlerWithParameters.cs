/*
 * Pairs an ErrorHandlerDelegate with an object array of parameters, held together as public fields
 * of one value.
 */
using System;

namespace Renrenex.Rapid.Base
{
    public struct ErrorHandlerWithParameters
    {
        public ErrorHandlerDelegate Handler;
        public Object[] Parameters;
        public ErrorHandlerWithParameters(ErrorHandlerDelegate del, Object[] parameters)
        {
            Handler = del;
            Parameters = parameters;
        }
    }
}
