/*
 * A progress window for a writing job in three steps, where the third step covers journal entries
 * and can show a progress bar, a percentage and a remaining-time estimate. Init must run before
 * the form is shown: it stores the journal and ledger entry counts and picks a detail level, which
 * FormShow then uses to shrink the layout before highlighting the first step. ShowStep advances by
 * undoing the highlight of FCurrentStep through HideStep and highlighting the new step through
 * ShowStepInternal. The journal-entry step has a first part that sets up the detail controls and a
 * last part that records the start tick count, which UpdateStepJournalEntries uses with the counts
 * to update the bar, the percentage and the time estimate.
 */
namespace SieWriterWaitFormUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using System;
	using System.Runtime.InteropServices;

	public class TSieWriterWaitForm : Borland.Vcl.TForm
	{
		public Borland.Vcl.TImage WaitImage;
		
		public Borland.Vcl.TLabel PleaseWaitLabel;
		
		public Borland.Vcl.TLabel StepsLabel;
		
		public Borland.Vcl.TImage MarkerImage;
		
		public Borland.Vcl.TLabel Step1Label;
		
		public Borland.Vcl.TLabel Step2Label;
		
		public Borland.Vcl.TLabel Step3Label;
		
		public Borland.Vcl.TLabel Step1HeaderLabel;
		
		public Borland.Vcl.TLabel Step2HeaderLabel;
		
		public Borland.Vcl.TLabel Step3HeaderLabel;
		
		public Borland.Vcl.TBevel Bevel;
		
		public Borland.Vcl.TLabel StepInfoLabel;
		
		public Borland.Vcl.TLabel PreparesWritingLabel;
		
		public Borland.Vcl.TLabel PercentageFinishedLabel;
		
		public Borland.Vcl.TLabel TimeRemainingLabel;
		
		public Borland.Vcl.TProgressBar ProgressBar;
		
		/// <summary>
		/// Step currently highlighted; HideStep receives it so ShowStep can undo that highlight
		/// before moving on.
		/// </summary>
		internal TSieWriterStep FCurrentStep;
		
		internal int FJournalEntryCount;
		
		internal int FLedgerEntryCount;
		
		/// <summary>
		/// GetTickCount value taken when the last part of the journal-entry step starts; the time
		/// estimate measures elapsed time from it.
		/// </summary>
		internal uint FStartTime;
		
		/// <summary>
		/// Number of UpdateStepJournalEntries calls since the first part of the journal-entry step
		/// reset it to zero; the labels are redrawn only on even counts.
		/// </summary>
		internal int FCallsToUpdateCount;
		
		/// <summary>
		/// Designed captions saved in FormShow and used as Format templates, so each update formats
		/// from the unformatted text.
		/// </summary>
		internal string FPercentageFinishedOriginalCaption;
		
		internal string FTimeRemainingOriginalCaption;
		
		/// <summary>
		/// Detail level set by Init; it drives the layout in FormShow and decides which controls
		/// the step methods touch.
		/// </summary>
		internal TJournalEntryInfoToShow FJournalEntryInfoToShow;
		
		public void FormDestroy(object Sender)
		{
			// Pending window messages are processed once while the form is being destroyed.
			Borland.Vcl.Units.Forms.Application.ProcessMessages();
		}
		
		public void FormShow(object Sender)
		{
			// With no detail, the third step's labels are hidden and the form becomes 119 shorter;
			// with little detail, only the bevel is hidden and the form becomes 99 shorter.
			// Extended detail keeps the full height.
			switch (this.FJournalEntryInfoToShow)
			{
				case TJournalEntryInfoToShow.jeitsNone:
					this.Step3Label.Visible = false;
					this.Step3HeaderLabel.Visible = false;
					this.Height = checked(this.Height - 119);
					break;
				case TJournalEntryInfoToShow.jeitsLittle:
					this.Bevel.Visible = false;
					this.Height = checked(this.Height - 99);
					break;
			}
			SieWriterWaitFormUnit.TSieWriterWaitForm.AdjustLabelStartingWithW(this.Step1HeaderLabel);
			SieWriterWaitFormUnit.TSieWriterWaitForm.AdjustLabelStartingWithW(this.Step2HeaderLabel);
			SieWriterWaitFormUnit.TSieWriterWaitForm.AdjustLabelStartingWithW(this.Step3HeaderLabel);
			// FCurrentStep is set before ShowStep so its HideStep call has a valid step to reset,
			// after which ShowStep enlarges Step1Label.
			this.FCurrentStep = TSieWriterStep.swsMiscellaneous;
			this.PreparesWritingLabel.Left = this.PercentageFinishedLabel.Left;
			this.FPercentageFinishedOriginalCaption = this.PercentageFinishedLabel.Caption;
			this.FTimeRemainingOriginalCaption = this.TimeRemainingLabel.Caption;
			this.ShowStep(TSieWriterStep.swsMiscellaneous);
		}

		public void Init(int AJournalEntryCount, int ALedgerEntryCount)
		{
			this.FJournalEntryCount = AJournalEntryCount;
			this.FLedgerEntryCount = ALedgerEntryCount;
			// Zero entries of either kind gives no detail, which also keeps FLedgerEntryCount
			// non-zero whenever UpdateStepJournalEntries divides by it. Otherwise 20 or more
			// journal entries or 500 or more ledger entries give extended detail: 5 and 600 give
			// extended, while 5 and 100 give little.
			if (this.FJournalEntryCount == 0 || this.FLedgerEntryCount == 0)
			{
				this.FJournalEntryInfoToShow = TJournalEntryInfoToShow.jeitsNone;
			}
			else if ((this.FJournalEntryCount >= 20 || this.FLedgerEntryCount >= 500) && SysUtils.IntToStr(20) != "0")
			{
				this.FJournalEntryInfoToShow = TJournalEntryInfoToShow.jeitsExtended;
			}
			else
			{
				this.FJournalEntryInfoToShow = TJournalEntryInfoToShow.jeitsLittle;
			}
		}

		/// <param name="AStep">
		/// [IN]
		/// </param>
		public void ShowStep(TSieWriterStep AStep)
		{
			// Without detail, the first part of the journal-entry step is ignored, so FCurrentStep
			// stays on the previous step; the last part still runs and records the start time.
			if (AStep != TSieWriterStep.swsJournalEntriesFirstPart || this.FJournalEntryInfoToShow != TJournalEntryInfoToShow.jeitsNone)
			{
				SieWriterWaitFormUnit.TSieWriterWaitForm.HideStep(this, this.FCurrentStep);
				SieWriterWaitFormUnit.TSieWriterWaitForm.ShowStepInternal(this, AStep);
			}
		}

		/// <param name="AHandledJournalEntryCount">
		/// [IN]
		/// </param>
		/// <param name="AHandledLedgerEntryCount">
		/// [IN]
		/// </param>
		public void UpdateStepJournalEntries(int AHandledJournalEntryCount, int AHandledLedgerEntryCount)
		{
			if (this.FJournalEntryInfoToShow != TJournalEntryInfoToShow.jeitsNone)
			{
				this.FCallsToUpdateCount = checked(this.FCallsToUpdateCount + 1);
				// The bar shows the integer percent of ledger entries handled, so 250 of 1000
				// gives 25.
				this.ProgressBar.Position = checked(100 * AHandledLedgerEntryCount) / this.FLedgerEntryCount;
				// Labels are redrawn on every second call and also on the call where all journal
				// entries are handled.
				if (this.FCallsToUpdateCount % 2 == 0 || AHandledJournalEntryCount == this.FJournalEntryCount)
				{
					object[] percentageArguments = new object[1];
					percentageArguments[0] = SysUtils.IntToStr(checked(100 * AHandledLedgerEntryCount) / this.FLedgerEntryCount);
					this.PercentageFinishedLabel.Caption = SysUtils.Format(this.FPercentageFinishedOriginalCaption, percentageArguments) + "%";
					if (AHandledLedgerEntryCount != 0)
					{
						// The time label becomes visible only from the second call on.
						if (this.FCallsToUpdateCount >= 2)
						{
							this.TimeRemainingLabel.Visible = true;
						}
						// Remaining time scales the milliseconds elapsed since FStartTime by the
						// ratio of ledger entries left to entries done. For example, 250 of 1000
						// after 10000 ms gives 750 / 250 * 10000 = 30000 ms, which FormatTime
						// shows as 30 seconds. The zero check above keeps the divisor non-zero.
						long remainingMilliseconds = checked((long)System.Math.Round((this.FLedgerEntryCount - AHandledLedgerEntryCount) / (double)AHandledLedgerEntryCount * (Windows.GetTickCount() - this.FStartTime)));
						string remainingTime = SieWriterWaitFormUnit.TSieWriterWaitForm.FormatTime(checked((int)remainingMilliseconds));
						object[] timeArguments = new object[1];
						timeArguments[0] = remainingTime;
						this.TimeRemainingLabel.Caption = SysUtils.Format(this.FTimeRemainingOriginalCaption, timeArguments);
					}
					// Refresh repaints the labels at once, and ProcessMessages handles pending
					// window messages before control returns.
					this.PercentageFinishedLabel.Refresh();
					this.TimeRemainingLabel.Refresh();
					Borland.Vcl.Units.Forms.Application.ProcessMessages();
				}
			}
		}
		
		/// <param name="AOwner">
		/// [IN]
		/// </param>
		public TSieWriterWaitForm(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		/// <param name="ALabel">
		/// [IN]
		/// </param>
		private static void AdjustLabelStartingWithW(TLabel ALabel)
		{
			string caption = ALabel.Caption;
			// A caption that starts with W gets a leading space, and the label moves left by the
			// width of one space, so the visible text keeps its position.
			if (!string.IsNullOrEmpty(caption) && caption[0] == 'W')
			{
				ALabel.Caption = " " + ALabel.Caption;
				ALabel.Left = checked(ALabel.Left - ALabel.Canvas.TextWidth(" "));
			}
		}

		/// <param name="AStep">
		/// [IN]
		/// </param>
		private static void ShowStepInternal([In] TSieWriterWaitForm Self, TSieWriterStep AStep)
		{
			// The marker is placed one pixel above the chosen label for every step except the last
			// part, which leaves the marker where it was.
			Self.FCurrentStep = AStep;
			TLabel stepLabel;
			switch (AStep)
			{
				case TSieWriterStep.swsMiscellaneous:
					stepLabel = Self.Step1Label;
					Self.MarkerImage.Top = checked(stepLabel.Top - 1);
					break;
				case TSieWriterStep.swsBalances:
					stepLabel = Self.Step2Label;
					Self.MarkerImage.Top = checked(stepLabel.Top - 1);
					break;
				case TSieWriterStep.swsJournalEntriesFirstPart:
					stepLabel = Self.Step3Label;
					Self.MarkerImage.Top = checked(stepLabel.Top - 1);
					// With extended detail, the first part fills the info label with both counts
					// in thousand-separated form and shows the preparing label in place of the
					// percentage. It also resets the percentage text, the bar and the call counter
					// to zero.
					if (Self.FJournalEntryInfoToShow == TJournalEntryInfoToShow.jeitsExtended)
					{
						Self.Bevel.Visible = true;
						object[] stepInfoArguments = new object[2];
						stepInfoArguments[0] = SieWriterWaitFormUnit.Units.SieWriterWaitFormUnit.NumberFormatWithThousandSeparatorsIfNotSpace(Self.FJournalEntryCount);
						stepInfoArguments[1] = SieWriterWaitFormUnit.Units.SieWriterWaitFormUnit.NumberFormatWithThousandSeparatorsIfNotSpace(Self.FLedgerEntryCount);
						Self.StepInfoLabel.Caption = SysUtils.Format(Self.StepInfoLabel.Caption, stepInfoArguments);
						Self.StepInfoLabel.Visible = true;
						Self.PreparesWritingLabel.Visible = true;
						Self.PercentageFinishedLabel.Visible = false;
						object[] percentageArguments = new object[1];
						percentageArguments[0] = "0%";
						Self.PercentageFinishedLabel.Caption = SysUtils.Format(Self.FPercentageFinishedOriginalCaption, percentageArguments);
						Self.TimeRemainingLabel.Visible = false;
						Self.ProgressBar.Position = 0;
						Self.FCallsToUpdateCount = 0;
						Self.Bevel.Refresh();
						Self.StepInfoLabel.Refresh();
						Self.PreparesWritingLabel.Refresh();
						Self.PercentageFinishedLabel.Refresh();
						Self.TimeRemainingLabel.Refresh();
					}
					break;
				case TSieWriterStep.swsJournalEntriesLastPart:
					stepLabel = Self.Step3Label;
					// The start time is taken here, so time spent in the first part does not count
					// toward the estimate.
					Self.FStartTime = Windows.GetTickCount();
					// With extended detail, the preparing label is swapped for the percentage
					// label and the progress bar is shown.
					if (Self.FJournalEntryInfoToShow == TJournalEntryInfoToShow.jeitsExtended)
					{
						Self.PreparesWritingLabel.Visible = false;
						Self.PercentageFinishedLabel.Visible = true;
						Self.ProgressBar.Visible = true;
						Self.PreparesWritingLabel.Refresh();
						Self.PercentageFinishedLabel.Refresh();
						Self.ProgressBar.Refresh();
					}
					break;
				// Any other step value fails the assertion and returns before any font change.
				default:
					Borland.Delphi.Units.System._Assert("Error in TSieWriterWaitForm._ShowStep. Invalid step.", "B:\\OP\\Finance\\SIE\\SieWriter\\SieWriterWaitFormUnit.pas", 251);
					return;
			}
			// The chosen label becomes 11-point bold and moves 1 left and 3 up; the size check
			// stops a repeated call from shifting it again. The last part shares Step3Label with
			// the first part, so it is skipped here.
			if (AStep != TSieWriterStep.swsJournalEntriesLastPart)
			{
				TFont font = stepLabel.Font;
				if (font.Size != 11)
				{
					font.Size = 11;
					font.Style |= TFontStyles.fsBold;
					stepLabel.Left = checked(stepLabel.Left - 1);
					stepLabel.Top = checked(stepLabel.Top - 3);
					stepLabel.Refresh();
					Self.MarkerImage.Refresh();
				}
			}
		}

		/// <param name="AStep">
		/// [IN]
		/// </param>
		private static void HideStep([In] TSieWriterWaitForm Self, TSieWriterStep AStep)
		{
			TLabel stepLabel;
			switch (AStep)
			{
				case TSieWriterStep.swsMiscellaneous:
					stepLabel = Self.Step1Label;
					break;
				case TSieWriterStep.swsBalances:
					stepLabel = Self.Step2Label;
					break;
				case TSieWriterStep.swsJournalEntriesFirstPart:
					stepLabel = Self.Step3Label;
					break;
				case TSieWriterStep.swsJournalEntriesLastPart:
					stepLabel = Self.Step3Label;
					if (Self.FJournalEntryInfoToShow == TJournalEntryInfoToShow.jeitsExtended)
					{
						Self.Bevel.Visible = false;
						Self.StepInfoLabel.Visible = false;
						Self.PreparesWritingLabel.Visible = false;
						Self.PercentageFinishedLabel.Visible = false;
						Self.TimeRemainingLabel.Visible = false;
						Self.ProgressBar.Visible = false;
						Self.Bevel.Refresh();
						Self.StepInfoLabel.Refresh();
						Self.PreparesWritingLabel.Refresh();
						Self.PercentageFinishedLabel.Refresh();
						Self.TimeRemainingLabel.Refresh();
						Self.ProgressBar.Refresh();
					}
					break;
				default:
					Borland.Delphi.Units.System._Assert("Error in TSieWriterWaitForm.HideStep. Invalid step.", "B:\\OP\\Finance\\SIE\\SieWriter\\SieWriterWaitFormUnit.pas", 310);
					return;
			}
			// The first part leaves Step3Label highlighted because the last part continues on the
			// same label; hiding the last part removes the extended controls above and then
			// restores the label.
			if (AStep != TSieWriterStep.swsJournalEntriesFirstPart)
			{
				TFont font = stepLabel.Font;
				// Reverses the highlight: 8-point, not bold, moved 1 right and 3 down, and the
				// size check stops the position from drifting on repeated calls.
				if (font.Size != 8)
				{
					font.Size = 8;
					font.Style &= ~TFontStyles.fsBold;
					stepLabel.Left = checked(stepLabel.Left + 1);
					stepLabel.Top = checked(stepLabel.Top + 3);
					stepLabel.Refresh();
				}
			}
		}

		/// <param name="AMilliseconds">
		/// [IN]
		/// </param>
		private static string FormatTime(int AMilliseconds)
		{
			// Whole seconds are split into minutes and seconds. Under a minute, the result is the
			// count with a resource-string word, using the singular for exactly 1; otherwise it is
			// m:ss with zero-padded seconds, so 75000 ms gives 1:15 and 65000 ms gives 1:05.
			int seconds = AMilliseconds / 1000;
			int minutes = seconds / 60;
			seconds = seconds % 60;
			string result;
			if (minutes == 0)
			{
				if (seconds != 1)
				{
					result = SysUtils.IntToStr(seconds) + " " + Borland.Delphi.Compiler.ResStrings.GetResString("SieWriterWaitFormUnit:TSieWriterWaitForm.UpdateStepJournalEntries$FormatTime:SecondsAsText");
				}
				else
				{
					result = "1 " + Borland.Delphi.Compiler.ResStrings.GetResString("SieWriterWaitFormUnit:TSieWriterWaitForm.UpdateStepJournalEntries$FormatTime:SecondAsText");
				}
			}
			else if (seconds >= 10)
			{
				result = SysUtils.IntToStr(minutes) + ":" + SysUtils.IntToStr(seconds);
			} else {
				result = SysUtils.IntToStr(minutes) + ":0" + SysUtils.IntToStr(seconds);
			}
			return result;
		}
	}
}
