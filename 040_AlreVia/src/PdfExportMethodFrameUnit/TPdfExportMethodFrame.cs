/*
 * Defines a frame that holds a single check box for viewing the PDF file, and its static
 * constructor makes the unit class initialise first.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;

namespace PdfExportMethodFrameUnit
{
    [TUnitName("PdfExportMethodFrameUnit")]
    public class TPdfExportMethodFrame : TFrame
    {
        public TCheckBox ViewPdfFileCheckBox;

        static TPdfExportMethodFrame()
        {
            RuntimeHelpers.RunClassConstructor(typeof(PdfExportMethodFrameUnit.Units.PdfExportMethodFrameUnit).TypeHandle);
        }

        public TPdfExportMethodFrame(Component AOwner)
            : base(AOwner)
        {
        }
    }
}
