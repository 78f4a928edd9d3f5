using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;

/// <summary>
/// Unit DelfExceptionsUnit
/// </summary>

namespace DelfExceptionsUnit
{
    /// <summary>
    /// Base type for the exceptions of this library, so a single catch can take all of them.
    /// </summary>
    [TUnitName("DelfExceptionsUnit")]
    public class EDelfException : Exception
    {
        public EDelfException () : base()
        {
            return;
        }

        public EDelfException (string message) : base(message)
        {
            return;
        }

        public EDelfException (string message, Exception innerException) : base(message, innerException)
        {
            return;
        }
    }

    /// <summary>
    /// The text is passed to the base as the exception message; the error code, command and
    /// argument object are not passed to the base.
    /// </summary>
    [TUnitName("DelfExceptionsUnit")]
    public class EDelfUnknownException : EDelfException
    {
        public EDelfUnknownException (int ErrorCode, int Command, object MsgArgObj, string Msg) : base(Msg)
        {
            return;
        }
    }
}
