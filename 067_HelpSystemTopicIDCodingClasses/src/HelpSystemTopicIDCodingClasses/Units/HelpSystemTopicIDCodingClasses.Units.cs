/*
 * Supplies the comparator that TTopicIDList uses for identifier lookups. Its static constructor
 * forces the class constructors of this unit and of each unit it depends on to run, in the listed
 * order, before calling the empty initialization hook.
 */
using Borland.Delphi;

namespace HelpSystemTopicIDCodingClasses.Units
{
    public sealed class HelpSystemTopicIDCodingClasses
    {
        static HelpSystemTopicIDCodingClasses()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemTopicIDCodingClasses).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUtiliyStrings.Units.HelpSystemUtiliyStrings).TypeHandle);
            initialization();
        }

        /// <summary>
        /// Compares the identifiers of two entries with AnsiCompareText, which ignores case, so
        /// "intro" and "INTRO" give 0 and any other pair gives a negative or positive result. Both
        /// arguments must be TTopicIDObj, since the as cast yields null for any other type and
        /// reading FTopicID then throws.
        /// </summary>
        internal static int ContextCollCompare(object Key1, object Key2)
        {
            return Borland.Vcl.Units.SysUtils.AnsiCompareText((Key1 as TTopicIDObj).FTopicID, (Key2 as TTopicIDObj).FTopicID);
        }

        static public void initialization()
        {
        }
    };
}
