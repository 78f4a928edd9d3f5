/*
 * Wraps a byte array in a value type marked as a short string of length 6. It converts implicitly
 * to and from byte[], and hands text formatting to helpers in Borland.Delphi.Units.System.
 */
using System;
using System.Configuration.Assemblies;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.XPath;

using Borland.Delphi;

namespace AuditBasicUnit
{
    [
    StructLayout(LayoutKind.Auto), 
    TShortString(6), 
    TUnitName("AuditBasicUnit")
    ]
    public struct TKontoStr : System.IFormattable
    {
        public byte[] Data;

        public TKontoStr(byte[] Value)
        {
            Data = Value;
        }

        /// <summary>
        /// Stores the array reference as-is, so the struct and the caller share one buffer, and a
        /// null array gives a null Data.
        /// </summary>
        public static implicit operator TKontoStr(byte[] Value)
        {
            TKontoStr Result;
            Result.Data = Value;
            return Result;
        }

        public static implicit operator byte[](TKontoStr Value)
        {
            return Value.Data;
        }

        public override string ToString()
        {
            return Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(Data);
        }

        public string ToString(string AFormat, System.IFormatProvider AProvider)
        {
            return Borland.Delphi.Units.System.__nfec5edf5bb838e1b1db4365e(Data, AFormat, AProvider);
        }
    }
}
