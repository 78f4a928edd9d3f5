/*
 * Builds a VCL frame that lays out key-ratio rows at fixed pixel positions, keeps it hidden while
 * building and returns it visible. CreateFrame makes a short-lived factory, sets its options and
 * calls GetKeyRatioFrame. That method sets the DPI scale ratio, calls InitFrame, then walks the
 * option groups and their settings. For each setting row, AddTermLabels, AddTermValueCtrl (once
 * per included year) and AddButtons place controls from a shared Left position passed by ref.
 * Scale reads FScaleRatio, so the ratio must be set before any layout. FRowHeight is reset per row
 * and raised by AddTermLabels before the value controls and buttons use it.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using MvModelUnit;
using KeyRatioUtilityClassesUnit;
using KeyRatioEngineModelUnit;
using MvViewUnit;
using MvModelViewControlsUnit;
using KeyRatioCalculatedValueModelUnit;
using KeyRatioDataModuleUnit;
using Borland.Vcl;
using ScreenCursorStackUnit;
using CYVEVIADateUnit;

namespace KeyRatioFrameClassesUnit
{
[Borland.Delphi.TUnitNameAttribute("KeyRatioFrameClassesUnit")]
public partial class TKeyRatioFrameFactory
{
#region Variables

	/// <summary>
	/// Visual options set by CreateFrame before the build; they decide which optional columns and
	/// buttons are created.
	/// </summary>
	internal KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions FOptions = null;
	/// <summary>
	/// Frame under construction; CheckFrameSize only ever grows it so it fits every placed control.
	/// </summary>
	internal TFrame FTempFrame = null;
	internal TStaticText FHiddenControl = null;
	internal TView FView = null;
	internal EnterPanel.TEnterPanel FEnterPanel = null;
	/// <summary>
	/// Tallest term label in the current row, reset to 0 per setting; used to centre read-only
	/// values and size buttons.
	/// </summary>
	internal int FRowHeight = 0;
	/// <summary>
	/// Screen pixels per inch divided by 96, so 1.0 at 96 DPI and 1.5 at 144 DPI.
	/// </summary>
	internal double FScaleRatio = 0.0;
#endregion Variables


#region Methods

	/// <summary>
	///  Call after you have added a control to make sure that the size of the
	///  frame is big enough.
	/// </summary>
	internal void CheckFrameSize(TControl Ctrl)
	{
		// Grows the frame but never shrinks it: a control at Left 100 with Width 80 widens a
		// 150-wide frame to 180.
		if (FTempFrame.Width < Ctrl.Left + Ctrl.Width)
		{
			FTempFrame.Width = Ctrl.Left + Ctrl.Width;
		}
		if (FTempFrame.Height < Ctrl.Top + Ctrl.Height)
		{
			FTempFrame.Height = Ctrl.Top + Ctrl.Height;
		}
	}
	
	/// <summary>
	///  Initialize the frame and some necessary controls.
	/// </summary>
	internal void InitFrame(Component aOwner, TWinControl aParent, TModelManager aModelManager)
	{
		// The frame stays invisible until GetKeyRatioFrame has placed every control, then it is
		// shown.
		FTempFrame = new TFrame(aOwner);
		FTempFrame.Parent = aParent;
		FTempFrame.ParentFont = true;
		FTempFrame.Visible = false;
		
		FView = new TView(FTempFrame);
		FView.ModelManager = aModelManager;
		
		// All layout controls are parented on this client-aligned panel, and EnterToTab makes
		// Enter move focus like Tab.
		FEnterPanel = new EnterPanel.TEnterPanel(FTempFrame);
		FEnterPanel.Parent = FTempFrame;
		FEnterPanel.Align = TAlign.alClient;
		FEnterPanel.EnterToTab = true;
		FEnterPanel.BevelOuter = TBevelCut.bvNone;
		
		//  FHiddenControl is used to set focus temporarily if pressing a button
		//  to avoid that the button causes the focus to be lost and then resets the
		//  value.
		FHiddenControl = new TStaticText(aOwner);
		// Parented on aParent rather than on the frame, and disabled with an empty caption.
		FHiddenControl.Parent = aParent;
		FHiddenControl.Caption = "";
		FHiddenControl.Enabled = false;
	}
	
	/// <summary>
	///  All term labels belonging to terms are created here.
	/// </summary>
	internal void AddTermLabels(TKeyRatioEngineModel EngineModel, TKeyRatioSetting KeyRatioSetting, int Top, ref int Left)
	{
		TMvLabel MvLabel;
		TMvCheckBox MvCheckBox;
		TLabel Lbl;
		// Each row control binds to a sub-address of this term path, such as "sel", "term", "name"
		// or "units".
		string BaseAddress = "key-ratio-engine/term-list/" + KeyRatioSetting.Term + "/";
		
		if (FOptions.ShowSelectCheckBoxes == true)
		{
			MvCheckBox = new TMvCheckBox(FEnterPanel);
		
			MvCheckBox.Parent = FEnterPanel;
			MvCheckBox.Top = Top;
			MvCheckBox.Left = Left;
			MvCheckBox.Caption = "";
		
			// Setting the width to the height keeps the caption-less check box square.
			MvCheckBox.Width = MvCheckBox.Height;
			MvCheckBox.Address = BaseAddress + "sel";
		
			CheckFrameSize(MvCheckBox);
			Left += MvCheckBox.Width + Scale(2);
		
			// The check box can only be changed when the template's own-choices value is true.
			MvCheckBox.Enabled = EngineModel.TemplateMd.OwnChoicesMd.Value;
		}
		
		MvLabel = KeyRatioFrameUtilsUnit.Units.KeyRatioFrameUtilsUnit.FactoryMvLabel(
			FEnterPanel, Scale(40), Top, Left);
		MvLabel.Address = BaseAddress + "term";
		Left += MvLabel.Width + Scale(2);
		CheckFrameSize(MvLabel);
		
		MvLabel = KeyRatioFrameUtilsUnit.Units.KeyRatioFrameUtilsUnit.FactoryMvLabel(
			FEnterPanel, Scale(270), Top, Left);
		MvLabel.Address = BaseAddress + "name";
		Left += MvLabel.Width + Scale(2);
		MvLabel.Hint = KeyRatioSetting.HintOnLabel;
		// Concatenating with "" turns a null hint into an empty string, so the hint is shown only
		// for non-empty text.
		MvLabel.ShowHint = KeyRatioSetting.HintOnLabel + "" != "";
		CheckFrameSize(MvLabel);
		
		MvLabel = KeyRatioFrameUtilsUnit.Units.KeyRatioFrameUtilsUnit.FactoryMvLabel(
			FEnterPanel, Scale(40), Top, Left);
		MvLabel.Address = BaseAddress + "units";
		Left += MvLabel.Width + Scale(2);
		
		CheckFrameSize(MvLabel);
		
		if (FOptions.ShowCalcSignsColumn == true)
		{
			Lbl = new TLabel(FEnterPanel);
			Lbl.Parent = FEnterPanel;
			Lbl.Top = Top;
			Lbl.Left = Left;
		
			// The width grows with the sign text: a two-character sign gives Scale(13).
			Lbl.Width = Scale(7 + 3 * (KeyRatioSetting.CalcSign?.Length ?? 0));
			Lbl.AutoSize = false;
			Lbl.Caption = KeyRatioSetting.CalcSign;
		
			CheckFrameSize(Lbl);
			Left += MvLabel.Width + Scale(2);
		}
		
		// Only the last created term label's height is compared with the running row height.
		FRowHeight = Borland.Vcl.Units.Math.MaxIntValue(new int[] { FRowHeight, MvLabel.Height });
	}

	/// <summary>
	///  Creates the buttons belonging to the terms (if required).
	///  When adding a button to the FEnterPanel we need to adjust it's
	///  size to be the same as the TMvLabel controls. Therefore, a few
	///  arguments must be sent in to this method.
	///  
	///  aScaleRatio: Scaling ratio to get pixels as it looks on another monitor
	///               with higher resolution.
	///  aRowHeight:  FRowHeight. Max height of the TMvLabel controls. It is
	///               the same for all.
	/// </summary>
	internal void AddButtons(
		TKeyRatioCalculatedValueModel KeyRatioModel,
		TKeyRatioYearsModel FinancialYears,
		TKeyRatioSetting KeyRatioSetting,
		int Top, ref int Left,
		double aScaleRatio,
		int aRowHeight)
	{
		TKeyRatioSpeedButton KeyRatioSpeedButton;
		// Created with no owner just to supply glyph images; the finally block frees it even if
		// creating a button throws.
		TKeyRatioDataModule DataModule = new TKeyRatioDataModule(null);
		
		try
		{
			// Buttons appear in a fixed order (dialog, reset, graph) and use image indexes 0, 1
			// and 2; each one moves Left by its width plus Scale(2).
			if (FOptions.ShowDisplayDlgButton == true)
			{
				// Top + 1 offsets the button by one pixel within the row; aRowHeight is passed so
				// the button can match the label height.
				KeyRatioSpeedButton = new TKeyRatioSpeedButton(
					FEnterPanel, Top + 1, Left, aScaleRatio, aRowHeight,
					KeyRatioModel,
					FinancialYears,
					TSpeedButtonType.sptShowDialog,
					FOptions,
					KeyRatioModel.ModelManager);
				KeyRatioSpeedButton.Hint = Borland.Delphi.Units.System.LoadResString(
					typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings),
					"KeyRatioResourceStrings:rsHintOwnComments");
				DataModule.GetImageList().GetBitmap(0, KeyRatioSpeedButton.Glyph);
				CheckFrameSize(KeyRatioSpeedButton);
				Left += KeyRatioSpeedButton.Width + Scale(2);
			}
		
			//  Add a button for reset if not read-only.
			if (KeyRatioModel.ValueAlwaysReadOnly == false &&
				KeyRatioSetting.InThisCaseValueReadOnly == false &&
				FOptions.ShowResetButton == true)
			{
				KeyRatioSpeedButton = new TKeyRatioSpeedButton(
					FEnterPanel, Top + 1, Left, aScaleRatio, aRowHeight,
					KeyRatioModel,
					FinancialYears,
					TSpeedButtonType.sptReset,
					FOptions,
					KeyRatioModel.ModelManager);
				KeyRatioSpeedButton.Hint = Borland.Delphi.Units.System.LoadResString(
					typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings),
					"KeyRatioResourceStrings:rsHintReset");
				// Points the button at the hidden disabled control created in InitFrame.
				KeyRatioSpeedButton.JumpToControl = FHiddenControl;
				DataModule.GetImageList().GetBitmap(1, KeyRatioSpeedButton.Glyph);
				CheckFrameSize(KeyRatioSpeedButton);
				Left += KeyRatioSpeedButton.Width + Scale(2);
			}
		
			//  Add a button for showing graph.
			if (FOptions.ShowGraphButton == true)
			{
				KeyRatioSpeedButton = new TKeyRatioSpeedButton(
					FEnterPanel, Top + 1, Left, aScaleRatio, aRowHeight,
					KeyRatioModel,
					FinancialYears,
					TSpeedButtonType.sptGraph,
					FOptions,
					KeyRatioModel.ModelManager);
				KeyRatioSpeedButton.Hint = Borland.Delphi.Units.System.LoadResString(
					typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings),
					"KeyRatioResourceStrings:rsHintGraph");
				KeyRatioSpeedButton.JumpToControl = FHiddenControl;
				DataModule.GetImageList().GetBitmap(2, KeyRatioSpeedButton.Glyph);
				CheckFrameSize(KeyRatioSpeedButton);
				Left += KeyRatioSpeedButton.Width + Scale(2);
			}
		}
		finally
		{
			DataModule.Free();
		}
	}	
	
	/// <summary>
	///  The value controls are created here.
	/// </summary>
	internal void AddTermValueCtrl(int YearIndex, TKeyRatioCalculatedValueModel KeyRatioModel,
		TKeyRatioSetting KeyRatioSetting,
		int Top, ref int Left)
	{
		// YearIndex is zero-based but the list index in the address is one-based: YearIndex 0
		// gives "value-list[1]".
		String Address = "key-ratio-engine/term-list/" + KeyRatioSetting.Term + "/" +
						 "value-list" + "[" + (YearIndex + 1).ToString() + "]/" +
						 "value";
		TNumericMvLabel NumericMvLabel;
		TKeyRatioFrameFloatMvEdit FloatMvEdit;
		
		// Read-only values get a formatted label; all others get an edit box bound to the same
		// address.
		if (KeyRatioModel.ValueAlwaysReadOnly == true ||
			KeyRatioSetting.InThisCaseValueReadOnly == true)
		{
			NumericMvLabel = new TNumericMvLabel(FEnterPanel);
			NumericMvLabel.Parent = FEnterPanel;
		
			NumericMvLabel.Alignment = TAlignment.taRightJustify;
			NumericMvLabel.ThousandSep = true;
			NumericMvLabel.ShowZero = true;
			NumericMvLabel.MaxDec = FOptions.NumberOfDecimals;
			NumericMvLabel.MinDec = FOptions.NumberOfDecimals;
		
			NumericMvLabel.Address = Address;
			NumericMvLabel.AutoSize = false;
		
			// Centres the label vertically in the row: with FRowHeight 17 and label height 13 the
			// offset is (17 - 13) / 2 = 2.
			NumericMvLabel.Top = Top + (FRowHeight - NumericMvLabel.Height) / 2;
			NumericMvLabel.Left = Left;
		
			// Left is not advanced here; the caller steps Scale(82) per year column, leaving room
			// for the Scale(76) label or Scale(80) edit.
			NumericMvLabel.Width = Scale(76);
		
			CheckFrameSize(NumericMvLabel);
		}
		else
		{
			FloatMvEdit = new TKeyRatioFrameFloatMvEdit(FEnterPanel, Top, Left, FOptions.NumberOfDecimals);
		
			FloatMvEdit.Address = Address;
			FloatMvEdit.Width = Scale(80);
			FloatMvEdit.ShowOverrides = FOptions.ShowOverrides;
			FloatMvEdit.ReadOnly = FOptions.IsReadOnly;
			// Override styling is applied only when this year's value is overridden and the
			// options show overrides; otherwise the font is reset.
			if (KeyRatioModel.get_CalculationOverride(YearIndex) == true &&
				FOptions.ShowOverrides == true)
			{
				FloatMvEdit.SetFontOverride();
			}
			else
			{
				FloatMvEdit.ResetFont();
			}
			//  Yearindex behövs för att få de olika fälten att hamna i olika
			//  ordning i internal-taborder-index.
			FloatMvEdit.Tag = YearIndex;
		
			CheckFrameSize(FloatMvEdit);
		}
	}

	/// <summary>
	///  Scale to make the frame look equal on monitors with different
	///  resolutions.
	/// </summary>
	internal TFrame GetKeyRatioFrame(Component aOwner, TWinControl aParent,
		TModelManager aModelManager)
	{
		// Must be set first, because every Scale call below multiplies by this ratio.
		FScaleRatio = Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 96.0;
		
		TLabel Lbl;
		int i;
		TKeyRatioEngineModel EngineModel;
		int YearIndex;
		TFrame Result;
		int TopPos, LeftPos, n;
		bool Ipm01;
		bool BoldJustOnce;
		TKeyRatioCalculatedValueModel KeyRatioModel;
		TKeyRatioGroup KeyRatioGroup;
		TKeyRatioSetting KeyRatioSetting;
		TDateTime FinancialYearStart, FinancialYearEnd;
		TCyveviaDate Md;
		TAverageFormulaCheckBox AverageFormulaCheckBox;
		
		int ColCount = 0;
		
		// ColCount and CurrentColNr are reset for every setting, so after the loops they describe
		// the last setting processed; with no settings they stay 0 and -1.
		int CurrentColNr = -1; //  For tabbing.
		
		// The hourglass cursor is pushed here and popped in finally, even when the build throws.
		TScreenCursorStack.PushScreenCursor(TCursor.crHourGlass);
		try
		{
			// A direct cast, so a model of any other type throws InvalidCastException before
			// anything is built.
			EngineModel = (TKeyRatioEngineModel) aModelManager.Model;
			
			InitFrame(aOwner, aParent, aModelManager);
			 
			BoldJustOnce = false;
			TopPos = Scale(34);
			
			if (FOptions.ShowAverageFormulaCheckBox == true)
			{
				AverageFormulaCheckBox = new TAverageFormulaCheckBox(aOwner, TopPos, Scale(16), EngineModel);
				AverageFormulaCheckBox.Parent = FEnterPanel;
				
				TopPos += AverageFormulaCheckBox.Height + Scale(2); 
			}
			
			LeftPos = Scale(16);
		
			for (i = 0; i <= FOptions.GetListOfKeyRatioGroups().Count - 1; i++)
			{
				KeyRatioGroup = (TKeyRatioGroup) FOptions.GetListOfKeyRatioGroups()[i];
			
				Lbl = new TLabel(FEnterPanel);
				Lbl.Parent = FEnterPanel;
				Lbl.Left = LeftPos;
				Lbl.Font.Style = TFontStyles.fsBold;
				Lbl.Caption = KeyRatioGroup.Caption;
				// A group with no list is a heading in a 10 pt bold font; at 96 DPI the height is
				// -round(960 / 72) = -13, a negative VCL height giving a pixel height.
				if (KeyRatioGroup.KeyRatioList == null)
				{
					Lbl.Font.Height = -(int)Math.Round(
						Borland.Vcl.Units.Forms.Screen.PixelsPerInch * 10 / 72.0);
					if (TopPos != Scale(16))
						TopPos += Lbl.Height;
					// Ipm01 decides whether year header labels are drawn for this group: for a
					// list group, only until the first headers have been drawn.
					Ipm01 = i == 0;
				}
				else
				{
					Lbl.Font.Height = -(int)Math.Round(
						Borland.Vcl.Units.Forms.Screen.PixelsPerInch * 8 / 72.0);
					// Rows of a list group start indented at Scale(24) instead of Scale(16).
					LeftPos = Scale(24);
					Ipm01 = !BoldJustOnce;
				}
				Lbl.Top = TopPos;
				TopPos += Lbl.Height + Scale(2);
				if (KeyRatioGroup.KeyRatioList != null)
				{
					for (n = 0; n <= KeyRatioGroup.KeyRatioList.Count - 1; n++)
					{
						FRowHeight = 0;
						KeyRatioSetting = (TKeyRatioSetting) KeyRatioGroup.KeyRatioList[n];
						AddTermLabels(EngineModel, KeyRatioSetting,
							TopPos, ref LeftPos);
						// A null result is allowed: the row then keeps its labels and column
						// spacing but gets no value controls or buttons.
						KeyRatioModel = (TKeyRatioCalculatedValueModel) EngineModel.Terms.GetModelWithAddress(KeyRatioSetting.Term);
						ColCount = 0;
						CurrentColNr = -1;
						for (YearIndex = 0; YearIndex <= EngineModel.Years.ModelCount() - 1; YearIndex++)
						{
							FinancialYearStart = EngineModel.FindFinancialYearStartFromIndex(YearIndex);
							FinancialYearEnd = EngineModel.FindFinancialYearEndFromIndex(YearIndex);
							// Only years whose start date lies inside the options' first-start to
							// last-end range get a column; CurrentColNr records the first such
							// year index.
							if (Borland.Vcl.Units.Math.InRange((double)FinancialYearStart,
								(double)FOptions.FirstFinancialYearStart, (double)FOptions.LastFinancialYearEnd))
							{
								if (CurrentColNr == -1)
									CurrentColNr = YearIndex;
								ColCount++;
								if (Ipm01 == true || i == 0)
								{
									// Year headers are drawn only above the first setting of a
									// group, since they label the columns for every row below.
									if (n == 0)
									{
										Lbl = new TLabel(FEnterPanel);
										Lbl.Parent = FEnterPanel;
										Lbl.AutoSize = false;
										// Doubling the height with word wrap gives room for the
										// start date and end date, which are separated by "\r".
										Lbl.Height = Lbl.Height * 2;
										// Places the header above the row: the label's bottom edge
										// sits Scale(7) above TopPos.
										Lbl.Top = TopPos - Lbl.Height - Scale(7);
										Lbl.Left = LeftPos;
										Lbl.Width = Scale(80);
										Lbl.WordWrap = true;
										Lbl.Alignment = TAlignment.taCenter;
										Lbl.Font.Height = -(int)Math.Round(
											Borland.Vcl.Units.Forms.Screen.PixelsPerInch * 8 / 72.0);
		
										Md = new TCyveviaDate();
										try
										{
											if (EngineModel.Years.ModelCount() >= ColCount)
											{
												Md.DelphiDateFactor = FinancialYearStart;
												Lbl.Caption = Md.ToString();
												Md.DelphiDateFactor = FinancialYearEnd;
												Lbl.Caption = Lbl.Caption + "\r" + Md.ToString();
											}
										}
										finally
										{
											Md.Free();
										}
										BoldJustOnce = true;
									}
								}
								if (KeyRatioModel != null)
									AddTermValueCtrl(YearIndex, KeyRatioModel, KeyRatioSetting, TopPos, ref LeftPos);
								LeftPos += Scale(82);
							}
						}
						if (KeyRatioModel != null)
						{
							AddButtons(
								KeyRatioModel, EngineModel.Years,
								KeyRatioSetting, TopPos, ref LeftPos,
								FScaleRatio, FRowHeight);
						}
						
						// The next row starts below the tallest label plus a Scale(2) gap, at the
						// indented left edge.
						TopPos += FRowHeight + Scale(2);
						LeftPos = Scale(24);
					}
				}
				// A Scale(7) gap separates groups, and LeftPos returns to the unindented
				// Scale(16).
				TopPos += Scale(7);
				LeftPos = Scale(16);
			}
			
			// Passes the first included year index and that index plus the column count from the
			// last processed setting.
			ArrangeTabOrder(CurrentColNr, CurrentColNr + ColCount);
		}
		finally
		{
			TScreenCursorStack.PopScreenCursor();
		}
		//  To avoid scrollbars
		FTempFrame.Height += Scale(5);
		// This runs after the cursor is popped and only if no exception was thrown, so a failed
		// build never shows the frame.
		FTempFrame.Width += Scale(5);
		FTempFrame.Visible = true;
		Result = FTempFrame;
		return Result;
	}

	internal int Scale(int Posion)
	{
		int Result;
		
		// Math.Round uses round-half-to-even, so at ratio 1.25 Scale(2) = 2.5 gives 2 and
		// Scale(34) = 42.5 gives 42; before FScaleRatio is set, every result is 0.
		Result = (int)Math.Round(Posion * FScaleRatio);
		return Result;
	}

	/// <summary>
	///  Creates a factory with the given options and lets it build the frame.
	/// </summary>
	public static TFrame CreateFrame(Component aOwner, TWinControl aParent,
		TKeyRatioVisualOptions aOptions, TModelManager aModelManager)
	{
		TKeyRatioFrameFactory Factory = new TKeyRatioFrameFactory();
		try
		{
			// Options must be set before the build, since every layout step reads FOptions.
			Factory.FOptions = aOptions;
			return Factory.GetKeyRatioFrame(aOwner, aParent, aModelManager);
		}
		finally
		{
			// Only the factory is freed; the returned frame belongs to aOwner and stays alive.
			Borland.Delphi.TObjectHelper.Free(Factory);
		}
	}
#endregion Methods
}
}
