/*
 * Holds four public constants, a semicolon delimiter, an asterisk match-all character and two
 * sentinel values. It then makes sure the listed units are initialized, in the listed order,
 * before its own empty Initialization runs.
 */
using System.Runtime.CompilerServices;

namespace OffsetListUnit
{
    namespace Units
    {
        public sealed class OffsetListUnit
        {
            /// <summary>
            /// Being const, this char and the other constants are copied into callers when they
            /// compile, so a changed value reaches other assemblies only once they are rebuilt.
            /// </summary>
            public const char cOffsetStringDelimiter = ';';

            public const char cMatchAllIdsString = '*';

            public const ushort cUndefinedOffset = 9999;

            /// <summary>
            /// Stored as sbyte, so -1 sits below every zero-based index and can't be mistaken for a
            /// real position.
            /// </summary>
            public const sbyte cUndefinedOffsetIndex = (-1);

            public static void Initialization ()
            {
            }
            static OffsetListUnit ()
            {
                // The runtime won't re-enter a static constructor that is already running on this
                // thread, so this call on the type itself returns at once.
                RuntimeHelpers.RunClassConstructor(typeof(global::OffsetListUnit.Units.OffsetListUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
                global::OffsetListUnit.Units.OffsetListUnit.Initialization();
            }
            protected OffsetListUnit ()
            {
            }
        }
    }
}
