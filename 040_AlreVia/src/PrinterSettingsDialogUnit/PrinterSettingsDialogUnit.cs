using Borland.Delphi;
using Borland.Delphi.Data;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Registry;
using Borland.Vcl.Types;
using HelpSystemUnit;
using PrinterDeviceUnit;
using PrinterSettingsDialogUnit;
using PrinterSettingsUnit;
using ReportGeneratorManagerUnit;
using ReportGeneratorStrings.Units;
using ReportTypesUnit;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PrinterSettingsDialogUnit
{
#if UNIT_REPEAT // repeat of PrinterSettingsDialogUnit.Initialization.cs
	namespace Units
	{
		[Borland.Delphi.TUnitNameAttribute("PrinterSettingsDialogUnit")]
		public class PrinterSettingsDialogUnit
		{
		}
	}
#endif

	[Borland.Delphi.TUnitNameAttribute("PrinterSettingsDialogUnit")]
	public partial class TPrinterSettingsDialog : TForm
	{
		public TPanel ClientPanel;
		public TLabel lblCurrentPrinter;
		public TComboBox cbxCurrentPrinter;
		public TButton btnPrinterProperties;
		public TPanel ButtonPanel;
		public TButton btnHelp;
		public TButton btnApplay;
		public TButton btnCancel;
		public TButton btnOk;
		public TCheckBox cbWinDefaultPrinter;
		public TCheckBox UseSettingDlg_CheckBox;
		public TPanel DlgSettings_Panel;
		public TComboBox cbxFieldLayerFont;
		public TLabel lblFieldLayerFont;
		public TCheckBox cbPclPattern;
		public TCheckBox cbSwitchDuplex;
		public TCheckBox cbFolderPages;
		public TCheckBox cbA3;
		public TComboBox cbxTrueType;
		public TLabel lblTrueType;
		public TComboBox cbxOrientation;
		public TLabel lblOrientation;
		public TComboBox cbxDuplex;
		public TComboBox cbxTray;
		public TLabel lblDuplex;
		public TLabel lblTray;
		// *** Variables ***
		internal string FDeviceModeData;
		internal int FCurrPrinterIndex;
		internal int FOrgPrinterIndex;
		internal TPrinterDevice FPrinterDevice;
		internal TPrinterSettings FPrinterSettings;
		public static bool EnableDriverBtn;
		public static bool AdvancedDialog;
		public static bool ShowA3Controls;

		// *** Functions ***
		public void btnCancelClick( System.Object Sender )
		{
			// Cancel restores the printer that was active when the dialog opened, or last applied,
			// and re-reads its saved settings. If the switch fails, the current printer and
			// settings stay as they are.
			if( FPrinterDevice.SetPrinter( FOrgPrinterIndex ) )
			{
				FPrinterSettings.SetSection();
				FPrinterSettings.Read( false, true );
			}
			
			return;
		}

		public void cbxCurrentPrinterChange( System.Object Sender )
		{
			// The settings section and the tray list are reloaded only when the device accepts the
			// new index. Apply is enabled in either case.
			if( FPrinterDevice.SetPrinter( cbxCurrentPrinter.ItemIndex ) )
			{
				FCurrPrinterIndex = cbxCurrentPrinter.ItemIndex;
				FPrinterSettings.SetSection();
				FPrinterSettings.Read( false, false );
				InitPaperTrays( false );
				UpdateControls( true );
			}
			
			ItemChanged( Sender );
			return;
		}

		public void btnHelpClick( System.Object Sender )
		{
			THelpSystem.ShowHelp( "SD04" );
			return;
		}

		public void btnOkClick( System.Object Sender )
		{
			btnApplayClick( Sender );
			ModalResult = (TModalResult)1;
			return;
		}

		public void btnApplayClick( System.Object Sender )
		{
			// This local alias shadows the field, so every assignment below goes to the same
			// settings object, which is written once at the end.
			TPrinterSettings FPrinterSettings = this.FPrinterSettings;
			FPrinterSettings.UseWinDefaultPrinter = (cbWinDefaultPrinter.Checked);
			int i_SelectedPrinter = cbxCurrentPrinter.ItemIndex;
			// The new printer becomes the restore point for Cancel only after the device has
			// accepted it. A list with no selection (-1) or no printers leaves the restore point
			// unchanged.
			if( (i_SelectedPrinter > -1) && (FPrinterDevice.Printers.Count > 0) && FPrinterDevice.SetPrinter( i_SelectedPrinter ) )
			{
				FPrinterSettings.SetSection();
				FOrgPrinterIndex = i_SelectedPrinter;
			}
			
			FPrinterSettings.DeviceModeData = FDeviceModeData;
			if( cbxTray.Items.Count > 0 )
			{
				FPrinterSettings.PaperTrayIndex = cbxTray.ItemIndex;
				// Tray item 0 is the "standard" entry added first by InitPaperTrays, so the
				// options index is shifted down by one. Selecting "standard" passes -1.
				TReportGeneratorManager.GetInstance().Options.SetPaperTray( cbxTray.ItemIndex - 1 );
			}
			
			FPrinterSettings.IsDuplexModeDefault = (cbxDuplex.ItemIndex == 0);
			if( !FPrinterSettings.IsDuplexModeDefault )
			{
				// Duplex item 0 means "standard". Items 1 to 3 map to duplex modes 0 to 2, so item
				// 2 becomes mode 1. UpdateControls uses the inverse mapping, mode + 1.
				TReportGeneratorManager.GetInstance().Options.SetDuplexMode( (TDuplexMode)((byte)(cbxDuplex.ItemIndex - 1)) );
			}

			FPrinterSettings.IsPaperOrientationDefault = (cbxOrientation.ItemIndex == 0);
			if( !FPrinterSettings.IsPaperOrientationDefault )
			{
				// The orientation shift matches the duplex one: item 0 is "standard", and item n
				// becomes orientation n - 1.
				TReportGeneratorManager.GetInstance().Options.SetPaperOrientation( (TPrinterOrientation)((byte)(cbxOrientation.ItemIndex - 1)) );
			}

			// Each item maps to one stored code: 0 to 2000, 1 to 2121, 2 to 2101. Any other index
			// falls back to 2000. UpdateControls maps these codes back to items, so the two tables
			// must change together.
			if( cbxFieldLayerFont.ItemIndex == 0 )
				FPrinterSettings.FieldLayerFont = 2000;
			else if( cbxFieldLayerFont.ItemIndex == 1 )
				FPrinterSettings.FieldLayerFont = 2121;
			else if( cbxFieldLayerFont.ItemIndex == 2 )
				FPrinterSettings.FieldLayerFont = 2101;
			else
				FPrinterSettings.FieldLayerFont = 2000;
			// The paper size is always set, so an unchecked A3 box actively selects A4 rather than
			// leaving the previous size.
			if( cbA3.Checked )
			{
				TReportGeneratorManager.GetInstance().Options.SetPaperSize( TPaperSize.psA3 );
			}
			else
			{
				TReportGeneratorManager.GetInstance().Options.SetPaperSize( TPaperSize.psA4 );
			}

			TReportGeneratorManager.GetInstance().Options.SetFolderPages( cbFolderPages.Checked );
			FPrinterSettings.SwitchDuplexA3 = cbSwitchDuplex.Checked;
			FPrinterSettings.Write( true );
			btnApplay.Enabled = false;
			if( cbxCurrentPrinter.Enabled )
			{
				ActiveControl = cbxCurrentPrinter;
			}
			else
			{
				ActiveControl = cbWinDefaultPrinter;
			}
			
			return;
		}

		public void FormShow( System.Object Sender )
		{
			// These controls are hidden and reset before InitDialog runs, so UpdateControls and
			// EnableControls start from the same state each time the dialog is shown.
			cbxFieldLayerFont.Visible = false;
			lblFieldLayerFont.Visible = false;
			cbxTrueType.Visible = false;
			lblTrueType.Visible = false;
			cbPclPattern.Visible = false;
			cbA3.Checked = false;
			cbA3.Visible = false;
			cbSwitchDuplex.Checked = false;
			cbSwitchDuplex.Visible = false;
			cbFolderPages.Checked = false;
			cbFolderPages.Visible = false;
			InitDialog();
			if( ! AdvancedDialog )
			{
				// In the simple layout the form shrinks to the printer row plus the height of the
				// properties button, and the button panel moves up directly below it.
				ClientPanel.Height = cbxCurrentPrinter.Top + cbxCurrentPrinter.Height + btnPrinterProperties.Height;
				ButtonPanel.Top = ClientPanel.Top + ClientPanel.Height;
				ClientHeight = ClientPanel.Top + ClientPanel.Height + ButtonPanel.Height;
				lblTray.Visible = false;
				lblDuplex.Visible = false;
				// The A3 box is moved onto the button panel, because its place in the client panel
				// is cut off by the shrink above.
				cbA3.Parent = ButtonPanel;
				cbA3.Top = 8;
			}

			return;
		}

		public void btnPrinterPropertiesClick( System.Object Sender )
		{
			string DeviceModeData = FDeviceModeData;
			// The driver dialog edits a copy. The device-mode data changes only when the dialog
			// reports success, and it is stored only on Apply.
			if( FPrinterDevice.OpenPrinterDialog( Handle, ref DeviceModeData ) )
			{
				FDeviceModeData = DeviceModeData;
			}
			
			return;
		}

		public void ItemChanged( System.Object Sender )
		{
			btnApplay.Enabled = true;
			return;
		}

		public void FormKeyDown( System.Object Sender, ref ushort Key, TShiftState Shift )
		{
			// 112 is the Windows virtual-key code for F1. Help opens only when no modifier key is
			// held.
			if( (Key == 112) && (Shift == default(TShiftState)) )
			{
				btnHelpClick( Sender );
			}
			
			return;
		}

		public void cbWinDefaultPrinterClick( System.Object Sender )
		{
			if( cbWinDefaultPrinter.Checked )
			{
				// SetPrinter(-1) selects the system default printer. The saved settings are reset
				// only when that switch succeeds.
				if( (FPrinterDevice.Printers.Count > 0) && FPrinterDevice.SetPrinter( -1 ) )
				{
					FPrinterSettings.UseWinDefaultPrinter = true;
					FPrinterSettings.Reset();
					FPrinterSettings.SetSection();
					FCurrPrinterIndex = FPrinterDevice.DefaultPrinterIndex;
					UpdateControls( true );
				}
				
			}
			else
			{
				FPrinterSettings.UseWinDefaultPrinter = false;
				// Unchecking the box starts from the default printer's index and reloads the
				// printer list before reading its settings.
				FPrinterDevice.SetPrinter( FPrinterDevice.DefaultPrinterIndex );
				FPrinterDevice.LoadPrinters();
				FPrinterSettings.Read( false, false );
				InitPaperTrays( false );
				UpdateControls( true );
			}
			
			UseSettingDlg_CheckBox.Checked = FPrinterDevice.UsePrinterDriverSetting;
			// Sender must be a TCheckBox here. Using the driver's own settings is possible only
			// while no system default is forced.
			UseSettingDlg_CheckBox.Enabled = ! ((TCheckBox)Sender).Checked;
			EnableControls( ((TCheckBox)Sender).Checked, true );
			ItemChanged( Sender );
			return;
		}

		public void cbFolderPagesClick( System.Object Sender )
		{
			// Folder pages require A3. Checking the A3 box fires cbA3Click, which calls
			// ItemChanged, so it is not called again in this branch.
			if( cbFolderPages.Checked && !cbA3.Checked )
			{
				cbA3.Checked = true;
			}
			else
			{
				ItemChanged( Sender );
			}
			
			return;
		}

		public void cbA3Click( System.Object Sender )
		{
			if( ! cbA3.Checked )
			{
				// Clearing A3 also clears the options that depend on it. The resulting click
				// events can re-enter this handler, but only with A3 already unchecked.
				cbFolderPages.Checked = false;
				cbSwitchDuplex.Checked = false;
			}
			
			ItemChanged( Sender );
			return;
		}

		public void cbSwitchDuplexClick( System.Object Sender )
		{
			if( cbSwitchDuplex.Checked && !cbA3.Checked )
			{
				cbA3.Checked = true;
			}
			else
			{
				ItemChanged( Sender );
			}
			
			return;
		}

		public void UseSettingDlg_CheckBoxClick( System.Object Sender )
		{
			// Leaving driver-settings mode restores the default device mode before the flag is
			// cleared.
			if( FPrinterDevice.UsePrinterDriverSetting && 
			! ((TCheckBox)Sender).Checked )
			{
				FPrinterDevice.ActivateDefaultDeviceMode();
			}
			
			FPrinterDevice.UsePrinterDriverSetting = ((TCheckBox)Sender).Checked;
			EnableControls( ((TCheckBox)Sender).Checked, false );
			btnPrinterProperties.Enabled = UseSettingDlg_CheckBox.Checked;
			return;
		}

		internal void InitDialog()
		{
			InitPrinterList();
			InitPaperTrays( true );
			TStrings TempList;
			cbxOrientation.Items.Add( ReportGeneratorStrings.Units.ReportGeneratorStrings.PrinterSetting_Standard_Txt );
			cbxOrientation.Items.Add( ReportGeneratorStrings.Units.ReportGeneratorStrings.PrinterSetting_Orientation1_Txt );
			TempList = cbxDuplex.Items;
			TempList.Add( ReportGeneratorStrings.Units.ReportGeneratorStrings.PrinterSetting_Standard_Txt );
			TempList.Add( ReportGeneratorStrings.Units.ReportGeneratorStrings.PrinterSetting_Duplex1_Txt );
			TempList.Add( ReportGeneratorStrings.Units.ReportGeneratorStrings.PrinterSetting_Duplex2_Txt );
			TempList.Add( ReportGeneratorStrings.Units.ReportGeneratorStrings.PrinterSetting_Duplex3_Txt );
			TStrings TempTrue = cbxTrueType.Items;
			TempTrue.Add( ReportGeneratorStrings.Units.ReportGeneratorStrings.PrinterSetting_Standard_Txt );
			TempTrue.Add( ReportGeneratorStrings.Units.ReportGeneratorStrings.PrinterSetting_TrueType1_Txt );
			TStrings TempField = cbxFieldLayerFont.Items;
			TempField.Add( ReportGeneratorStrings.Units.ReportGeneratorStrings.PrinterSetting_RsvStyle1_Txt );
			TempField.Add( ReportGeneratorStrings.Units.ReportGeneratorStrings.PrinterSetting_RsvStyle2_Txt );
			TempField.Add( ReportGeneratorStrings.Units.ReportGeneratorStrings.PrinterSetting_RsvStyle3_Txt );
			// UpdateControls(false) also loads the "use default printer" checkbox from the
			// settings, which is not done after a printer change.
			UpdateControls( false );
			return;
		}

		internal void InitPrinterList()
		{
			FPrinterDevice.LoadPrinters();
			{
				int stop_PrinterIndex = FPrinterDevice.Printers.Count - 1;
				int i_PrinterIndex = 0;
				// This block adds one entry per printer, in device order, so each combo index
				// equals the device printer index.
				if(stop_PrinterIndex >= i_PrinterIndex)
				{
					do
					{
						var PrinterDeviceData = FPrinterDevice.Printers.Objects[i_PrinterIndex] as TPrinterDeviceData;
						cbxCurrentPrinter.Items.Add( Borland.Vcl.Units.SysUtils.Format( ReportGeneratorStrings.Units.ReportGeneratorStrings.PrintDeviceCreateMsg, new System.Object[]{PrinterDeviceData.Device, PrinterDeviceData.Port} ) );
						i_PrinterIndex++;
					}
					while( i_PrinterIndex != stop_PrinterIndex + 1 );
				}
				
			}

			// The saved section is re-read when no printer is selected, or when the saved printer
			// no longer exists and the switch to the default succeeds.
			if( ! FPrinterSettings.PrinterSelected() || (! FPrinterSettings.SelectedPrinterExists() && FPrinterDevice.SetPrinter( -1 )) )
			{
				FPrinterSettings.SetSection();
				FPrinterSettings.Read( false, true );
			}
			
			cbxCurrentPrinter.ItemIndex = FPrinterDevice.PrinterIndex;
			FCurrPrinterIndex = cbxCurrentPrinter.ItemIndex;
			FOrgPrinterIndex = cbxCurrentPrinter.ItemIndex;
			return;
		}

		internal void InitPaperTrays( bool ShallLoadPrinterOptions )
		{
			if( FPrinterDevice != null )
			{
				// The list is rebuilt each time, with "standard" always at index 0, so the tray
				// options begin at index 1.
				cbxTray.Items.Clear();
				cbxTray.Items.Add( ReportGeneratorStrings.Units.ReportGeneratorStrings.PrinterSetting_Standard_Txt );
				if( ShallLoadPrinterOptions )
				{
					FPrinterDevice.LoadValidPrinterOptions();
				}
				
				{
					int stop_Index = TReportGeneratorManager.GetInstance().Options.PaperTrays.Count - 1;
					int i_Index = 0;
					if(stop_Index >= i_Index)
					{
						do
						{
							cbxTray.Items.Add( TReportGeneratorManager.GetInstance().Options.PaperTrays.Strings[i_Index] );
							i_Index++;
						}
						while( i_Index != stop_Index + 1 );
					}
					
				}

			}
			
			return;
		}

		internal void EnableControls( bool aValue, [DefaultParameterValue(true)] bool HandleAllCtrls )
		{
			// aValue is true when the system default printer is forced, and this disables the
			// selection controls.
			bool State = !aValue;
			if( HandleAllCtrls )
			{
				lblCurrentPrinter.Enabled = State;
				cbxCurrentPrinter.Enabled = State;
			}
			
			// Trays can be edited only in the advanced dialog, only when not forced, and only when
			// the printer reports at least one tray.
			lblTray.Enabled = ! ( ! State || ! AdvancedDialog || TReportGeneratorManager.GetInstance().Options.PaperTrays.Count <= 0 ) != false;
			cbxTray.Enabled = ! ( ! State || ! AdvancedDialog || TReportGeneratorManager.GetInstance().Options.PaperTrays.Count <= 0 ) != false;
			lblOrientation.Enabled = ! ( ! State || ! AdvancedDialog ) != false;
			cbxOrientation.Enabled = ! ( ! State || ! AdvancedDialog ) != false;
			lblDuplex.Enabled = ! ( ! State || ! AdvancedDialog || ! TReportGeneratorManager.GetInstance().Options.IsDuplexValid ) != false;
			cbxDuplex.Enabled = ! ( ! State || ! AdvancedDialog || ! TReportGeneratorManager.GetInstance().Options.IsDuplexValid ) != false;
			lblTrueType.Enabled = ! ( ! State || ! AdvancedDialog ) != false;
			cbxTrueType.Enabled = ! ( ! State || ! AdvancedDialog ) != false;
			lblFieldLayerFont.Enabled = ! ( ! State || ! AdvancedDialog ) != false;
			cbxFieldLayerFont.Enabled = ! ( ! State || ! AdvancedDialog ) != false;
			ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options.ValidPaperSizes.Find( TPaperSize.psA3 );
			cbA3.Enabled = false;
			cbSwitchDuplex.Enabled = false;
			cbFolderPages.Enabled = false;
			cbPclPattern.Enabled = false;
			if( UseSettingDlg_CheckBox.Enabled )
			{
				UseSettingDlg_CheckBox.Checked = FPrinterDevice.UsePrinterDriverSetting;
			}
			
			// The driver properties button also needs the static EnableDriverBtn switch and
			// driver-settings mode.
			btnPrinterProperties.Enabled = ! ( ! State || ! EnableDriverBtn || ! UseSettingDlg_CheckBox.Checked ) != false;
			return;
		}

		internal void UpdateControls( bool PrinterChanged )
		{
			cbxCurrentPrinter.ItemIndex = FPrinterDevice.PrinterIndex;
			TPrinterSettings FPrinterSettings = this.FPrinterSettings;
			if( ! PrinterChanged )
			{
				cbWinDefaultPrinter.Checked = FPrinterSettings.UseWinDefaultPrinter;
			}
			
			FDeviceModeData = FPrinterSettings.DeviceModeData;
			// This assumes the saved tray index still fits the list rebuilt for the current
			// printer.
			cbxTray.ItemIndex = FPrinterSettings.PaperTrayIndex;

			// When the printer cannot print duplex, the combo shows "standard" whatever was saved.
			if( FPrinterSettings.IsDuplexModeDefault || !TReportGeneratorManager.GetInstance().Options.IsDuplexValid )
			{
				cbxDuplex.ItemIndex = 0;
			}
			else
			{
				cbxDuplex.ItemIndex = (byte)(ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options.DuplexMode) + 1;
			}
			
			if( FPrinterSettings.IsPaperOrientationDefault )
			{
				cbxOrientation.ItemIndex = 0;
			}
			else
			{
				cbxOrientation.ItemIndex = (int)(ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Options.PaperOrientation) + 1;
			}
			
			// A3 and its dependent boxes are always cleared here. They are not restored from saved
			// settings.
			cbA3.Checked = false;
			cbFolderPages.Checked = false;
			cbSwitchDuplex.Checked = false;
			if( FPrinterSettings.FieldLayerFont == 2000 )
				cbxFieldLayerFont.ItemIndex = 0;
			else if( FPrinterSettings.FieldLayerFont == 2121 )
				cbxFieldLayerFont.ItemIndex = 1;
			else if( FPrinterSettings.FieldLayerFont == 2101 )
				cbxFieldLayerFont.ItemIndex = 2;
			else
				cbxFieldLayerFont.ItemIndex = 0;
			btnApplay.Enabled = false;
			EnableControls( cbWinDefaultPrinter.Checked, true );
			return;
		}

		public TPrinterSettingsDialog( System.ComponentModel.Component AOwner ) : base( AOwner )
		{
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}
		[Borland.Delphi.TMethodAttribute(4u)]

		public static bool ShowDialog( TPrinterSettingsDialog.df Self )
		{
			// The dialog works directly on the shared printer device and settings objects, so
			// changes persist after the dialog is freed. The result is true only for OK (modal
			// result 1).
			TPrinterSettingsDialog Dialog = new TPrinterSettingsDialog(null);
			try
			{
				Dialog.FPrinterDevice = TReportGeneratorManager.GetInstance().PrinterDevice;
				Dialog.FPrinterSettings = TReportGeneratorManager.GetInstance().PrinterSettings.GetAsObject() as TPrinterSettings;
				return (Dialog.ShowModal() == Borland.Vcl.Units.Controls.mrOk);
			}
			finally
			{
				Dialog.Free();
			}
		}
		
		static TPrinterSettingsDialog()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PrinterSettingsDialogUnit.Units.PrinterSettingsDialogUnit).TypeHandle);
		}	
		
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TPrinterSettingsDialog(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] System.Int32 Dummy, [In] TCustomForm.__n0be0df517a220723ab663310 Reserved ) :
			base(AOwner, Dummy, Reserved)
		{
		}

	}
}
