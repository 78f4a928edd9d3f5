/*
 * Makes sure the units this one depends on are set up before it: the static constructor runs each
 * listed type's class constructor in array order, then calls InitializeUnit, which does nothing
 * here.
 */
namespace FileNameComposerUnit.Units
{
    using System;
    using System.Runtime.CompilerServices;

    public sealed class FileNameComposerUnit
    {
        static FileNameComposerUnit()
        {
            Type[] usedUnits =
            {
                typeof(FileNameComposerUnit),
                typeof(Borland.Delphi.Units.System),
                typeof(Borland.Vcl.Units.SysUtils),
                typeof(AuditAppUnit.Units.AuditAppUnit),
                typeof(CountryAppSpecificBaseUnit.Units.CountryAppSpecificBaseUnit)
            };
            foreach (Type usedUnit in usedUnits)
                RuntimeHelpers.RunClassConstructor(usedUnit.TypeHandle);
            InitializeUnit();
        }
        static public void InitializeUnit()
        {
        }

        /// <summary>
        /// These private fields only name the unit's format and composer types, and nothing in this
        /// class reads or writes them.
        /// </summary>
        private sealed class __Module
        {
            private TFileNameFormat TFileNameFormat;
            private TFileNameFormats TFileNameFormats;
            private TFileNameComposer TFileNameComposer;
        }
    }
}
