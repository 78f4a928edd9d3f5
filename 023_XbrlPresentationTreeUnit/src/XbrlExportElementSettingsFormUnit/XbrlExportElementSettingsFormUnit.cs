/*
 * Shows a modal dialog in which the user picks one export element setting from a tree, and returns
 * it. Execute builds the form, passes the export settings and their last selected element to the
 * embedded frame, shows the form modally and frees it afterwards. OkButtonClick sets mrOk only for
 * a non-abstract selection. On that result Execute reads the frame's selection and writes it back
 * to LastSelectedElement, so the next call starts from it.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi.Units;

/// <summary>XbrlExportElementSettingsFormUnit</summary>
namespace XbrlExportElementSettingsFormUnit
{
	namespace Units
	{
		class XbrlExportElementSettingsFormUnit
		{
			static XbrlExportElementSettingsFormUnit()
			{
			}
			
		}
	}


	/// <seealso cref="Borland.Vcl.TForm"/>
	/// <summary>Form implementing a dialog to select an ExportElementSetting</summary>
	[TUnitName("XbrlExportElementSettingsFormUnit")]
	public class TXbrlExportElementSettingsForm : TForm
	{
		/// <seealso cref="XbrlExportElementSettingsFrameUnit.TXbrlExportElementSettingsFrame"/>
		public XbrlExportElementSettingsFrameUnit.TXbrlExportElementSettingsFrame XbrlExportElementSettingsFrame;
		
		
		/// <seealso cref="Borland.Vcl.TButton"/>
		public TButton OkButton;
		
		
		/// <seealso cref="Borland.Vcl.TButton"/>
		public TButton CancelButton;
		
		
		/// <summary>
		/// Sets ModalResult to mrOk only when a node is selected and its setting is not abstract;
		/// with no selection or an abstract one, ModalResult is not touched here.
		/// </summary>
		public void OkButtonClick(object Sender)
		{
			XbrlExportElementSettingUnit.TXbrlExportElementSetting Element = default(XbrlExportElementSettingUnit.TXbrlExportElementSetting);
			Element = XbrlExportElementSettingsFrame.SelectedElement();
			if (Element != null && !Element.Abstract)
			{
				ModalResult = TModalResult.mrOk;
			}
		}
		
		
		
		/// <summary>
		/// Returns the chosen setting, or null when the dialog ends with any result other than
		/// mrOk. The form is created without an owner, so the finally block is what releases it,
		/// also when Init or ShowModal throws.
		/// </summary>
		public static XbrlExportElementSettingUnit.TXbrlExportElementSetting Execute(XbrlExportSettingsUnit.TXbrlExportSettings ExportSettings)
		{
			XbrlExportElementSettingUnit.TXbrlExportElementSetting result = default(XbrlExportElementSettingUnit.TXbrlExportElementSetting);
			TXbrlExportElementSettingsForm Form = default(TXbrlExportElementSettingsForm);
			Form = new TXbrlExportElementSettingsForm(null);
			try
			{
				// ExportSettings is dereferenced here, so it must not be null.
				Form.XbrlExportElementSettingsFrame.Init(ExportSettings, ExportSettings.LastSelectedElement);
				if (Form.ShowModal() == (int) TModalResult.mrOk)
				{
					result = Form.XbrlExportElementSettingsFrame.SelectedElement();
					// Stored so the next Execute focuses this element again.
					ExportSettings.LastSelectedElement = result;
				}
				else
				{
					result = null;
				}
			}
		finally
			{
				Form.Free();
			}
			return result;
		}
		
		
		static TXbrlExportElementSettingsForm()
		{
			// Runs the unit class's static constructor before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(XbrlExportElementSettingsFormUnit.Units.XbrlExportElementSettingsFormUnit).TypeHandle);
		}
		
		public TXbrlExportElementSettingsForm(Component AOwner) : base(AOwner)
		{
		}
		
		
		[TIdentifier("CreateNew")]
		public TXbrlExportElementSettingsForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
		{
		}
	}
}
