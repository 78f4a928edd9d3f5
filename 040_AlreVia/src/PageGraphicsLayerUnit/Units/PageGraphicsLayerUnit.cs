/*
 * Holds the lookup tables the page graphics layer uses to map object kinds and pen styles to text
 * names, and registers the layer's factory. The three static readonly arrays are filled by field
 * initializers, which run before the static constructor body, so they are ready when Clinit
 * executes. The static constructor initializes the VCL, XML, page layer, PDF and report units in
 * order. It then calls Clinit, which passes a new TPageGraphicsLayerFactory to
 * TFormLayout.RegisterLayerFactory.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using FileArchiveInterface.Units;
using FormLayoutUnit.Units;
using PageLayerFactoryInterface.Units;
using PageLayerUnit.Units;
using PdfGeneratorUnit.Units;
using ReportCommonUnit.Units;
using ReportGeneratorManagerUnit.Units;
using ReportGeneratorStrings.Units;
using ReportTypesUnit.Units;

namespace PageGraphicsLayerUnit.Units
{
    public sealed class PageGraphicsLayerUnit
    {
        /// <summary>
        /// Five names, one per index; for example, index 3 holds "text" and index 4 holds "bitmap".
        /// Readonly fixes only the array reference: because the array is public, any caller can
        /// still overwrite an element.
        /// </summary>
        public static readonly string[] PglObjectTypeStrings = new string[] {
                    "line",
                    "rectangle",
                    "ellipse",
                    "text",
                    "bitmap"};
	    /// <summary>
	    /// Parallel to PenStyleStrings: entries with the same index belong together. For example,
	    /// index 1 pairs psDash with "dash" and index 3 pairs psClear with "clear". Both arrays
	    /// have four entries.
	    /// </summary>
	    public static readonly TPenStyle[] PenStyles = new TPenStyle[] {
            TPenStyle.psSolid,
            TPenStyle.psDash,
            TPenStyle.psDot,
            TPenStyle.psClear};
	    /// <summary>
	    /// If a style is added or reordered, change both arrays in the same way so the pairing by
	    /// index still holds.
	    /// </summary>
	    public static readonly string[] PenStyleStrings = new string[] { "solid", "dash", "dot", "clear" };

        static PageGraphicsLayerUnit()
        {
            #region Class constructor
            // Naming this class first returns at once, because its static constructor is already
            // running on this thread; each dependency after it is initialized before Clinit.
            RuntimeHelpers.RunClassConstructor(typeof(PageGraphicsLayerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PageLayerUnit.Units.PageLayerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PageLayerFactoryInterface.Units.PageLayerFactoryInterface).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FileArchiveInterface.Units.FileArchiveInterface).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PdfGeneratorUnit.Units.PdfGeneratorUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
            // FormLayoutUnit is initialized here, before Clinit uses TFormLayout to register the
            // factory.
            RuntimeHelpers.RunClassConstructor(typeof(FormLayoutUnit.Units.FormLayoutUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            #endregion Class constructor
			PageGraphicsLayerUnit.Clinit();
        }

        public static void Clinit()
        {
            // The factory is created with both constructor arguments null and registered against
            // the TFormLayout metaclass instance; each call of the public Clinit registers another
            // factory object.
            FormLayoutUnit.TFormLayout.RegisterLayerFactory(FormLayoutUnit.TFormLayout.MetaTFormLayout.Instance, new TPageGraphicsLayerFactory(null, null));
        }

        private class FieldsBlock0
        {
			private TPglObjectType TPglObjectType;
			private TPglObject TPglObject;
			private TLinePglObject TLinePglObject;
			private TRectPglObject TRectPglObject;
			private TTextPglObject TTextPglObject;
			private TImagePglObject TImagePglObject;
			private TPageGraphicsLayer TPageGraphicsLayer;
			private TPageGraphicsLayerFactory TPageGraphicsLayerFactory;
        }
    }
}
