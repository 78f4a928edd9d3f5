/*
 * Shows a colored rich-text report of a file import, built from a TFileImportManager passed to the
 * constructor. The constructor stores the manager, sets a default save name and starts the log.
 * InitReport then writes the full report, logs its plain text and saves it as .rtf. WriteReport
 * builds every line through WriteToRichTextBox, which adds the text and then selects it to apply
 * color, size, style and font. The checkbox handlers rebuild the report so that sections appear or
 * disappear.
 */
namespace FileImportLogFormUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using FileImportManagerUnit;
	using FileImportTypesUnit;
	using LoggerUnit;
	using System;
	
	
	[
		TUnitName("FileImportLogFormUnit")
	]
	public partial class TFileImportLogForm
		: TForm
	{
		/// <summary>
		/// These colors mark results. ErrorColor is used for failed file names and for any message
		/// that is neither info nor warning. SuccessColor is used for imported file names and info
		/// messages. WarningColor is used for warnings and for files that were not imported.
		/// </summary>
		private const TColor ErrorColor = (TColor)0x4747DE;
		private const TColor SuccessColor = (TColor)0x0D700D;
		private const TColor WarningColor = (TColor)0x0DD4CD;
		
		/// <summary>
		/// The save dialog closes only when the extension matches ".rtf", ignoring case through
		/// AnsiSameText. For example, "log.RTF" passes, while "log.txt" leaves CanClose false and
		/// shows the localized error message.
		/// </summary>
		public void SaveDialogCanClose(Object Sender, ref bool CanClose)
		{
			String filetype;
			filetype = SysUtils.ExtractFileExt(this.SaveDialog.FileName);
			CanClose = SysUtils.AnsiSameText(filetype, ".rtf");
			if (!CanClose)
				Dialogs.ShowMessage(global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:LogFileExtensionErrorStr"));
		}
		public void CloseButtonClick(Object Sender) //event
		{
			this.Close();
		}
		/// <summary>
		/// The rich edit content is written only when Execute returns true and the chosen name is
		/// non-empty.
		/// </summary>
		public void SaveButtonClick(Object Sender) //event
		{
			if (this.SaveDialog.Execute())
			{
				if (this.SaveDialog.FileName != "")
					this.RichEdit.Lines.SaveToFile(this.SaveDialog.FileName);
			}
		}
		/// <summary>
		/// All three checkbox handlers rebuild the whole report. WriteReport reads the word-wrap
		/// box itself, and CallWriteReport passes in the two filter boxes.
		/// </summary>
		public void WordWrapCheckBoxClick(Object Sender) //event
		{
			this.CallWriteReport();
		}
		public void FilesNotImportedCheckBoxClick(Object Sender) //event
		{
			this.CallWriteReport();
		}
		public void FilesImportedCheckBoxClick(Object Sender) //event
		{
			this.CallWriteReport();
		}
		public void Button1Click(Object Sender) //event
		{
			this.Close();
		}
		/// <summary>
		/// Caps the log through MaxSizeKb = 5000 and names it "FileImport". It then writes a start
		/// line that uses the manager's ApplicationName, or a default string when that name is
		/// empty. It reads FFileImportManager, so the manager must already be assigned.
		/// </summary>
		internal void InitLogger()
		{
			global::LoggerUnit.TLogger.MaxSizeKb = 5000;
			global::LoggerUnit.TLogger.ApplicationName = "FileImport";
			global::LoggerUnit.TLogger.Log(global::LoggerUnit.TLogger.dn.lk, String.Format("\r\nStart {0}\r\n", global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:FileImportTitleStr")), new Object[]{StrUtils.IfThen(this.FFileImportManager.ApplicationName != SysUtils.EmptyStr, this.FFileImportManager.ApplicationName, global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:FileImportApplicationNameDefaultStr"))});
		}
		/// <summary>
		/// Clears the rich edit and writes the report from scratch. The header holds the title,
		/// four counts, the path, the fiscal year limit and the start and end times. After that
		/// come the optional sections for failed, excluded, succeeded and older-fiscal-year files.
		/// Each section scans the whole FileInfoList and keeps only the entries with its status.
		/// </summary>
		internal void WriteReport(bool IncludeImportedFiles, bool IncludeNotImportedFiles)
		{
			TImportFileInfoItem fileInfo;
			TColor colorString;
			Int32 index;
			String s;
			this.RichEdit.Clear();
			this.RichEdit.WordWrap = this.WordWrapCheckBox.Checked;
			this.WriteToRichTextBox(this.FFileImportManager.GetTitle(), false, 0, Graphics.clBlack, 18, default(TFontStyles), "Arial");
			this.WriteEmptyLine();
			this.WriteEmptyLine();
			this.WriteToRichTextBox(global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:ImportResultTitleStr"), false, 0, Graphics.clBlack, 12, TFontStyles.fsBold, "Arial");
			this.WriteEmptyLine();
			// The title and NumberOfStr are joined first, and SysUtils.Format then fills the count
			// into the pattern that NumberOfStr supplies. The spaces after each colon differ from
			// line to line, so the four counts line up.
			this.WriteToRichTextBox(SysUtils.Format(String.Format("{0}:  {1}", global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TotalFilesTitleStr"), global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:NumberOfStr")), new Object[]{this.FFileImportManager.FileCount}), false, 5, Graphics.clBlack, 10, TFontStyles.fsBold, "Arial");
			this.WriteToRichTextBox(SysUtils.Format(String.Format("{0}:           {1}", global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:FailedFilesTitleStr"), global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:NumberOfStr")), new Object[]{this.FFileImportManager.FileCountNotImported}), false, 5, Graphics.clBlack, 10, TFontStyles.fsBold, "Arial");
			this.WriteToRichTextBox(SysUtils.Format(String.Format("{0}:                {1}", global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:SucceededFilesTitleStr"), global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:NumberOfStr")), new Object[]{this.FFileImportManager.FileCountImportedOk}), false, 5, Graphics.clBlack, 10, TFontStyles.fsBold, "Arial");
			this.WriteToRichTextBox(SysUtils.Format(String.Format("{0}:          {1}", global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:SucceededOlderFYFilesTitleStr"), global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:NumberOfStr")), new Object[]{this.FFileImportManager.FileCountImportedOlderFYOk}), false, 5, Graphics.clBlack, 10, TFontStyles.fsBold, "Arial");
			this.WriteEmptyLine();
			this.WriteToRichTextBox(String.Format("{0}{1}", global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:FilePathTitleStr"), this.FFileImportManager.FilePath), false, 5, Graphics.clBlack, 10, TFontStyles.fsBold, "Arial");
			// The limit number is shown only when UseFiscalYearLimit has the Checked flag and
			// FiscalYearLimit is not 1000. In every other case, including a checked flag with
			// 1000, the no-limit text is shown.
			if (((this.FFileImportManager.UseFiscalYearLimit & TWizardAttributeSet.Checked) != 0) && this.FFileImportManager.FiscalYearLimit != 1000)
				s = SysUtils.Format(String.Format("{0}{1}", global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:FiscalYearLimitTitleStr"), global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:NumberOfStr")), new Object[]{this.FFileImportManager.FiscalYearLimit});
			else
				s = String.Format("{0}{1}", global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:FiscalYearLimitTitleStr"), global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:NoFiscalYearLimitStr"));
			this.WriteToRichTextBox(s, false, 5, Graphics.clBlack, 10, TFontStyles.fsBold, "Arial");
			this.WriteEmptyLine();
			// The Delphi "c" format writes the short date followed by the long time.
			this.WriteToRichTextBox(SysUtils.Format(String.Format("{0}:  %s", global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:StartTimeTitleStr")), new Object[]{SysUtils.FormatDateTime("c", this.FFileImportManager.StartTime)}), false, 5, Graphics.clBlack, 10, TFontStyles.fsBold, "Arial");
			this.WriteToRichTextBox(SysUtils.Format(String.Format("{0}:   %s", global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:EndTimeTitleStr")), new Object[]{SysUtils.FormatDateTime("c", this.FFileImportManager.EndTime)}), false, 5, Graphics.clBlack, 10, TFontStyles.fsBold, "Arial");
			this.WriteEmptyLine();
			this.WriteEmptyLine();
			this.WriteEmptyLine();
			// This section appears only when failed files are requested and FileCountNotImported
			// is above zero. The excluded-files list is nested inside it, so excluded files are
			// never listed when no file failed.
			if (IncludeNotImportedFiles
				&& this.FFileImportManager.FileCountNotImported > 0)
			{
				this.WriteToRichTextBox((global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:FailedFilesTitleStr") + " (") + SysUtils.Format(global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:NumberOfStr"), new Object[]{this.FFileImportManager.FileCountNotImported}) + ")", false, 0, Graphics.clBlack, 12, TFontStyles.fsBold, "Arial");
				this.WriteEmptyLine();
				for (index = 0; index < this.FFileImportManager.FileInfoList.Count; ++index)
				{
					fileInfo = this.FFileImportManager.FileInfoList[index] as TImportFileInfoItem;
					if (fileInfo.FileImportStatus == TFileImportStatus.fisError)
					{
						this.WriteToRichTextBox(fileInfo.FileName, false, 5, ErrorColor, 10, TFontStyles.fsBold, "Arial");
						for (var j = 0; j < fileInfo.MsgCount; ++j)
						{
							// Picks a color for each message: info uses SuccessColor, warning uses
							// WarningColor, and every other state falls to ErrorColor.
							if (fileInfo[j].MsgState == TMsgState.msInfo)
								colorString = SuccessColor;
							else if (fileInfo[j].MsgState == TMsgState.msWarning)
								colorString = WarningColor;
							else
								colorString = ErrorColor;
							this.WriteToRichTextBox(fileInfo[j].Msg, false, 10, colorString, 10, default(TFontStyles), "Arial");
						}
					}
				}
				// Files marked fisDoNotImport are listed only when the manager reports
				// ExcludeExistingClients as checked. Their name and every message are written in
				// WarningColor, whatever the message state.
				if (this.FFileImportManager.IsChecked(this.FFileImportManager.ExcludeExistingClients))
				{
					this.WriteEmptyLine();
					this.WriteEmptyLine();
					this.WriteToRichTextBox("", false, 10, WarningColor, 10, default(TFontStyles), "Arial");
					for (index = 0; index < this.FFileImportManager.FileInfoList.Count; ++index)
					{
						fileInfo = this.FFileImportManager.FileInfoList[index] as TImportFileInfoItem;
						if (fileInfo.FileImportStatus == TFileImportStatus.fisDoNotImport)
						{
							this.WriteToRichTextBox(fileInfo.FileName, false, 5, WarningColor, 10, TFontStyles.fsBold, "Arial");
							for (var j = 0; j < fileInfo.MsgCount; ++j)
								this.WriteToRichTextBox(fileInfo[j].Msg, false, 10, WarningColor, 10, default(TFontStyles), "Arial");
						}
					}
				}
				this.WriteEmptyLine();
				this.WriteEmptyLine();
				this.WriteEmptyLine();
			}
			// The succeeded and older-fiscal-year sections are each gated by their own count, so
			// one can appear without the other. Only the succeeded section adds trailing blank
			// lines.
			if (IncludeImportedFiles)
			{
				if (this.FFileImportManager.FileCountImportedOk > 0)
				{
					this.WriteToRichTextBox((global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:SucceededFilesTitleStr") + " (") + SysUtils.Format(global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:NumberOfStr"), new Object[]{this.FFileImportManager.FileCountImportedOk}) + ")", false, 0, Graphics.clBlack, 12, TFontStyles.fsBold, "Arial");
					this.WriteEmptyLine();
					for (index = 0; index < this.FFileImportManager.FileInfoList.Count; ++index)
					{
						fileInfo = this.FFileImportManager.FileInfoList[index] as TImportFileInfoItem;
						if (fileInfo.FileImportStatus == TFileImportStatus.fisOk)
						{
							this.WriteToRichTextBox(fileInfo.FileName, false, 5, SuccessColor, 10, TFontStyles.fsBold, "Arial");
							for (var j = 0; j < fileInfo.MsgCount; ++j)
							{
								if (fileInfo[j].MsgState == TMsgState.msInfo)
									colorString = SuccessColor;
								else if (fileInfo[j].MsgState == TMsgState.msWarning)
									colorString = WarningColor;
								else
									colorString = ErrorColor;
								this.WriteToRichTextBox(fileInfo[j].Msg, false, 10, colorString, 10, default(TFontStyles), "Arial");
							}
						}
					}
					this.WriteEmptyLine();
					this.WriteEmptyLine();
					this.WriteEmptyLine();
				}
				if (this.FFileImportManager.FileCountImportedOlderFYOk > 0)
				{
					this.WriteToRichTextBox((global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:SucceededOlderFYFilesTitleStr") + " (") + SysUtils.Format(global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:NumberOfStr"), new Object[]{this.FFileImportManager.FileCountImportedOlderFYOk}) + ")", false, 0, Graphics.clBlack, 12, TFontStyles.fsBold, "Arial");
					this.WriteEmptyLine();
					for (index = 0; index < this.FFileImportManager.FileInfoList.Count; ++index)
					{
						fileInfo = this.FFileImportManager.FileInfoList[index] as TImportFileInfoItem;
						if (fileInfo.FileImportStatus == TFileImportStatus.fisOlderFY)
						{
							this.WriteToRichTextBox(fileInfo.FileName, false, 5, SuccessColor, 10, TFontStyles.fsBold, "Arial");
							for (var j = 0; j < fileInfo.MsgCount; ++j)
							{
								if (fileInfo[j].MsgState == TMsgState.msInfo)
									colorString = SuccessColor;
								else if (fileInfo[j].MsgState == TMsgState.msWarning)
									colorString = WarningColor;
								else
									colorString = ErrorColor;
								this.WriteToRichTextBox(fileInfo[j].Msg, false, 10, colorString, 10, default(TFontStyles), "Arial");
							}
						}
					}
				}
			}
			// Clears the selection that the last WriteToRichTextBox call left, so no text stays
			// highlighted.
			this.RichEdit.SelLength = 0;
		}
		/// <summary>
		/// Adds Text as a new line, or joins it onto the last line when Append is true. It then
		/// selects the text just added and applies the formatting to that selection. The selection
		/// length includes the indent spaces and is 0 when Text is null. Worked example: GetTextLen
		/// returns 20 and Add raises Lines.Count to 4, so SelStart is 20 - 4 + 1 = 17. When
		/// appending, i starts from GetTextLen - 2 and Lines.Count does not change.
		/// </summary>
		internal void WriteToRichTextBox(String Text, bool Append, Int32 Indent = 0, TColor Color = Graphics.clBlack, Int32 Size = 10, TFontStyles Style = default(TFontStyles), String FontName = "Arial")
		{
			Int32 i;
			if (Indent > 0)
				Text = this.Space(Indent) + Text;
			if (Append)
			{
				i = this.RichEdit.GetTextLen() - 2;
				this.RichEdit.Lines[this.RichEdit.Lines.Count - 1] = this.RichEdit.Lines[this.RichEdit.Lines.Count - 1] + Text;
			}
			else
			{
				i = this.RichEdit.GetTextLen();
				this.RichEdit.Lines.Add(Text);
			}
			this.RichEdit.SelStart = i - this.RichEdit.Lines.Count + 1;
			this.RichEdit.SelLength = ((Text != null) ? Text.Length : 0);
			this.RichEdit.SelAttributes.Color = Color;
			this.RichEdit.SelAttributes.Size = Size;
			this.RichEdit.SelAttributes.Style = Style;
			this.RichEdit.SelAttributes.Name = FontName;
		}
		/// <summary>
		/// Returns Len spaces, so Space(5) gives five blanks. It is only reached with positive
		/// values, because WriteToRichTextBox checks Indent &gt; 0 first.
		/// </summary>
		internal String Space(Int32 Len)
		{
			return String.Empty.PadLeft(Len);
		}
		/// <summary>
		/// The imported checkbox feeds the first parameter and the not-imported checkbox feeds the
		/// second, matching the order in WriteReport.
		/// </summary>
		internal void CallWriteReport()
		{
			this.WriteReport(this.FilesImportedCheckBox.Checked, this.FilesNotImportedCheckBox.Checked);
		}
		/// <summary>
		/// Adds a blank line with the default black 10-point Arial formatting.
		/// </summary>
		internal void WriteEmptyLine()
		{
			this.WriteToRichTextBox("", false, 0, Graphics.clBlack, 10, default(TFontStyles), "Arial");
		}
		/// <summary>
		/// The manager must be stored before InitLogger runs, because InitLogger reads its
		/// ApplicationName.
		/// </summary>
		public TFileImportLogForm(global::System.ComponentModel.Component AOwner, TFileImportManager WizardControler)
			: base(AOwner)
		{
			this.SaveDialog.FileName = global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:FileImportLogFileNameStr");
			this.FFileImportManager = WizardControler;
			this.InitLogger();
		}
		/// <summary>
		/// Always writes both sections, whatever the checkboxes show, and logs the plain text of
		/// the report.
		/// </summary>
		public void InitReport()
		{
			this.WriteReport(true, true);
			global::LoggerUnit.TLogger.Log(global::LoggerUnit.TLogger.dn.lk, String.Format("\r\n{0}\r\n\r\n", this.RichEdit.Lines.Text));
			try
			{
				// The file name is the title with every colon removed plus ".rtf", so "Import:
				// Clients" becomes "Import Clients.rtf". FilePath is joined without a separator,
				// so it must end with one for the file to land inside that folder. The name also
				// stays in SaveDialog as the suggestion for a later manual save.
				this.SaveDialog.FileName = SysUtils.StringReplace(this.FFileImportManager.GetTitle(), ":", "", TReplaceFlags.rfReplaceAll) + ".rtf";
				this.RichEdit.Lines.SaveToFile(this.FFileImportManager.FilePath + this.SaveDialog.FileName);
			}
			catch
			{
				// Any exception from the first save falls back to the temp path with the same file
				// name. A failure here is not caught.
				this.RichEdit.Lines.SaveToFile(CyveviaSystemUtils.TFileUtils.GetTempPath() + this.SaveDialog.FileName);
			}
		}
	}
}
