/*
 * Runs the static constructors of the Borland runtime and VCL types, then NodeSettingsFrameUnit
 * and DocumentGeneratorTypes, in that order, and then calls an empty Initialize method. The chain
 * starts the first time any static member of this class is used.
 */
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace NodeSettingsFormUnit.Units
{

    public sealed class NodeSettingsFormUnit
    {
        /// <summary>
        /// A throw from any listed initializer surfaces as TypeInitializationException. That stops
        /// the sequence before Initialize and leaves this class unusable.
        /// </summary>
        static NodeSettingsFormUnit()
        {
            RunClassConstructor(typeof(NodeSettingsFormUnit).TypeHandle);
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
            RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // The last two types listed come after every Borland type above them, so their
            // initializers start after the VCL types have finished.
            RunClassConstructor(typeof(NodeSettingsFrameUnit.Units.NodeSettingsFrameUnit).TypeHandle);
            RunClassConstructor(typeof(DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
            // An empty method, so this call does no work beyond what the lines above already did.
            Initialize();
        }

        public static void Initialize()
        {
        }

        private static class UnitTypes
        {
            private static TNodeSettingsForm TNodeSettingsForm;
        }
    }
}
