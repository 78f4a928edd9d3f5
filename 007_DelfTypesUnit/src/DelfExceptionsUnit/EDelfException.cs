/*
 * Defines an exception type for this engine, with the three usual constructors each passing its
 * arguments straight to System.Exception.
 */
using System;

namespace DelfExceptionsUnit
{
    [Borland.Delphi.TUnitName("DelfExceptionsUnit")]
    public class EDelfException : Exception
    {
        public EDelfException()
        {
        }

        public EDelfException(string message) : base(message)
        {
        }

        public EDelfException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
