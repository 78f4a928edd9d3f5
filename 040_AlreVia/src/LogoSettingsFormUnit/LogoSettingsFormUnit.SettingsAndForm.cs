/*
 * Holds a report logo's settings, stores them in the shared settings store, and lets the user edit
 * them in a modal dialog. TLogoSettings keeps the show flag, file path, horizontal and vertical
 * position, and scale. It reads and writes them under the section given at construction, storing
 * each position as an index from 0 to 2. TLogoSettingsForm.Execute creates the dialog, fills it
 * through Init and shows it modally; FormCloseQuery can stop an OK close; on OK the chosen values
 * are copied back. TPrintNodeCoverPage owns one TLogoSettings, opens that dialog, saves on OK and
 * shows the logo's file name as its settings string.
 */
using System;
using System.ComponentModel;
using ReportGeneratorStrings;
namespace LogoSettingsFormUnit
{
	#region uses clause
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using Borland.Delphi;
	using CYVEVIASettingsUnit;
	using PrintTreeUnit;
	#endregion

	[Borland.Delphi.TUnitName("LogoSettingsFormUnit")]
	public partial class TLogoSettings
	{
		/// <summary>
		/// Value names written inside FReportRegistrySection; Load and Save use the same five
		/// names, so renaming one drops any value already stored under the old name.
		/// </summary>
		internal const string cShowLogoType = "ShowLogoType";
		internal const string cLogoTypeFilePath = "LogoTypeFilePath";
		internal const string cLogoTypeHorizontalPosition = "LogoTypeHorizontalPosition";
		internal const string cLogoTypeVerticalPosition = "LogoTypeVerticalPosition";
		internal const string cLogoTypeScale = "LogoTypeScale";

		/// <summary>
		/// Section name passed to every read and write, so several reports can keep separate logo
		/// settings.
		/// </summary>
		internal string FReportRegistrySection;
		internal bool FShowLogo;
		internal string FLogoFileName;
		internal TLogoHorizontalPosition FHorizontalPosition;
		internal TLogoVerticalPosition FVerticalPosition;
		internal double FScale;
		internal bool FEnableAdvancedSettings;
		/// <summary>
		/// Bit sets that limit which positions Init offers in the combo boxes and which position
		/// the index mappers fall back to for an index they do not know.
		/// </summary>
		internal TSupportedVerticalPositions FSupportedVerticalPositions;
		internal TSupportedHorizontalPositions FSupportedHorizontalPositions;
		internal bool FEnableScale;

		/// <summary>
		/// Maps a stored index to a vertical position: 0 is top, 1 middle, 2 bottom. Any other
		/// value, such as 5 or -1, gives the first supported position in the order top, middle,
		/// bottom. If only middle and bottom are supported, 5 gives middle; if none is supported,
		/// the result is top.
		/// </summary>
		internal TLogoVerticalPosition GetVerticalLogoPositionFromIndex(int Index)
		{
			TLogoVerticalPosition Result;
			switch (Index)
			{
				case 0:
					Result = TLogoVerticalPosition.lvpTop;
					break;
				case 1:
					Result = TLogoVerticalPosition.lvpMiddle;
					break;
				case 2:
					Result = TLogoVerticalPosition.lvpBottom;
					break;
				default:
					if ((FSupportedVerticalPositions & TSupportedVerticalPositions.lvpTop) != 0)
						Result = TLogoVerticalPosition.lvpTop;
					else if ((FSupportedVerticalPositions & TSupportedVerticalPositions.lvpMiddle) != 0)
						Result = TLogoVerticalPosition.lvpMiddle;
					else if ((FSupportedVerticalPositions & TSupportedVerticalPositions.lvpBottom) != 0)
						Result = TLogoVerticalPosition.lvpBottom;
					else
						Result = TLogoVerticalPosition.lvpTop;
					break;
			}

			return Result;
		}

		/// <summary>
		/// Inverse of GetVerticalLogoPositionFromIndex for the three defined values, so Save
		/// followed by Load gives the same position back; any other enum value throws.
		/// </summary>
		internal int GetIndexFromVerticalLogoPosition(TLogoVerticalPosition LogoOrientation)
		{
			switch (LogoOrientation)
			{
				case TLogoVerticalPosition.lvpTop:
					return 0;
				case TLogoVerticalPosition.lvpMiddle:
					return 1;
				case TLogoVerticalPosition.lvpBottom:
					return 2;
				default:
					throw new System.Exception("TLogoSettings GetIndexFromVerticalLogoPosition: Invalid TLogoVerticalPosition!");
			}
		}

		/// <summary>
		/// Same mapping for horizontal positions: 0 left, 1 center, 2 right. An unknown index picks
		/// the first supported position in the order center, left, right, and picks center when
		/// none is supported.
		/// </summary>
		internal TLogoHorizontalPosition GetHorizontalLogoPositionFromIndex(int Index)
		{
			TLogoHorizontalPosition Result;
			switch (Index)
			{
				case 0:
					Result = TLogoHorizontalPosition.lhpLeft;
					break;
				case 1:
					Result = TLogoHorizontalPosition.lhpCenter;
					break;
				case 2:
					Result = TLogoHorizontalPosition.lhpRight;
					break;
				default:
					if ((FSupportedHorizontalPositions & TSupportedHorizontalPositions.lhpCenter) != 0)
						Result = TLogoHorizontalPosition.lhpCenter;
					else if ((FSupportedHorizontalPositions & TSupportedHorizontalPositions.lhpLeft) != 0)
						Result = TLogoHorizontalPosition.lhpLeft;
					else if ((FSupportedHorizontalPositions & TSupportedHorizontalPositions.lhpRight) != 0)
						Result = TLogoHorizontalPosition.lhpRight;
					else
						Result = TLogoHorizontalPosition.lhpCenter;
					break;
			}

			return Result;
		}

		/// <summary>
		/// Inverse of GetHorizontalLogoPositionFromIndex; throws for a value outside the three
		/// defined positions.
		/// </summary>
		internal int GetIndexFromHorizontalLogoPosition(TLogoHorizontalPosition LogoOrientation)
		{
			switch (LogoOrientation)
			{
				case TLogoHorizontalPosition.lhpLeft:
					return 0;
				case TLogoHorizontalPosition.lhpCenter:
					return 1;
				case TLogoHorizontalPosition.lhpRight:
					return 2;
				default:
					throw new System.Exception("TLogoSettings GetIndexFromVerticalLogoPosition: Invalid TLogoVerticalPosition!");
			}
		}

		/// <summary>
		/// Sets defaults only and does not read storage; Load has to be called to pick up saved
		/// values. All positions start as supported, and advanced settings and scale start enabled.
		/// </summary>
		public TLogoSettings(string ReportRegistrySection)
		{
			FShowLogo = false;
			FLogoFileName = SysUtils.EmptyStr;
			FHorizontalPosition = TLogoHorizontalPosition.lhpCenter;
			FVerticalPosition = TLogoVerticalPosition.lvpTop;
			FScale = 1.0;
			FEnableAdvancedSettings = true;
			FReportRegistrySection = ReportRegistrySection;
			FSupportedVerticalPositions = TSupportedVerticalPositions.lvpTop | TSupportedVerticalPositions.lvpMiddle | TSupportedVerticalPositions.lvpBottom;
			FSupportedHorizontalPositions = TSupportedHorizontalPositions.lhpLeft | TSupportedHorizontalPositions.lhpCenter | TSupportedHorizontalPositions.lhpRight;
			FEnableScale = true;
		}

		/// <summary>
		/// Always reads the show flag and the path. Positions and scale are read only when advanced
		/// settings are enabled; otherwise the current field values are kept. A missing position
		/// value defaults to index 1, so a first Load gives center and middle, while the
		/// constructor sets top.
		/// </summary>
		public void Load()
		{
			FShowLogo = TMEPSettings.GetInstance().ReadBool(FReportRegistrySection, cShowLogoType, false, false);
			FLogoFileName = TMEPSettings.GetInstance().ReadString(FReportRegistrySection, cLogoTypeFilePath, "", false);
			if (FEnableAdvancedSettings)
			{
				FHorizontalPosition = GetHorizontalLogoPositionFromIndex(TMEPSettings.GetInstance().ReadInteger(FReportRegistrySection, cLogoTypeHorizontalPosition, 1, false));
				FVerticalPosition = GetVerticalLogoPositionFromIndex(TMEPSettings.GetInstance().ReadInteger(FReportRegistrySection, cLogoTypeVerticalPosition, 1, false));
				FScale = TMEPSettings.GetInstance().ReadFloat(FReportRegistrySection, cLogoTypeScale, 1.0, false);
			}
		}

		/// <summary>
		/// Writes the same names that Load reads. With advanced settings disabled the stored
		/// position and scale values are left as they were.
		/// </summary>
		public void Save()
		{
			TMEPSettings.GetInstance().WriteBool(FReportRegistrySection, cShowLogoType, FShowLogo, false);
			TMEPSettings.GetInstance().WriteString(FReportRegistrySection, cLogoTypeFilePath, FLogoFileName, false);
			if (FEnableAdvancedSettings)
			{
				TMEPSettings.GetInstance().WriteInteger(FReportRegistrySection, cLogoTypeHorizontalPosition, GetIndexFromHorizontalLogoPosition(FHorizontalPosition), false);
				TMEPSettings.GetInstance().WriteInteger(FReportRegistrySection, cLogoTypeVerticalPosition, GetIndexFromVerticalLogoPosition(FVerticalPosition), false);
				TMEPSettings.GetInstance().WriteFloat(FReportRegistrySection, cLogoTypeScale, FScale, false);
			}
		}

		/// <summary>
		/// True only when the logo is switched on and the file exists at the moment of the call;
		/// the check is made on each call and not cached.
		/// </summary>
		public bool ShowLogoAndImageExist()
		{
			return ShowLogo && SysUtils.FileExists(FLogoFileName);
		}

		[Browsable(false)]
		public bool ShowLogo
		{
			get { return FShowLogo; }
			set { FShowLogo = value; }
		}

		[Browsable(false)]
		public string LogoFileName
		{
			get { return FLogoFileName; }
			set { FLogoFileName = value; }
		}

		[Browsable(false)]
		public TLogoVerticalPosition VerticalPosition
		{
			get { return FVerticalPosition; }
			set { FVerticalPosition = value; }
		}

		[Browsable(false)]
		public TLogoHorizontalPosition HorizontalPosition
		{
			get { return FHorizontalPosition; }
			set { FHorizontalPosition = value; }
		}

		[Browsable(false)]
		public double Scale
		{
			get { return FScale; }
			set { FScale = value; }
		}

		[Browsable(false)]
		public bool EnableAdvancedSettings
		{
			get { return FEnableAdvancedSettings; }
			set { FEnableAdvancedSettings = value; }
		}

		[Browsable(false)]
		public bool EnableScale
		{
			get { return FEnableScale; }
			set { FEnableScale = value; }
		}

		[Browsable(false)]
		public TSupportedVerticalPositions SupportedVerticalPositions
		{
			get { return FSupportedVerticalPositions; }
			set { FSupportedVerticalPositions = value; }
		}

		[Browsable(false)]
		public TSupportedHorizontalPositions SupportedHorizontalPositions
		{
			get { return FSupportedHorizontalPositions; }
			set { FSupportedHorizontalPositions = value; }
		}

		/// <summary>
		/// Releases the object through TObjectHelper.Free.
		/// </summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}

	#region Forms
	[Borland.Delphi.TUnitName("LogoSettingsFormUnit")]
	public partial class TLogoSettingsForm : Borland.Vcl.TForm
	{
		public Borland.Vcl.TCheckBox LogoCheckBox = default(Borland.Vcl.TCheckBox);
		public Borland.Vcl.TPanel CenterPanel = default(Borland.Vcl.TPanel);
		public Borland.Vcl.TLabel Label1 = default(Borland.Vcl.TLabel);
		public Borland.Vcl.TEdit LogoPathEdit = default(Borland.Vcl.TEdit);
		public Borland.Vcl.TButton BrowseButton = default(Borland.Vcl.TButton);
		public Borland.Vcl.TPanel BottomPanel = default(Borland.Vcl.TPanel);
		public Borland.Vcl.TButton OKButton = default(Borland.Vcl.TButton);
		public Borland.Vcl.TButton CancelButton = default(Borland.Vcl.TButton);
		public Borland.Vcl.TOpenDialog OpenDialog = default(Borland.Vcl.TOpenDialog);
		public Borland.Vcl.TPanel AdvancedPanel = default(Borland.Vcl.TPanel);
		public Borland.Vcl.TLabel ScaleLabel = default(Borland.Vcl.TLabel);
		public Borland.Vcl.TLabel HorizontalLabel = default(Borland.Vcl.TLabel);
		public Borland.Vcl.TLabel VerticalLabel = default(Borland.Vcl.TLabel);
		public Borland.Vcl.TComboBox ScaleComboBox = default(Borland.Vcl.TComboBox);
		public Borland.Vcl.TComboBox HorizontalComboBox = default(Borland.Vcl.TComboBox);
		public Borland.Vcl.TComboBox VerticalComboBox = default(Borland.Vcl.TComboBox);

		/// <summary>
		/// Opens the file dialog in the folder of the path already typed if that folder exists, and
		/// in the current directory otherwise. The edit box changes only if the user confirms a
		/// file.
		/// </summary>
		public void BrowseButtonClick(object Sender)
		{
			string ExtractDir = SysUtils.ExtractFileDir(LogoPathEdit.Text);
			if (SysUtils.DirectoryExists(ExtractDir))
				OpenDialog.InitialDir = ExtractDir;
			else
				OpenDialog.InitialDir = SysUtils.GetCurrentDir();

			if (OpenDialog.Execute())
				LogoPathEdit.Text = OpenDialog.FileName;
		}

		/// <summary>
		/// Runs its checks only when the form is closing with OK; any other close passes. Each
		/// check shows a confirmation message. Choosing OK lets the close go on, and Cancel keeps
		/// the form open and moves focus to the control at fault. The three checks run in turn, so
		/// more than one message can appear, and the last cancelled check gets focus.
		/// </summary>
		public void FormCloseQuery(object Sender, ref bool CanClose)
		{
			if (ModalResult == TModalResult.mrOk)
			{
				if (LogoCheckBox.Checked && !SysUtils.FileExists(LogoPathEdit.Text) && Dialogs.MessageDlg(ReportGeneratorStrings.Units.ReportGeneratorStrings.ImageNotFound_ErrMsg, TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbOK | TMsgDlgButtons.mbCancel, 0) == TModalResult.mrCancel)
				{
					CanClose = false;
					LogoPathEdit.SetFocus();
				}
				// ItemIndex -1 means no alignment is chosen. A hidden combo box is skipped, so an
				// unsupported direction never asks.
				if (VerticalComboBox.Visible && VerticalComboBox.ItemIndex == -1 && Dialogs.MessageDlg(ReportGeneratorStrings.Units.ReportGeneratorStrings.ImageAlignNotSet, TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbOK | TMsgDlgButtons.mbCancel, 0) == TModalResult.mrCancel)
				{
					CanClose = false;
					VerticalComboBox.SetFocus();
				}
				if (HorizontalComboBox.Visible && HorizontalComboBox.ItemIndex == -1 && Dialogs.MessageDlg(ReportGeneratorStrings.Units.ReportGeneratorStrings.ImageAlignNotSet, TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbOK | TMsgDlgButtons.mbCancel, 0) == TModalResult.mrCancel)
				{
					CanClose = false;
					HorizontalComboBox.SetFocus();
				}
			}
		}

		/// <summary>
		/// Copies the settings into the controls and has to run before ShowModal. The scale text is
		/// always set, but the position combo boxes are filled only when advanced settings are
		/// enabled; each combo box item carries an object holding its position, and Execute reads
		/// that object back.
		/// </summary>
		public void Init(TLogoSettings LogoSettings)
		{
			LogoCheckBox.Checked = LogoSettings.ShowLogo;
			LogoPathEdit.Text = LogoSettings.LogoFileName;
			ScaleComboBox.Text = SysUtils.FloatToStr(LogoSettings.Scale);
			AdvancedPanel.Visible = LogoSettings.EnableAdvancedSettings;

			if (LogoSettings.EnableAdvancedSettings)
			{
				HorizontalComboBox.Clear();
				if ((LogoSettings.SupportedHorizontalPositions & TSupportedHorizontalPositions.lhpLeft) != 0)
					HorizontalComboBox.AddItem(ReportGeneratorStrings.Units.ReportGeneratorStrings.AlignLeft, new TLogoHorizontalPositionExtended(TLogoHorizontalPosition.lhpLeft, 0));
				if ((LogoSettings.SupportedHorizontalPositions & TSupportedHorizontalPositions.lhpCenter) != 0)
					HorizontalComboBox.AddItem(ReportGeneratorStrings.Units.ReportGeneratorStrings.AlignCenter, new TLogoHorizontalPositionExtended(TLogoHorizontalPosition.lhpCenter, 1));
				if ((LogoSettings.SupportedHorizontalPositions & TSupportedHorizontalPositions.lhpRight) != 0)
					HorizontalComboBox.AddItem(ReportGeneratorStrings.Units.ReportGeneratorStrings.AlignRight, new TLogoHorizontalPositionExtended(TLogoHorizontalPosition.lhpRight, 2));

				// Selects the item whose stored position equals the current setting. If the
				// current position is not among the supported ones, nothing matches here.
				for (int I = 0, _end = HorizontalComboBox.Items.Count - 1; I <= _end; ++I)
				{
					if (((TLogoHorizontalPositionExtended)(HorizontalComboBox.Items.get_Objects(I))).FLogoHorizontalPosition == LogoSettings.HorizontalPosition)
					{
						HorizontalComboBox.ItemIndex = I;

						break;
					}
				}

				// Falls back to the first listed item, so a visible combo box always starts with a
				// selection.
				if (HorizontalComboBox.Items.Count > 0 && HorizontalComboBox.ItemIndex == -1)
					HorizontalComboBox.ItemIndex = 0;


				VerticalComboBox.Clear();
				if ((LogoSettings.SupportedVerticalPositions & TSupportedVerticalPositions.lvpTop) != 0)
					VerticalComboBox.AddItem(ReportGeneratorStrings.Units.ReportGeneratorStrings.ValignTop, new TLogoVerticalPositionExtended(TLogoVerticalPosition.lvpTop, 0));
				if ((LogoSettings.SupportedVerticalPositions & TSupportedVerticalPositions.lvpMiddle) != 0)
					VerticalComboBox.AddItem(ReportGeneratorStrings.Units.ReportGeneratorStrings.ValignMiddle, new TLogoVerticalPositionExtended(TLogoVerticalPosition.lvpMiddle, 1));
				if ((LogoSettings.SupportedVerticalPositions & TSupportedVerticalPositions.lvpBottom) != 0)
					VerticalComboBox.AddItem(ReportGeneratorStrings.Units.ReportGeneratorStrings.ValignBottom, new TLogoVerticalPositionExtended(TLogoVerticalPosition.lvpBottom, 1));

				for (int I = 0, _end = VerticalComboBox.Items.Count - 1; I <= _end; ++I)
				{
					if (((TLogoVerticalPositionExtended)(VerticalComboBox.Items.get_Objects(I))).FLogoVerticalPosition == LogoSettings.VerticalPosition)
					{
						VerticalComboBox.ItemIndex = I;

						break;
					}
				}

				if (VerticalComboBox.Items.Count > 0 && VerticalComboBox.ItemIndex == -1)
					VerticalComboBox.ItemIndex = 0;


				// A direction with no supported positions hides both its combo box and its label.
				ScaleComboBox.Visible = LogoSettings.EnableScale;
				ScaleLabel.Visible = LogoSettings.EnableScale;

				HorizontalComboBox.Visible = HorizontalComboBox.Items.Count > 0;
				HorizontalLabel.Visible = HorizontalComboBox.Items.Count > 0;

				VerticalComboBox.Visible = VerticalComboBox.Items.Count > 0;
				VerticalLabel.Visible = VerticalComboBox.Items.Count > 0;

				// When both position boxes are hidden, the scale controls move to the vertical
				// box's column. When only one is hidden, they move to the horizontal box's column.
				if (!HorizontalComboBox.Visible && !VerticalComboBox.Visible)
				{
					ScaleComboBox.Left = VerticalComboBox.Left;
					ScaleLabel.Left = VerticalLabel.Left;
				}
				else if (!HorizontalComboBox.Visible || !VerticalComboBox.Visible)
				{
					ScaleComboBox.Left = HorizontalComboBox.Left;
					ScaleLabel.Left = HorizontalComboBox.Left;
				}

				// With only the horizontal box shown, it and its label move into the vertical
				// box's column.
				if (HorizontalComboBox.Visible && !VerticalComboBox.Visible)
				{
					HorizontalComboBox.Left = VerticalComboBox.Left;
					HorizontalLabel.Left = VerticalLabel.Left;
				}
			}
		}

		/// <summary>
		/// Frees the position objects that Init attached to the combo box items, last to first,
		/// before the base form is destroyed. Disposed_ makes a second call return at once.
		/// </summary>
		public override void Destroy()
		{
			if (Disposed_)
				return;

			for (int I = VerticalComboBox.Items.Count - 1; I >= 0; I--)
				Borland.Delphi.TObjectHelper.Free(VerticalComboBox.Items.get_Objects(I));
			for (int I = HorizontalComboBox.Items.Count - 1; I >= 0; I--)
				Borland.Delphi.TObjectHelper.Free(HorizontalComboBox.Items.get_Objects(I));

			base.Destroy();

			Disposed_ = true;
		}

		/// <summary>
		/// Returns true only when the dialog closed with OK; only then are the settings changed,
		/// and they are not saved here. The form has no owner, and the finally block frees it even
		/// if Init or ShowModal throws.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		public static bool Execute(gv Self, ref TLogoSettings LogoSettings)
		{
			TLogoSettingsForm LogoSettingsForm;
			bool Result;
			LogoSettingsForm = new TLogoSettingsForm(null);
			try
			{
				LogoSettingsForm.Init(LogoSettings);
				Result = (LogoSettingsForm.ShowModal() == TModalResult.mrOk);
				if (Result)
				{
					LogoSettings.ShowLogo = LogoSettingsForm.LogoCheckBox.Checked;
					LogoSettings.LogoFileName = LogoSettingsForm.LogoPathEdit.Text;
					// A position changes only when an item is selected, so a hidden or empty combo
					// box leaves the old value.
					if (LogoSettingsForm.HorizontalComboBox.ItemIndex != -1)
						LogoSettings.HorizontalPosition = ((TLogoHorizontalPositionExtended)(LogoSettingsForm.HorizontalComboBox.Items.get_Objects(LogoSettingsForm.HorizontalComboBox.ItemIndex))).FLogoHorizontalPosition;
					if (LogoSettingsForm.VerticalComboBox.ItemIndex != -1)
						LogoSettings.VerticalPosition = ((TLogoVerticalPositionExtended)(LogoSettingsForm.VerticalComboBox.Items.get_Objects(LogoSettingsForm.VerticalComboBox.ItemIndex))).FLogoVerticalPosition;

					// Fix ScaleComboBox.Text
					try
					{
						// Turns either separator into the locale's own before parsing. With "," as
						// the separator, "1.5" becomes "1,5" and parses as 1.5; with "." as the
						// separator, "1,5" becomes "1.5".
						if (SysUtils.DecimalSeparator == ".")
							LogoSettings.Scale = SysUtils.StrToFloat(SysUtils.StringReplace(LogoSettingsForm.ScaleComboBox.Text, ",", SysUtils.DecimalSeparator, Borland.Vcl.TReplaceFlags.rfReplaceAll));
						else if (SysUtils.DecimalSeparator == ",")
							LogoSettings.Scale = SysUtils.StrToFloat(SysUtils.StringReplace(LogoSettingsForm.ScaleComboBox.Text, ".", SysUtils.DecimalSeparator, Borland.Vcl.TReplaceFlags.rfReplaceAll));
						else
							LogoSettings.Scale = SysUtils.StrToFloat(LogoSettingsForm.ScaleComboBox.Text);
					}
					catch (Exception)
					{
						// Text that does not parse, such as an empty box or "abc", sets the scale
						// to 1.0 and does not stop the dialog.
						LogoSettings.Scale = 1.0F;
					}
				}
			}
			finally
			{
				// Runs on every path, so the form and the objects attached to its combo boxes are
				// released.
				LogoSettingsForm.Free();
			}

			return Result;
		}

		#region Constructors
		public TLogoSettingsForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		#endregion Constructors
	}
	#endregion Forms

	[Borland.Delphi.TUnitName("LogoSettingsFormUnit")]
	public partial class TPrintNodeCoverPage : PrintTreeUnit.TPrintNode
	{
		/// <summary>
		/// Owned by this node and freed in Destroy. OpenSettingsDialog passes it by reference to
		/// Execute.
		/// </summary>
		internal TLogoSettings FCoverPageLogoSettings;
		internal bool FPrintSettingsString;

		/// <summary>
		/// Shows only the file name without its folder, so a path ending in \logo.bmp gives
		/// logo.bmp. The string is empty when printing of it is off, the logo is switched off, or
		/// the file is missing.
		/// </summary>
		internal void SetSettingsString()
		{
			if (FPrintSettingsString && FCoverPageLogoSettings.ShowLogoAndImageExist())
				FSettingsString = SysUtils.ExtractFileName(FCoverPageLogoSettings.LogoFileName);
			else
				FSettingsString = "";
		}

		/// <summary>
		/// A null settings object throws. The settings string is worked out at once, from whatever
		/// the settings hold at this point.
		/// </summary>
		public TPrintNodeCoverPage(string aCaption, bool aIsHeadline, int aNumberOfPrintOuts, TLogoSettings aCoverPageLogoSettings, bool PrintSettingsString = true) : base(aCaption, aIsHeadline, aNumberOfPrintOuts)
		{
			if (aCoverPageLogoSettings == null)
				throw new System.Exception("aCoverPageLogoSettings cannot be nil in TPrintNodeCoverPage.");

			FCoverPageLogoSettings = aCoverPageLogoSettings;
			FPrintSettingsString = PrintSettingsString;
			SetSettingsString();
		}

		/// <summary>
		/// Frees the owned logo settings before the base node; Disposed_ makes a second call return
		/// at once.
		/// </summary>
		public override void Destroy()
		{
			if (Disposed_)
				return;

			FCoverPageLogoSettings.Free();
			base.Destroy();

			Disposed_ = true;
		}

		public override bool HasSettingsDialog()
		{
			return true;
		}

		/// <summary>
		/// On OK the edited settings are saved to storage and the settings string is worked out
		/// again. On cancel nothing is saved and the settings stay as they were.
		/// </summary>
		public override bool OpenSettingsDialog()
		{
			bool Result;
			Result = TLogoSettingsForm.Execute(TLogoSettingsForm.TypeRef, ref FCoverPageLogoSettings);
			if (Result)
			{
				FCoverPageLogoSettings.Save();
				SetSettingsString();
			}

			return Result;
		}
	}
}
