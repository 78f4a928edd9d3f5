/*
 * Forces the static constructors of 17 other types, mostly VCL units plus DelfPackageDataUnit, in
 * the listed order. It keeps no state, passes no clean-up method anywhere and ends with a call to
 * the empty na. The nested fa class lists the frame's delegate and class types as null fields.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using DelfPackageDataUnit.Units;

namespace QueryOverviewFrameUnit.Units
{
    public sealed class QueryOverviewFrameUnit
    {
        public static void na()
        {
        }
        /// <summary>
        /// Runs once, on first use. The call for this class itself returns at once, and any listed
        /// type already initialized by an earlier call is skipped.
        /// </summary>
        static QueryOverviewFrameUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(QueryOverviewFrameUnit).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ToolWin).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelfPackageDataUnit.Units.DelfPackageDataUnit).TypeHandle);
            // Types comes last, after the units that precede it. If one of those already
            // initialized Types, this call has nothing left to run.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            na();
        }
        /// <summary>
        /// Four private fields named after their types, each null; fa declares no methods.
        /// </summary>
        private class fa
        {
            private TNodeInfo TNodeInfo = null;
            private TQueryOverviewOnGotoPage TQueryOverviewOnGotoPage = null;
            private TQueryOverviewOnPrint TQueryOverviewOnPrint = null;
            private TQueryOverviewFrame TQueryOverviewFrame = null;
        }
    }
}
