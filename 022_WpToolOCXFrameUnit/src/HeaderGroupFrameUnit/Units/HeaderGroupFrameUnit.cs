/*
 * Runs the static constructors of the listed types one by one, in the order written, and finishes
 * with a call to the empty Initialize method. Each type initializer runs at most once per
 * application domain. Types this list shares with others, such as DGDStreamUnit or WPXMLUnit, are
 * therefore initialized by whichever class reaches them first.
 */
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace HeaderGroupFrameUnit.Units
{

    public sealed class HeaderGroupFrameUnit
    {
        static HeaderGroupFrameUnit()
        {
            // Naming this class itself does nothing extra. The runtime sees its initializer
            // already running on this thread and returns without re-entering it.
            RunClassConstructor(typeof(HeaderGroupFrameUnit).TypeHandle);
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
            RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RunClassConstructor(typeof(DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
            RunClassConstructor(typeof(TreeNodeHeaderGroupDataUnit.Units.TreeNodeHeaderGroupDataUnit).TypeHandle);
            RunClassConstructor(typeof(DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
            RunClassConstructor(typeof(DgdFrameFactoryUnit.Units.DgdFrameFactoryUnit).TypeHandle);
            RunClassConstructor(typeof(WPXMLUnit.Units.WPXMLUnit).TypeHandle);
            RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
            RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            RunClassConstructor(typeof(DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit).TypeHandle);
            // Reached only when every listed initializer finished without throwing.
            Initialize();
        }

        /// <summary>
        /// The body is empty. A call from outside serves only to trigger the static constructor,
        /// and the constructor's own call adds no work.
        /// </summary>
        public static void Initialize()
        {
        }

        private static class UnitTypes
        {
            /// <summary>
            /// UnitTypes never assigns this private field, so it stays null.
            /// </summary>
            private static THeaderGroupFrame THeaderGroupFrame;
        }
    }
}
