/*
 * Registers a factory for EMF page layers with the form layout when this class is first
 * initialized. The static constructor first runs the class constructors of the VCL, page-layer,
 * archive, report and PDF units this one depends on, in a fixed order. It then calls Clinit, which
 * creates a TEmfPageLayerFactory and hands it to TFormLayout.RegisterLayerFactory. The runtime
 * runs a static constructor once per application domain, so this automatic registration happens
 * once.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using FileArchiveInterface.Units;
using PageLayerFactoryInterface.Units;
using PageLayerUnit.Units;
using PdfGeneratorUnit.Units;
using ReportCommonUnit.Units;
using ReportGeneratorManagerUnit.Units;
using ReportGeneratorStrings.Units;
using ReportTypesUnit.Units;

namespace EmfPageLayerUnit.Units
{
    public sealed class EmfPageLayerUnit
    {
        /// <summary>
        /// As a const, the value 1000 is copied into each caller when it is built, so changing it
        /// takes effect only in callers that are rebuilt.
        /// </summary>
        public const double cEmfLayerScaleFactor = 1000d;

        static EmfPageLayerUnit()
        {
            #region Class constructor
            // The first call names this class itself; its static constructor is already running on
            // this thread, so the runtime returns without starting it again. The calls after it
            // make sure each listed unit is initialized before Clinit runs.
            RuntimeHelpers.RunClassConstructor(typeof(EmfPageLayerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PageLayerUnit.Units.PageLayerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PageLayerFactoryInterface.Units.PageLayerFactoryInterface).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FileArchiveInterface.Units.FileArchiveInterface).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PdfGeneratorUnit.Units.PdfGeneratorUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
            #endregion Class constructor
			// Clinit comes last, so the factory is registered only after every unit above,
			// including PageLayerUnit and ReportGeneratorManagerUnit, has been initialized.
			EmfPageLayerUnit.Clinit();
        }

        public static void Clinit()
        {
            // Both factory constructor arguments are null, and the TFormLayout metaclass instance
            // goes in as the first argument. Clinit is public, so a direct call creates and
            // registers a further factory object; how a repeat is handled is decided inside
            // RegisterLayerFactory.
            FormLayoutUnit.TFormLayout.RegisterLayerFactory(FormLayoutUnit.TFormLayout.MetaTFormLayout.Instance, new TEmfPageLayerFactory(null, null));
        }

        private class FieldsBlock0
        {
			private TEmfPageLayer TEmfPageLayer;
			private TEmfPageLayerFactory TEmfPageLayerFactory;
        }
    }
}
