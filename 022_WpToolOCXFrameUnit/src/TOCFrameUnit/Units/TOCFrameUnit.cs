/*
 * Runs the static constructors of the longest dependency list among these classes, in source
 * order, and then calls an empty Initialize method. Borland runtime and VCL types are interleaved
 * with the program's own types, including the Mv-prefixed group. Each type initializer runs at
 * most once per application domain, so anything already initialized by an earlier class returns at
 * once. A throw from any of them stops the chain and leaves this class unusable.
 */
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace TOCFrameUnit.Units
{

    public sealed class TOCFrameUnit
    {
        static TOCFrameUnit()
        {
            // Returns at once, because the runtime treats this class's own running initializer on
            // this thread as already started.
            RunClassConstructor(typeof(TOCFrameUnit).TypeHandle);
            RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RunClassConstructor(typeof(IdBaseFrameUnit.Units.IdBaseFrameUnit).TypeHandle);
            RunClassConstructor(typeof(TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
            RunClassConstructor(typeof(DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
            RunClassConstructor(typeof(NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit).TypeHandle);
            RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // AppEvnts, Grids and StrUtils appear only in this list among these classes, so this
            // class may be the first to initialize them.
            RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
            RunClassConstructor(typeof(TreeNodeTOCDataUnit.Units.TreeNodeTOCDataUnit).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            // The Mv-prefixed types are spread across several lines. MvModelViewControlsUnit runs
            // first and MvModelUnit last, with Grids and ExEdit between them; reordering them
            // changes whose initializer starts first.
            RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            RunClassConstructor(typeof(ExEdit.Units.ExEdit).TypeHandle);
            RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
            RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RunClassConstructor(typeof(DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RunClassConstructor(typeof(DgdFrameFactoryUnit.Units.DgdFrameFactoryUnit).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            RunClassConstructor(typeof(WPXMLUnit.Units.WPXMLUnit).TypeHandle);
            // An empty method, so this call adds nothing once the list above has run.
            Initialize();
        }

        public static void Initialize()
        {
        }

        private static class UnitTypes
        {
            /// <summary>
            /// UnitTypes never assigns either private field, so both keep their default null.
            /// </summary>
            private static TFindStyleFunc TFindStyleFunc;
            private static TTOCFrame TTOCFrame;
        }
    }
}
