/*
 * Shows a three-step progress dialog in which a marker image and an enlarged bold label mark the
 * active step. Init must run before the form is shown, because FormShow reads the journal entry
 * count to collapse the middle row when it is zero. FormShow then saves the percentage and time
 * captions as format templates and activates the first step. During the journal step,
 * UpdateStepJournalEntries moves the progress bar on every call. On every second call, and on the
 * call that handles the last journal entry, it also rewrites the percentage and remaining-time
 * labels, measuring from the tick count taken when that step was activated.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;

namespace STAMWaitFormUnit
{
	using SysUtils = Borland.Vcl.Units.SysUtils;
	using Windows = Borland.Vcl.Units.Windows;

	public partial class TSTAMWaitForm : TForm
	{
		public TImage MainImage;
		public TLabel PleaseWaitLabel;
		public TLabel StepsLabel;
		public TLabel Step1Label;
		public TLabel Step2Label;
		public TLabel Step3Label;
		public TLabel Step1HeaderLabel;
		public TBevel Bevel;
		public TLabel StepInfoLabel;
		public TLabel PercentageFinishedLabel;
		public TLabel TimeRemainingLabel;
		public TProgressBar ProgressBar;
		public TLabel Step2HeaderLabel;
		public TLabel Step3HeaderLabel;
		public TImage MarkerImage;
        /// <summary>
        /// Holds the step whose label is currently enlarged; ShowStep shrinks this label before
        /// enlarging the next one.
        /// </summary>
        internal TSTAMStep FCurrentStep;
		internal Int32 FJournalEntryCount;
		internal Int32 FLedgerEntryCount;
		/// <summary>
		/// Holds the millisecond tick count taken when the journal step is activated; elapsed time
		/// is the current tick count minus this value.
		/// </summary>
		internal UInt32 FStartTime;
		/// <summary>
		/// Counts update calls since the journal step was activated; it throttles label rewrites
		/// and reveals the time label on the second call.
		/// </summary>
		internal Int32 FCallsToUpdateCount;
		/// <summary>
		/// These templates are kept because the label captions are later replaced with formatted
		/// text.
		/// </summary>
		internal String FPercentageFinishedOriginalCaption;
		internal String FTimeRemainingOriginalCaption;

		private static string SecondsAsText
		{
			get { return Borland.Delphi.Units.System.LoadResString(typeof(Units.STAMWaitFormUnit), "STAMWaitFormUnit:TSTAMWaitForm.UpdateStepJournalEntries$FormatTime:SecondsAsText"); }
		}

		private static string SecondAsText
		{
			get { return Borland.Delphi.Units.System.LoadResString(typeof(Units.STAMWaitFormUnit), "STAMWaitFormUnit:TSTAMWaitForm.UpdateStepJournalEntries$FormatTime:SecondAsText"); }
		}
		
		/// <summary>
		/// With no journal entries, the third row takes the second row's caption and position, the
		/// second row is hidden and the form shrinks by 109 pixels.
		/// </summary>
		public void FormShow(System.Object Sender)
		{
			if (FJournalEntryCount == 0)
			{
				Step3Label.Caption = Step2Label.Caption;
				Step3Label.Top = Step2Label.Top;
				Step3HeaderLabel.Top = Step2HeaderLabel.Top;
				Step2Label.Visible = false;
				Step2HeaderLabel.Visible = false;
				Height = Height - 109;
			}
			// FCurrentStep is set first so that the DeactivateStep call inside ShowStep receives a
			// defined step.
			FCurrentStep = TSTAMStep.stamsMiscellaneous;
			FPercentageFinishedOriginalCaption = PercentageFinishedLabel.Caption;
			FTimeRemainingOriginalCaption = TimeRemainingLabel.Caption;
			ShowStep(TSTAMStep.stamsMiscellaneous);
		}
		
		/// <summary>
		/// Both counts feed FormShow, the step info caption and every percentage and time
		/// computation, so this must run before the form is shown.
		/// </summary>
		public void Init(Int32 AJournalEntryCount, Int32 ALedgerEntryCount)
		{
			FJournalEntryCount = AJournalEntryCount;
			FLedgerEntryCount = ALedgerEntryCount;
		}
		
		public void ShowStep(TSTAMStep AStep)
		{
			// If AStep equals the current step, the label is shrunk and then re-enlarged, which
			// leaves it unchanged.
			DeactivateStep(this, FCurrentStep);
			ActivateStep(this, AStep);
		}
		
		/// <summary>
		/// Moves the marker one pixel above the chosen label and enlarges that label. For the
		/// journal step it also shows the progress widgets, keeping the time label hidden until the
		/// second update.
		/// </summary>
		private static void ActivateStep(TSTAMWaitForm Self, TSTAMStep AStep)
		{
			Self.FCurrentStep = AStep;
			TLabel LStepLabel;
			switch (AStep)
			{
				case TSTAMStep.stamsMiscellaneous :
					LStepLabel = Self.Step1Label;
					Self.MarkerImage.Top = LStepLabel.Top - 1;
					break;
				case TSTAMStep.stamsJournalEntries:
					LStepLabel = Self.Step2Label;
					Self.MarkerImage.Top = LStepLabel.Top - 1;
					Self.Bevel.Visible = true;
					Self.StepInfoLabel.Visible = true;
					Self.PercentageFinishedLabel.Visible = true;
					Self.TimeRemainingLabel.Visible = false;
					Self.ProgressBar.Visible = true;
					Self.StepInfoLabel.Caption = SysUtils.Format(Self.StepInfoLabel.Caption, new object[] { Units.STAMWaitFormUnit.NumberFormatWithThousandSeparatorsIfNotSpace(Self.FJournalEntryCount), Units.STAMWaitFormUnit.NumberFormatWithThousandSeparatorsIfNotSpace(Self.FLedgerEntryCount) });
					Self.PercentageFinishedLabel.Caption = SysUtils.Format(Self.FPercentageFinishedOriginalCaption, new object[] { "0%" });
					Self.ProgressBar.Position = 0;
					// Resets the timing baseline and throttle counter that
					// UpdateStepJournalEntries relies on.
					Self.FStartTime = Windows.GetTickCount();
					Self.FCallsToUpdateCount = 0;
					Self.Bevel.Refresh();
					Self.StepInfoLabel.Refresh();
					Self.PercentageFinishedLabel.Refresh();
					Self.TimeRemainingLabel.Refresh();
					Self.ProgressBar.Refresh();
					break;
				case TSTAMStep.stamsBalances :
					LStepLabel = Self.Step3Label;
					Self.MarkerImage.Top = LStepLabel.Top - 1;
					break;
			    default:
					Borland.Delphi.Units.System.Assert("Error in TSTAMWaitForm._ShowStep. Invalid step.", "B:\\OP\\Finance\\SieToAccountsManager\\STAMWaitFormUnit.pas", 130);
					return;
	        }
			
			// The size check stops repeated activation from shifting the label again.
			// DeactivateStep undoes the same one-pixel and three-pixel offsets.
			TFont LFont = LStepLabel.Font;
			if (LFont.Size != 11)
			{
				LFont.Size = 11;
				LFont.Style = LFont.Style | TFontStyles.fsBold;
				LStepLabel.Left = LStepLabel.Left - 1;
				LStepLabel.Top = LStepLabel.Top - 3;
				LStepLabel.Refresh();
				Self.MarkerImage.Refresh();
			}
		}
		
		/// <summary>
		/// Mirrors ActivateStep: it hides the journal widgets and returns the label to 8 point,
		/// regular weight and its original position.
		/// </summary>
		private static void DeactivateStep(TSTAMWaitForm Self, TSTAMStep AStep)
		{
			TLabel LStepLabel;
			switch (AStep)
			{
				case TSTAMStep.stamsMiscellaneous :
					LStepLabel = Self.Step1Label;
					break;
				case TSTAMStep.stamsJournalEntries:
					LStepLabel = Self.Step2Label;
					Self.Bevel.Visible = false;
					Self.StepInfoLabel.Visible = false;
					Self.PercentageFinishedLabel.Visible = false;
					Self.TimeRemainingLabel.Visible = false;
					Self.ProgressBar.Visible = false;
					Self.Bevel.Refresh();
					Self.StepInfoLabel.Refresh();
					Self.PercentageFinishedLabel.Refresh();
					Self.TimeRemainingLabel.Refresh();
					Self.ProgressBar.Refresh();
					break;
				case TSTAMStep.stamsBalances :
					LStepLabel = Self.Step3Label;
					break;
			    default:
					Borland.Delphi.Units.System.Assert("Error in TSTAMWaitForm.HideStep. Invalid step.", "B:\\OP\\Finance\\SieToAccountsManager\\STAMWaitFormUnit.pas", 177);
			        return;
			}
			
			TFont LFont = LStepLabel.Font;
			if (LFont.Size != 8)
			{
				LFont.Size = 8;
				LFont.Style = LFont.Style & ~ TFontStyles.fsBold;
				LStepLabel.Left = LStepLabel.Left + 1;
				LStepLabel.Top = LStepLabel.Top + 3;
				LStepLabel.Refresh();
			}
		}

		/// <summary>
		/// Progress follows ledger entries when any exist, otherwise journal entries. For example,
		/// 250 of 1000 ledger entries handled gives position 100 * 250 / 1000 = 25.
		/// </summary>
		public void UpdateStepJournalEntries(Int32 AHandledJournalEntryCount, Int32 AHandledLedgerEntryCount)
		{
			FCallsToUpdateCount = FCallsToUpdateCount + 1;
			if (FLedgerEntryCount != 0)
			{
				ProgressBar.Position = checked(100 * AHandledLedgerEntryCount) / FLedgerEntryCount;
			}
			else
			{
				ProgressBar.Position = checked(100 * AHandledJournalEntryCount) / FJournalEntryCount;
			}
			// Skipping odd calls halves the label repaints, while the final journal entry always
			// forces a last update.
			if ((FCallsToUpdateCount % 2 == 0) || (AHandledJournalEntryCount == FJournalEntryCount))
			{
				Int32 LMilliSeconds;
				// The ledger branch is used only once at least one ledger entry is handled, which
				// keeps the division below from dividing by zero. The journal branch likewise
				// computes the estimate only once at least one journal entry is handled.
				if ((FLedgerEntryCount != 0) && (AHandledLedgerEntryCount != 0))
				{
					PercentageFinishedLabel.Caption = SysUtils.Format(FPercentageFinishedOriginalCaption, new object[] { SysUtils.IntToStr(checked(100 * AHandledLedgerEntryCount) / FLedgerEntryCount) }) + "%";
					// The estimate scales elapsed time by the ratio of remaining to handled
					// entries. For example, 250 of 1000 handled after 5000 ms gives 750 / 250 *
					// 5000 = 15000 ms.
					LMilliSeconds = checked((Int32)Math.Round((FLedgerEntryCount - AHandledLedgerEntryCount) / (System.Double)AHandledLedgerEntryCount * (Windows.GetTickCount() - FStartTime)));
					TimeRemainingLabel.Caption = SysUtils.Format(FTimeRemainingOriginalCaption, new object[] { FormatMillisecondsAsText(LMilliSeconds) });
				}
				else
				{
					PercentageFinishedLabel.Caption = SysUtils.Format(FPercentageFinishedOriginalCaption, new object[] { SysUtils.IntToStr(checked(100 * AHandledJournalEntryCount) / FJournalEntryCount) }) + "%";
					if (AHandledJournalEntryCount != 0)
					{
						LMilliSeconds = checked((Int32)Math.Round((FJournalEntryCount - AHandledJournalEntryCount) / (System.Double)AHandledJournalEntryCount * (Windows.GetTickCount() - FStartTime)));
						TimeRemainingLabel.Caption = SysUtils.Format(FTimeRemainingOriginalCaption, new object[] { FormatMillisecondsAsText(LMilliSeconds) });
					}
				}
				// Call 2 is the first call that always passes the throttle. If the final entry
				// arrives on call 1, the time label is updated but stays hidden.
				if (FCallsToUpdateCount == 2)
				{
					TimeRemainingLabel.Visible = true;
				}
				PercentageFinishedLabel.Refresh();
				TimeRemainingLabel.Refresh();
			}
		}
        
        public TSTAMWaitForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TSTAMWaitForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]Int32 Dummy, [DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310)), In]TCustomForm.__n0be0df517a220723ab663310 ADummy) : base(AOwner, Dummy, ADummy)
        {
        }
		
		static TSTAMWaitForm()
		{
			// Forces the unit type's class constructor to run before this form type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( STAMWaitFormUnit.Units.STAMWaitFormUnit ).TypeHandle );
		}

		/// <summary>
		/// Truncates to whole seconds. Under a minute it gives the count with singular or plural
		/// text; otherwise it gives minutes and zero-padded seconds. For example, 65000 ms is 65 s,
		/// that is 1 min 5 s, which gives "1:05".
		/// </summary>
		private static string FormatMillisecondsAsText(Int32 AMilliseconds)
		{
			Int32 LMinutes;
			Int32 LSeconds;
			String LResultString;
			LSeconds = AMilliseconds / 1000;
			LMinutes = LSeconds / 60;
			LSeconds = LSeconds % 60;
			// A value under 1000 ms truncates to 0 seconds and takes the plural text.
			if (LMinutes == 0)
			{
				if (LSeconds != 1)
				{
					LResultString = SysUtils.IntToStr(LSeconds) + " " + SecondsAsText;
				}
				else
				{
					LResultString = "1 " + SecondAsText;
				}
			}
			else if (LSeconds >= 10)
			{
				LResultString = SysUtils.IntToStr(LMinutes) + ":" + SysUtils.IntToStr(LSeconds);
			}
			else
			{
				LResultString = SysUtils.IntToStr(LMinutes) + ":0" + SysUtils.IntToStr(LSeconds);
			}
		    return LResultString;
		}
	}
}
