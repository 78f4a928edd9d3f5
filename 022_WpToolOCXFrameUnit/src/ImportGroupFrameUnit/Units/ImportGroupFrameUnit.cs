/*
 * Makes sure each listed type has run its static constructor by calling RunClassConstructor on it
 * in the listed order, then calls an empty Initialize method. Borland runtime and VCL types are
 * mixed with the program's own types. Order only decides whose initializer runs first, and any
 * type initialized earlier by another class returns at once.
 */
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace ImportGroupFrameUnit.Units
{

    public sealed class ImportGroupFrameUnit
    {
        static ImportGroupFrameUnit()
        {
            // Returns at once, because this class's own initializer is already running on the
            // current thread.
            RunClassConstructor(typeof(ImportGroupFrameUnit).TypeHandle);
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
            // From here the remaining VCL types (XmlIntf, StdCtrls, ExtCtrls) are interleaved with
            // the program's own types. Reordering them changes only which initializer runs first.
            RunClassConstructor(typeof(IdBaseFrameUnit.Units.IdBaseFrameUnit).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RunClassConstructor(typeof(TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
            RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
            RunClassConstructor(typeof(NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit).TypeHandle);
            RunClassConstructor(typeof(DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RunClassConstructor(typeof(DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
            RunClassConstructor(typeof(NjXMLPictureManagerUnit.Units.NjXMLPictureManagerUnit).TypeHandle);
            RunClassConstructor(typeof(NodeSettingsFrameUnit.Units.NodeSettingsFrameUnit).TypeHandle);
            RunClassConstructor(typeof(TreeNodeImportGroupDataUnit.Units.TreeNodeImportGroupDataUnit).TypeHandle);
            RunClassConstructor(typeof(DgdFrameFactoryUnit.Units.DgdFrameFactoryUnit).TypeHandle);
            RunClassConstructor(typeof(WPXMLUnit.Units.WPXMLUnit).TypeHandle);
            RunClassConstructor(typeof(DocumentInfoFrameUnit.Units.DocumentInfoFrameUnit).TypeHandle);
            // Reached only if no listed initializer threw. Otherwise a TypeInitializationException
            // leaves this class unusable for later accesses.
            Initialize();
        }

        public static void Initialize()
        {
        }

        private static class UnitTypes
        {
            /// <summary>
            /// UnitTypes never assigns this private field, so it stays null.
            /// </summary>
            private static TImportGroupFrame TImportGroupFrame;
        }
    }
}
