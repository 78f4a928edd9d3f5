/*
 * Initializes the unit of the PDF export method frame. The static constructor runs the class
 * constructors of the VCL units from System through StdCtrls in order, then calls Clinit, which is
 * empty. This class has no state and no methods beyond that setup.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using LabeledLine.Units;
using CYVEVIAMessagesUnit.Units;
using CyveviaSystemUtils.Units;
using ReportGeneratorManagerUnit.Units;
using ReportGeneratorStrings.Units;
using ReportTypesUnit.Units;

namespace PdfExportMethodFrameUnit.Units
{
    public sealed class PdfExportMethodFrameUnit
    {
        static PdfExportMethodFrameUnit()
        {
            #region Class constructor
            // The runtime does not rerun this class's own static constructor from inside itself,
            // so the call that names it returns at once. The VCL units follow in order.
            RuntimeHelpers.RunClassConstructor(typeof(PdfExportMethodFrameUnit).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            #endregion Class constructor
			PdfExportMethodFrameUnit.Clinit();
        }

        /// <summary>
        /// Empty: the static constructor calls it for uniformity with the other units, and further
        /// calls do nothing.
        /// </summary>
        public static void Clinit()
        {
        }

        private class FieldsBlock0
        {
			private TPdfExportMethodFrame TPdfExportMethodFrame;
        }
    }
}
