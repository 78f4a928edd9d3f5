
/*
 * Exception derived from EDelfException whose message is built from a format string and a type
 * tag; its static constructor initializes the exceptions unit before the type is first used.
 */
using Borland.Delphi;



using Borland.Delphi.ExportNamespace;

using System.Runtime.InteropServices;




using Borland.Delphi.Units;

using DelfExceptionsUnit.Units;

using Borland.Vcl.Units;

using DelfTypesUnit;

using DelfFormattingUnit;

using DelfEncodedUnit;

using Borland.Delphi.Types;

namespace DelfExceptionsUnit
{
    [TUnitNameAttribute("DelfExceptionsUnit")]
    public class EDelfGetDataException : EDelfException
    {
        /// <summary>
        /// TypeTagStr is the only Format argument, so Msg 'Bad %s' with tag 'DATE' gives 'Bad
        /// DATE'.
        /// </summary>
        public EDelfGetDataException([System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] string TypeTagStr) : base(SysUtils.Format(Msg, new object[] { TypeTagStr })) { }

        static EDelfGetDataException() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfExceptionsUnit.Units.DelfExceptionsUnit).TypeHandle); }

    }
}
