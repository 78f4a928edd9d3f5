/*
 * Runs the static constructors of this class's dependencies one at a time, in source order, and
 * ends with a call to an empty Initialize method. Outside code starts the whole chain by touching
 * any static member, such as Initialize, because an explicit static constructor runs before first
 * member access. Types shared with other classes run their initializers only for whichever class
 * reaches them first.
 */
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace GroupFrameUnit.Units
{

    public sealed class GroupFrameUnit
    {
        /// <summary>
        /// If any listed initializer throws, RunClassConstructor raises
        /// TypeInitializationException. The rest of the list and Initialize are then skipped, and
        /// this class stays unusable for the life of the application domain.
        /// </summary>
        static GroupFrameUnit()
        {
            RunClassConstructor(typeof(GroupFrameUnit).TypeHandle);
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
            // The first non-Borland type comes after the Borland runtime and VCL types above.
            // Moving it earlier would run its initializer before theirs.
            RunClassConstructor(typeof(IdBaseFrameUnit.Units.IdBaseFrameUnit).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RunClassConstructor(typeof(TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RunClassConstructor(typeof(NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit).TypeHandle);
            RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
            RunClassConstructor(typeof(DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
            RunClassConstructor(typeof(DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
            RunClassConstructor(typeof(NodeSettingsFrameUnit.Units.NodeSettingsFrameUnit).TypeHandle);
            RunClassConstructor(typeof(TreeNodeGroupDataUnit.Units.TreeNodeGroupDataUnit).TypeHandle);
            RunClassConstructor(typeof(DgdFrameFactoryUnit.Units.DgdFrameFactoryUnit).TypeHandle);
            RunClassConstructor(typeof(WPXMLUnit.Units.WPXMLUnit).TypeHandle);
            RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }

        private static class UnitTypes
        {
            /// <summary>
            /// UnitTypes never assigns this private field, so it keeps its default null.
            /// </summary>
            private static TGroupFrame TGroupFrame;
        }
    }
}
