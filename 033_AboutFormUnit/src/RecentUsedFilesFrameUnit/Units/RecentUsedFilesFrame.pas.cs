/*
 * Holds the static start-up and the design-time registration for the recent-files frame unit. The
 * static constructor forces the class constructors of the VCL units, the simple-object, file
 * storage, event, MRU list, system utility and storage units to run in the listed order, then
 * calls the empty initialization step. Register places the frame class on a component palette
 * page.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Security.Permissions;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Security;
using SimpleObjects.Units;
using FileStorageUnit.Units;
using CYVEVIAEventUnit.Units;
using DelphiMruListUnit.Units;

namespace RecentUsedFilesFrameUnit.Units
{
    public sealed partial class RecentUsedFilesFrameUnit
    {
        /// <summary>
        /// Each dependency's class constructor runs here so that its static state exists before
        /// anything in this frame unit touches it. The calls are synchronous, so a unit further
        /// down is only reached after the ones above it.
        /// </summary>
        static RecentUsedFilesFrameUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.RecentUsedFilesFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SimpleObjects.Units.SimpleObjects).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FileStorageUnit.Units.FileStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ShellAPI).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelphiMruListUnit.Units.DelphiMruListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StorageManagerUnit.Units.StorageManagerUnit).TypeHandle);
            // initialization runs last, so code added to it can use every unit listed above.
            initialization();
        }

        /// <summary>
        /// Design-time registration: the frame is added to the palette page "Cyvevia.Utils". A
        /// different page name moves the component in the IDE.
        /// </summary>
        public static void Register()
        {
            // RegisterComponents takes an array so that one call can register several classes;
            // here the array holds the single entry for TRecentUsedFilesFrame.
            Classes.RegisterComponents("Cyvevia.Utils", new __na21253d601aa31a4612b438b [] {TRecentUsedFilesFrame.d.x});
        }

        public static void initialization()
        {
        }

        /// <summary>
        /// One private static field for each type the unit declares: a column, the column
        /// collection and the frame itself.
        /// </summary>
        static class ImplementationSection
        {
            private static TRecentUsedFilesFrameColumn TRecentUsedFilesFrameColumn;
            private static TRecentUsedFilesFrameColumns TRecentUsedFilesFrameColumns;
            private static TRecentUsedFilesFrame TRecentUsedFilesFrame;
        }
    }
}
