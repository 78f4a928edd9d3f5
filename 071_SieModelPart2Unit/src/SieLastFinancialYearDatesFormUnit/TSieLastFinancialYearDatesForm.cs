/*
 * Shows a dialog that asks for the beginning and end dates of the last financial year and, once OK
 * passes validation, exposes them as TDateTime values. The constructor chooses its info texts by
 * whether any date strings were passed in, and it prefills the edits from those strings. Dates are
 * typed into two edits in one of twelve fixed digit layouts. IsValidDate and StringToDate walk
 * that layout list through GetSubString and test each layout of the same length with
 * DateMatchesFormat or DateFromFormat. Typing in or leaving the beginning edit fills the end edit
 * with the date one year later minus a day, in the same layout, and each date picker writes its
 * chosen date into its edit. Validation on leaving an edit is put off while the Cancel button is
 * active and is run later from CancelButtonExit.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using DelphiSystem = Borland.Delphi.Units.System;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace SieLastFinancialYearDatesFormUnit {
    public partial class TSieLastFinancialYearDatesForm : TForm {
        /// <summary>
        /// Windows virtual-key code for F1, checked in FormKeyDown.
        /// </summary>
        private const ushort VK_F1 = 112;

        public TLabel FinancialYearBeginningLabel;

        public TEdit FinancialYearBeginningEdit;

        public TLabel FinancialYearEndLabel;

        public TEdit FinancialYearEndEdit;

        public TButton OKButton;

        public TButton CancelButton;

        public TButton HelpButton;

        public TShape EmbeddedHelpShape;

        public TLabel HeaderLabel;

        public TLabel FirstInfoTextLabel;

        public TBevel EmbeddedHelpBevel;

        public TImage CalendarImage;

        public TDateTimePicker BeginningDatePicker;

        public TDateTimePicker EndDatePicker;

        public TImageList ImageListMainImages;

        public TLabel InfoTextLabel;

        /// <summary>
        /// Result dates, written only by OKButtonClick and read through the two properties. The
        /// beginning date is stored before the end date is checked, so after a rejected OK it can
        /// hold a new value while the end date keeps its old one.
        /// </summary>
        internal TDateTime FLastFinancialYearBeginningDate;

        internal TDateTime FLastFinancialYearEndDate;

        /// <summary>
        /// Set when the edit is left while the Cancel button is the active control, which skips its
        /// check; CancelButtonExit clears the flag and runs the skipped check.
        /// </summary>
        internal bool FBeginningDateValidationNotDoneBecauseOfCancelButtonFocusing;

        internal bool FEndDateValidationNotDoneBecauseOfCancelButtonFocusing;

        /// <summary>
        /// Picker date saved when its calendar drops down; the CloseUp handler compares against it,
        /// so closing the calendar without a change leaves the edit text untouched.
        /// </summary>
        internal TDateTime FBeginningDatePickerDateWhenEntered;

        internal TDateTime FEndDatePickerDateWhenEntered;

        /// <summary>
        /// Topic passed to the help system; when it is empty, the Help button is hidden and F1 does
        /// nothing.
        /// </summary>
        internal string FHelpTopicId;

        public void OKButtonClick(object Sender) {
            // Keeps the dialog open by default; only the last branch, reached after every check
            // passes, sets mrOk.
            ModalResult = Borland.Vcl.Units.Controls.mrNone;
            bool beginningDateOk = false;
            bool endDateOk = false;
            // An empty beginning gives one of two messages, depending on whether the end is empty
            // too, but focus goes to the beginning edit in both cases.
            if (string.IsNullOrEmpty(SysUtils.Trim(FinancialYearBeginningEdit.Text))) {
                if (string.IsNullOrEmpty(SysUtils.Trim(FinancialYearEndEdit.Text))) {
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 1805, ResourceText("SieStringsUnit:NoDatesAtAllMessageIdStr"), "", "");
                } else {
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 1806, ResourceText("SieStringsUnit:NoBeginningDateMessageIdStr"), "", "");
                }
                FinancialYearBeginningEdit.SetFocus();
            } else if (!IsValidDate(FinancialYearBeginningEdit.Text)) {
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 1807, ResourceText("SieStringsUnit:InvalidBeginningDateMessageIdStr"), "", "");
                FinancialYearBeginningEdit.SetFocus();
            } else {
                FLastFinancialYearBeginningDate = StringToDate(FinancialYearBeginningEdit.Text);
                beginningDateOk = true;
            }
            // The end date is only checked once the beginning date has parsed, so one click
            // reports at most one error.
            if (beginningDateOk) {
                if (string.IsNullOrEmpty(SysUtils.Trim(FinancialYearEndEdit.Text))) {
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 1808, ResourceText("SieStringsUnit:NoEndDateMessageIdStr"), "", "");
                    FinancialYearEndEdit.SetFocus();
                } else if (!IsValidDate(FinancialYearEndEdit.Text)) {
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 1809, ResourceText("SieStringsUnit:InvalidEndDateMessageIdStr"), "", "");
                    FinancialYearEndEdit.SetFocus();
                } else {
                    FLastFinancialYearEndDate = StringToDate(FinancialYearEndEdit.Text);
                    endDateOk = true;
                }
                if (endDateOk) {
                    if (FLastFinancialYearBeginningDate == FLastFinancialYearEndDate) {
                        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 1810, ResourceText("SieStringsUnit:BeginningDateAndEndDateIsEqualMessageIdStr"), "", "");
                        FinancialYearBeginningEdit.SetFocus();
                    } else if (FLastFinancialYearBeginningDate > FLastFinancialYearEndDate) {
                        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 1811, ResourceText("SieStringsUnit:BeginningDateComesAfterEndDateMessageIdStr"), "", "");
                        FinancialYearBeginningEdit.SetFocus();
                    } else if (FLastFinancialYearEndDate > SysUtils.IncMonth(FLastFinancialYearBeginningDate, 18) - 1) {
                        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 1812, ResourceText("SieStringsUnit:TooLongFinancialYearMessageIdStr"), "", "");
                        FinancialYearBeginningEdit.SetFocus();
                    } else {
                        // Can move the end date one day forward after asking the user, and only
                        // then closes the dialog with mrOk.
                        FLastFinancialYearEndDate = DatePossiblyAdjustedOneDayForwardToLastDayOfMonth(FLastFinancialYearEndDate);
                        ModalResult = Borland.Vcl.Units.Controls.mrOk;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the checks deferred while Cancel was active. An edit is skipped if focus is moving
        /// into it, since leaving it again runs its normal exit check. Passing null as Sender works
        /// because the exit handlers never read it.
        /// </summary>
        public void CancelButtonExit(object Sender) {
            if (FBeginningDateValidationNotDoneBecauseOfCancelButtonFocusing) {
                FBeginningDateValidationNotDoneBecauseOfCancelButtonFocusing = false;
                if (ActiveControl == null || ActiveControl.Name != "FinancialYearBeginningEdit") {
                    FinancialYearBeginningEditExit(null);
                }
            }
            if (FEndDateValidationNotDoneBecauseOfCancelButtonFocusing) {
                FEndDateValidationNotDoneBecauseOfCancelButtonFocusing = false;
                if (ActiveControl == null || ActiveControl.Name != "FinancialYearEndEdit") {
                    FinancialYearEndEditExit(null);
                }
            }
        }

        public void HelpButtonClick(object Sender) {
            HelpSystemUnit.THelpSystem.ShowHelp(FHelpTopicId);
        }

        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift) {
            // Shift == 0 means no modifier key is held.
            if (Key == VK_F1 && Shift == 0 && !string.IsNullOrEmpty(FHelpTopicId)) {
                HelpSystemUnit.THelpSystem.ShowHelp(FHelpTopicId);
            }
        }

        public void FormKeyPress(object Sender, ref char Key) {
            // Makes Enter move focus like Tab: SelectNext goes forward in tab order, and clearing
            // Key keeps the active control from also handling the Enter.
            if (Key == '\r') {
                SelectNext(ActiveControl, true, true);
                Key = '\0';
            }
        }

        public void FormDestroy(object Sender) {
            Borland.Vcl.Units.Forms.Application.ProcessMessages();
        }

        public void FinancialYearBeginningEditExit(object Sender) {
            string dateFormat;
            TDateTime endDate;
            string endDateText = null;
            // Does nothing when focus goes to the beginning picker, because that picker's Enter
            // handler sends focus straight back here. Empty text is not reported here;
            // OKButtonClick reports it.
            if (ActiveControl == null || ActiveControl.Name != "BeginningDatePicker") {
                if (!string.IsNullOrEmpty(SysUtils.Trim(FinancialYearBeginningEdit.Text))) {
                    if (ValidationShallBeDone()) {
                        if (IsValidDate(FinancialYearBeginningEdit.Text, out dateFormat)) {
                            // End suggestion, worked: "2023-04-01" gives 2024-04-01 minus one day,
                            // 2024-03-31, written in the typed layout as "2024-03-31". Input in
                            // yy/mm/dd layout is written as "24/03/31".
                            endDate = SysUtils.IncMonth(StringToDate(FinancialYearBeginningEdit.Text), 12) - 1;
                            SysUtils.DateTimeToString(ref endDateText, AdjustDateFormat(dateFormat), endDate);
                            // The suggestion is only used if the produced text parses again;
                            // otherwise the end edit is cleared.
                            if (IsValidDate(endDateText)) {
                                FinancialYearEndEdit.Text = endDateText;
                            } else {
                                FinancialYearEndEdit.Text = SysUtils.EmptyStr;
                            }
                        } else {
                            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 1813, ResourceText("SieStringsUnit:InvalidBeginningDateMessageIdStr"), "", "");
                            FinancialYearBeginningEdit.SetFocus();
                        }
                    } else {
                        // No message now; CancelButtonExit runs this check later if focus leaves
                        // Cancel without closing the dialog.
                        FBeginningDateValidationNotDoneBecauseOfCancelButtonFocusing = true;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same focus and Cancel rules as the beginning edit, but it only reports an
        /// unparsable end date and fills in nothing.
        /// </summary>
        public void FinancialYearEndEditExit(object Sender) {
            if (ActiveControl == null || ActiveControl.Name != "EndDatePicker") {
                if (!string.IsNullOrEmpty(SysUtils.Trim(FinancialYearEndEdit.Text))) {
                    if (ValidationShallBeDone()) {
                        if (!IsValidDate(FinancialYearEndEdit.Text)) {
                            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 1814, ResourceText("SieStringsUnit:InvalidEndDateMessageIdStr"), "", "");
                            FinancialYearEndEdit.SetFocus();
                        }
                    } else {
                        FEndDateValidationNotDoneBecauseOfCancelButtonFocusing = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every text change, so the end edit follows the beginning while typing and
        /// overwrites any end date typed earlier. Unlike the exit handler, it shows no error for
        /// text that does not parse yet and leaves the end edit unchanged.
        /// </summary>
        public void FinancialYearBeginningEditChange(object Sender) {
            string dateFormat;
            TDateTime endDate;
            string endDateText = null;
            if (IsValidDate(FinancialYearBeginningEdit.Text, out dateFormat)) {
                endDate = SysUtils.IncMonth(StringToDate(FinancialYearBeginningEdit.Text), 12) - 1;
                SysUtils.DateTimeToString(ref endDateText, AdjustDateFormat(dateFormat), endDate);
                if (IsValidDate(endDateText)) {
                    FinancialYearEndEdit.Text = endDateText;
                } else {
                    FinancialYearEndEdit.Text = SysUtils.EmptyStr;
                }
            }
        }

        /// <summary>
        /// The picker never keeps focus. It takes its date from the edit when that text is valid
        /// and hands focus back, so typing always happens in the edit.
        /// </summary>
        public void BeginningDatePickerEnter(object Sender) {
            if (IsValidDate(FinancialYearBeginningEdit.Text)) {
                BeginningDatePicker.Date = StringToDate(FinancialYearBeginningEdit.Text);
            }
            FinancialYearBeginningEdit.SetFocus();
        }

        public void EndDatePickerEnter(object Sender) {
            if (IsValidDate(FinancialYearEndEdit.Text)) {
                EndDatePicker.Date = StringToDate(FinancialYearEndEdit.Text);
            }
            FinancialYearEndEdit.SetFocus();
        }

        /// <summary>
        /// Hints on both pickers are hidden while a calendar is open; CloseUp turns them back on.
        /// </summary>
        public void BeginningDatePickerDropDown(object Sender) {
            BeginningDatePicker.ShowHint = false;
            EndDatePicker.ShowHint = false;
            FBeginningDatePickerDateWhenEntered = BeginningDatePicker.Date;
        }

        public void EndDatePickerDropDown(object Sender) {
            BeginningDatePicker.ShowHint = false;
            EndDatePicker.ShowHint = false;
            FEndDatePickerDateWhenEntered = EndDatePicker.Date;
        }

        public void BeginningDatePickerCloseUp(object Sender) {
            BeginningDatePicker.ShowHint = true;
            EndDatePicker.ShowHint = true;
            string dateFormat;
            string dateText = null;
            // Layout used for the new text, in order: the beginning edit's current layout, then
            // the end edit's layout, then the locale short date from DateToStr, then yyyy-mm-dd if
            // the locale text does not parse. For example, beginning text "230401" (yymmdd) with a
            // picked 2023-07-01 gives "230701".
            if (BeginningDatePicker.Date != FBeginningDatePickerDateWhenEntered) {
                if (IsValidDate(FinancialYearBeginningEdit.Text, out dateFormat)) {
                    SysUtils.DateTimeToString(ref dateText, AdjustDateFormat(dateFormat), BeginningDatePicker.Date);
                    FinancialYearBeginningEdit.Text = dateText;
                } else if (IsValidDate(FinancialYearEndEdit.Text, out dateFormat)) {
                    SysUtils.DateTimeToString(ref dateText, AdjustDateFormat(dateFormat), BeginningDatePicker.Date);
                    FinancialYearBeginningEdit.Text = dateText;
                } else {
                    FinancialYearBeginningEdit.Text = SysUtils.DateToStr(BeginningDatePicker.Date);
                    if (!IsValidDate(FinancialYearBeginningEdit.Text)) {
                        SysUtils.DateTimeToString(ref dateText, AdjustDateFormat("yyyy-mm-dd"), BeginningDatePicker.Date);
                        FinancialYearBeginningEdit.Text = dateText;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors BeginningDatePickerCloseUp with the roles swapped: the end edit's own layout is
        /// tried first, then the beginning edit's.
        /// </summary>
        public void EndDatePickerCloseUp(object Sender) {
            BeginningDatePicker.ShowHint = true;
            EndDatePicker.ShowHint = true;
            string dateFormat;
            string dateText = null;
            if (EndDatePicker.Date != FEndDatePickerDateWhenEntered) {
                if (IsValidDate(FinancialYearEndEdit.Text, out dateFormat)) {
                    SysUtils.DateTimeToString(ref dateText, AdjustDateFormat(dateFormat), EndDatePicker.Date);
                    FinancialYearEndEdit.Text = dateText;
                } else if (IsValidDate(FinancialYearBeginningEdit.Text, out dateFormat)) {
                    SysUtils.DateTimeToString(ref dateText, AdjustDateFormat(dateFormat), EndDatePicker.Date);
                    FinancialYearEndEdit.Text = dateText;
                } else {
                    FinancialYearEndEdit.Text = SysUtils.DateToStr(EndDatePicker.Date);
                    if (!IsValidDate(FinancialYearEndEdit.Text)) {
                        SysUtils.DateTimeToString(ref dateText, AdjustDateFormat("yyyy-mm-dd"), EndDatePicker.Date);
                        FinancialYearEndEdit.Text = dateText;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when the form's active control is CancelButton. Leaving an edit for
        /// Cancel then shows no error and does not pull focus back.
        /// </summary>
        internal bool ValidationShallBeDone() {
            bool result = true;
            if (ActiveControl != null && ActiveControl.Name == "CancelButton") {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Quotes separators so they print as themselves: "yyyy/mm/dd" becomes "yyyy'/'mm'/'dd".
        /// Without this, DateTimeToString would output the locale date separator for '/' and the
        /// time separator for ':'.
        /// </summary>
        internal string AdjustDateFormat([In] string ADateFormat) {
            string result = SysUtils.StringReplace(ADateFormat, "/", "'/'", TReplaceFlags.rfReplaceAll);
            result = SysUtils.StringReplace(result, ":", "':'", TReplaceFlags.rfReplaceAll);
            return result;
        }

        /// <summary>
        /// Tries layouts in list order, but only those as long as the trimmed text, and stops at
        /// the first one that yields a nonzero date; returns 0.0 if none do. "23-04-01" (8 chars)
        /// first fails yyyymmdd because "23-0" is not numeric, then matches yy-mm-dd. The limit 114
        /// is the length of the layout list, so the loop ends once the last layout moves position
        /// to 115.
        /// </summary>
        [return: TDate]
        internal TDateTime StringToDate([In] string ADate) {
            TDateTime result = 0.0;
            string adjustedDate = SysUtils.Trim(ADate);
            int position = 1;
            do {
                string currentDateFormat = GetSubString("yymmdd|yyyymmdd|yy-mm-dd|yyyy-mm-dd|yy.mm.dd|yyyy.mm.dd|yy/mm/dd|yyyy/mm/dd|dd/mm-yy|dd/mm -yy|dd/mm yy|dd/mm yyyy", position, '|');
                if ((adjustedDate?.Length ?? 0) == (currentDateFormat?.Length ?? 0)) {
                    result = DateFromFormat(adjustedDate, currentDateFormat);
                }
                position = position + (currentDateFormat?.Length ?? 0) + 1;
            } while (result == 0.0 && position <= 114);
            return result;
        }

        /// <summary>
        /// Overload for callers that only need the yes/no answer.
        /// </summary>
        internal bool IsValidDate([In] string ADate) {
            string dateFormat;
            return IsValidDate(ADate, out dateFormat);
        }

        /// <summary>
        /// Same scan as StringToDate, but it uses DateMatchesFormat, which also requires
        /// IsValidYear. ADateFormat receives the matching layout, or an empty string when none
        /// matches.
        /// </summary>
        internal bool IsValidDate([In] string ADate, out string ADateFormat) {
            ADateFormat = SysUtils.EmptyStr;
            bool result = false;
            string adjustedDate = SysUtils.Trim(ADate);
            int position = 1;
            do {
                string currentDateFormat = GetSubString("yymmdd|yyyymmdd|yy-mm-dd|yyyy-mm-dd|yy.mm.dd|yyyy.mm.dd|yy/mm/dd|yyyy/mm/dd|dd/mm-yy|dd/mm -yy|dd/mm yy|dd/mm yyyy", position, '|');
                if ((adjustedDate?.Length ?? 0) == (currentDateFormat?.Length ?? 0)) {
                    result = DateMatchesFormat(adjustedDate, currentDateFormat, ref ADateFormat);
                }
                position = position + (currentDateFormat?.Length ?? 0) + 1;
            } while (!result && position <= 114);
            return result;
        }

        /// <summary>
        /// Asks only for day 30 of a 31-day month or February 28 in a leap year. For example,
        /// 2024-02-28 offers 2024-02-29, while 2023-02-28 and April 30 are not asked about. Both
        /// dates are shown through DateToStr, and only a Yes answer changes the result.
        /// </summary>
        [return: TDate]
        internal TDateTime DatePossiblyAdjustedOneDayForwardToLastDayOfMonth([TDate] TDateTime ADate) {
            TDateTime result = ADate;
            ushort year = 0, month = 0, day = 0;
            SysUtils.DecodeDate(ADate, ref year, ref month, ref day);
            bool askForAdjustment = false;
            switch (month) {
            case 1:
            case 3:
            case 5:
            case 7:
            case 8:
            case 10:
            case 12:
                if (day == 30) {
                    askForAdjustment = true;
                }
                break;
            case 2:
                if (day == 28 && SysUtils.IsLeapYear(year)) {
                    askForAdjustment = true;
                }
                break;
            }
            if (askForAdjustment) {
                object[] dates = new object[] { SysUtils.DateToStr(ADate), SysUtils.DateToStr(ADate + 1) };
                if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1815, SysUtils.Format(ResourceText("SieStringsUnit:DoYouWantToAdjustTheSecondDateOneDayForwardMessageIdStr"), dates), CYVEVIAMessagesUnit.TAskMsgBtn.abYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.arYes) {
                    result = ADate + 1;
                }
            }
            return result;
        }

        /// <summary>
        /// Positions are 1-based. Returns the text from AStartPosition up to the next separator.
        /// Appending a separator to the copied tail lets the last item be found too. Position 8 in
        /// the layout list gives "yyyymmdd". Returns empty when the start lies outside 1..length.
        /// </summary>
        internal string GetSubString([In] string AWholeString, int AStartPosition, char ASeparationCharacter) {
            string result = SysUtils.EmptyStr;
            int wholeLength = AWholeString?.Length ?? 0;
            if (AStartPosition >= 1 && AStartPosition <= wholeLength) {
                int separatorPosition = DelphiSystem.Pos(ASeparationCharacter.ToString(), CopyString(AWholeString, AStartPosition, wholeLength - AStartPosition + 1) + ASeparationCharacter);
                if (separatorPosition != 0) {
                    result = CopyString(AWholeString, AStartPosition, separatorPosition - 1);
                }
            }
            return result;
        }

        /// <summary>
        /// True only for non-empty text made entirely of ASCII digits, so "-1" or " 1" are rejected
        /// before StrToInt is reached.
        /// </summary>
        internal bool IsNumerical([In] string ANumber) {
            if ((ANumber?.Length ?? 0) == 0) {
                return false;
            }
            foreach (char character in ANumber) {
                if (character < '0' || character > '9') {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Icon index 0 is used when high colour is available and 16-colour icons are not
        /// requested, otherwise 1. Both pickers start at today. Passed-in date strings are cut to
        /// 20 characters before going into the edits.
        /// </summary>
        [TIdentifier("CreateSieLastFinancialYearDatesForm")]
        public TSieLastFinancialYearDatesForm(System.ComponentModel.Component AOwner, [In] string ABeginningDateForLastYear, [In] string AEndDateForLastYear, [In] string AHelpTopicId, bool AShowHelpButton, bool AUse16ColorIcons, [In] [DefaultParameterValue(TSieLastFinancialYearDatesForm.TConstructorKind.Standard)] TSieLastFinancialYearDatesForm.TConstructorKind AKind) : base(AOwner) {
            FBeginningDateValidationNotDoneBecauseOfCancelButtonFocusing = false;
            FEndDateValidationNotDoneBecauseOfCancelButtonFocusing = false;
            TIcon icon = new TIcon();
            try {
                ImageListMainImages.GetIcon(Borland.Vcl.Units.Math.IfThen(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsAtLeastHighColorUsed() && !AUse16ColorIcons, 0, 1), icon);
                CalendarImage.Picture.Assign(icon);
            } finally {
                icon.Free();
            }
            BeginningDatePicker.Date = SysUtils.Date();
            EndDatePicker.Date = SysUtils.Date();
            if (string.IsNullOrEmpty(ABeginningDateForLastYear) && string.IsNullOrEmpty(AEndDateForLastYear)) {
                FirstInfoTextLabel.Caption = ResourceText("SieStringsUnit:FirstInfoTextNoDatesStr");
                InfoTextLabel.Caption = ResourceText("SieStringsUnit:InfoTextPart1NoDatesStr") + " " + ResourceText("SieStringsUnit:InfoTextPart2Str");
            } else {
                FirstInfoTextLabel.Caption = ResourceText("SieStringsUnit:FirstInfoTextInvalidDatesStr");
                InfoTextLabel.Caption = ResourceText("SieStringsUnit:InfoTextPart1InvalidDatesStr") + " " + ResourceText("SieStringsUnit:InfoTextPart2Str");
                if (!string.IsNullOrEmpty(ABeginningDateForLastYear)) {
                    FinancialYearBeginningEdit.Text = CopyString(ABeginningDateForLastYear, 1, 20);
                }
                if (!string.IsNullOrEmpty(AEndDateForLastYear)) {
                    FinancialYearEndEdit.Text = CopyString(AEndDateForLastYear, 1, 20);
                }
            }
            FHelpTopicId = AHelpTopicId;
            // Without Help, OK moves into Cancel's place and Cancel into Help's place. The order
            // matters: Cancel's old Left must be read before it is overwritten.
            if (!AShowHelpButton || string.IsNullOrEmpty(FHelpTopicId)) {
                HelpButton.Visible = false;
                OKButton.Left = CancelButton.Left;
                CancelButton.Left = HelpButton.Left;
            }
            // Both edits start 8 pixels right of the wider of the two labels, and each picker sits
            // 1 pixel right of its edit.
            FinancialYearBeginningEdit.Left = FinancialYearBeginningLabel.Left + Borland.Vcl.Units.Math.Max(FinancialYearBeginningLabel.Width, FinancialYearEndLabel.Width) + 8;
            BeginningDatePicker.Left = FinancialYearBeginningEdit.Left + FinancialYearBeginningEdit.Width + 1;
            FinancialYearEndEdit.Left = FinancialYearBeginningEdit.Left;
            EndDatePicker.Left = BeginningDatePicker.Left;
            // Both pickers share the range 1930-01-01 to 2030-12-31.
            BeginningDatePicker.MinDate = SysUtils.EncodeDate(1930, 1, 1);
            BeginningDatePicker.MaxDate = SysUtils.EncodeDate(2030, 12, 31);
            EndDatePicker.MinDate = BeginningDatePicker.MinDate;
            EndDatePicker.MaxDate = BeginningDatePicker.MaxDate;
        }

        /// <summary>
        /// Holds the value checked by OKButtonClick; it is meaningful once the dialog has ended
        /// with mrOk.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [TDate]
        public TDateTime LastFinancialYearBeginningDate {
            [return: TDate]
            get {
                return FLastFinancialYearBeginningDate;
            }
        }

        /// <summary>
        /// Can be one day later than the typed date if the user accepted the adjustment offered on
        /// OK.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [TDate]
        public TDateTime LastFinancialYearEndDate {
            [return: TDate]
            get {
                return FLastFinancialYearEndDate;
            }
        }

        /// <summary>
        /// Plain constructor that does none of the icon, caption, layout or date-range setup of the
        /// other one.
        /// </summary>
        public TSieLastFinancialYearDatesForm(System.ComponentModel.Component AOwner) : base(AOwner) {
        }

        /// <summary>
        /// Looks up a resource string of SieStringsUnit by its identifier.
        /// </summary>
        private static string ResourceText(string AIdentifier) {
            return DelphiSystem.LoadResString(typeof(SieStringsUnit.Units.SieStringsUnit), AIdentifier);
        }

        /// <summary>
        /// 1-based, like Delphi Copy. An index below 1 is treated as 1, and the count is clamped to
        /// the characters left. Returns empty for null text, an index past the end or a count of
        /// zero or less. CopyString("2023-04-01", 6, 2) gives "04".
        /// </summary>
        private static string CopyString(string AString, int AIndex, int ACount) {
            int length = AString?.Length ?? 0;
            if (AIndex < 1) {
                AIndex = 1;
            }
            if (AIndex > length || ACount <= 0) {
                return string.Empty;
            }
            if (ACount > length - AIndex + 1) {
                ACount = length - AIndex + 1;
            }
            return AString.Substring(AIndex - 1, ACount);
        }

        /// <summary>
        /// Reads year, month and day from the positions of "yyyy" or "yy", "mm" and "dd" in the
        /// layout. "dd/mm yy" with "01/04 23" gives day 1, month 4 and year text "23" from position
        /// 7. Callers pass only text as long as the layout, which the indexing below relies on. Any
        /// exception, such as an overflowing cast or an impossible date in EncodeDate, leaves 0.0.
        /// </summary>
        [return: TDate]
        private TDateTime DateFromFormat(string AAdjustedDate, string ACurrentDateFormat) {
            TDateTime result = 0.0;
            try {
                ushort year;
                ushort month;
                ushort day;
                string yearText;
                // "yyyy" is tested first because "yy" also occurs inside it.
                if (DelphiSystem.Pos("yyyy", ACurrentDateFormat) != 0) {
                    yearText = CopyString(AAdjustedDate, DelphiSystem.Pos("yyyy", ACurrentDateFormat), 4);
                    if (!IsNumerical(yearText)) {
                        return result;
                    }
                    year = checked((ushort)SysUtils.StrToInt(yearText));
                } else {
                    yearText = CopyString(AAdjustedDate, DelphiSystem.Pos("yy", ACurrentDateFormat), 2);
                    if (!IsNumerical(yearText)) {
                        return result;
                    }
                    year = checked((ushort)SysUtils.StrToInt(yearText));
                    // A two-digit year goes through AddCenturyIfMissing before it is used.
                    year = checked((ushort)SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.AddCenturyIfMissing(year));
                }
                string monthText = CopyString(AAdjustedDate, DelphiSystem.Pos("mm", ACurrentDateFormat), 2);
                if (!IsNumerical(monthText)) {
                    return result;
                }
                month = checked((ushort)SysUtils.StrToInt(monthText));
                string dayText = CopyString(AAdjustedDate, DelphiSystem.Pos("dd", ACurrentDateFormat), 2);
                if (!IsNumerical(dayText)) {
                    return result;
                }
                day = checked((ushort)SysUtils.StrToInt(dayText));
                int formatLength = ACurrentDateFormat?.Length ?? 0;
                for (int position = 1; position <= formatLength; position++) {
                    char formatCharacter = ACurrentDateFormat[position - 1];
                    // Every non-letter layout character must match the input at the same place, so
                    // "2023.04.01" fails yyyy-mm-dd at the first '.' and the scan moves on to
                    // yyyy.mm.dd.
                    if (formatCharacter != 'd' && formatCharacter != 'm' && formatCharacter != 'y' && AAdjustedDate[position - 1] != formatCharacter) {
                        return result;
                    }
                }
                result = SysUtils.EncodeDate(year, month, day);
            } catch (System.Exception) {
            }
            return result;
        }

        /// <summary>
        /// Parses exactly like DateFromFormat but reports a match instead of a date. ADateFormat is
        /// only set on success and is otherwise left as the caller gave it.
        /// </summary>
        private bool DateMatchesFormat(string AAdjustedDate, string ACurrentDateFormat, ref string ADateFormat) {
            bool result = false;
            try {
                ushort year;
                ushort month;
                ushort day;
                string yearText;
                if (DelphiSystem.Pos("yyyy", ACurrentDateFormat) != 0) {
                    yearText = CopyString(AAdjustedDate, DelphiSystem.Pos("yyyy", ACurrentDateFormat), 4);
                    if (!IsNumerical(yearText)) {
                        return result;
                    }
                    year = checked((ushort)SysUtils.StrToInt(yearText));
                } else {
                    yearText = CopyString(AAdjustedDate, DelphiSystem.Pos("yy", ACurrentDateFormat), 2);
                    if (!IsNumerical(yearText)) {
                        return result;
                    }
                    year = checked((ushort)SysUtils.StrToInt(yearText));
                    year = checked((ushort)SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.AddCenturyIfMissing(year));
                }
                string monthText = CopyString(AAdjustedDate, DelphiSystem.Pos("mm", ACurrentDateFormat), 2);
                if (!IsNumerical(monthText)) {
                    return result;
                }
                month = checked((ushort)SysUtils.StrToInt(monthText));
                string dayText = CopyString(AAdjustedDate, DelphiSystem.Pos("dd", ACurrentDateFormat), 2);
                if (!IsNumerical(dayText)) {
                    return result;
                }
                day = checked((ushort)SysUtils.StrToInt(dayText));
                int formatLength = ACurrentDateFormat?.Length ?? 0;
                for (int position = 1; position <= formatLength; position++) {
                    char formatCharacter = ACurrentDateFormat[position - 1];
                    if (formatCharacter != 'd' && formatCharacter != 'm' && formatCharacter != 'y' && AAdjustedDate[position - 1] != formatCharacter) {
                        return result;
                    }
                }
                // The result is discarded; the call only raises for an impossible month or day,
                // such as 2023-02-30, which the catch turns into false.
                SysUtils.EncodeDate(year, month, day);
                // Even a date that encodes correctly is rejected unless IsValidYear accepts its
                // year.
                if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidYear(SysUtils.IntToStr(year))) {
                    result = true;
                    ADateFormat = ACurrentDateFormat;
                }
            } catch (System.Exception) {
            }
            return result;
        }

        public enum TConstructorKind : byte {
            Standard = 0
        }
    }
}
