using System;
using System.Collections.Generic;
using System.IO;
using Borland.Vcl;
using ProgressDialog;
using RadioButtonSelectionFormUnit;
using ShowPathUnit;
using StdDialogUnit;
using UiInput;
using Xunit;

// 030: the shared dialogs, each from its entry to its result; the test plays the user in the stand-in's hooks.
public class SharedDialogsTests
{
	static T WithModal<T>(Action<TCustomForm> user, Func<T> run)
	{
		TCustomForm.ShowModalHook = user;
		try { return run(); } finally { TCustomForm.ShowModalHook = null; }
	}

	[Fact]
	public void InputBoxReturnsTheTextAndKeepsItsHistory()
	{
		string Text = "";
		var r = WithModal(f => { var d = (TInputDlg)f; d.InputComboBox.Text = "Bergen"; d.OKButton.Click(); },
			() => UiInput.Units.UiInput.InputBox("City", "Name", ref Text, 40, 201, null, 0));
		Assert.Equal(1, r);
		Assert.Equal("Bergen", Text);
		// the second time the history is offered, and the same text is not stored twice
		int Offered = 0;
		WithModal(f => { var d = (TInputDlg)f; Offered = d.InputComboBox.Items.Count; d.InputComboBox.Text = "Bergen"; d.OKButton.Click(); },
			() => UiInput.Units.UiInput.InputBox("City", "Name", ref Text, 40, 201, null, 0));
		Assert.Equal(1, Offered);
		Assert.Equal(1, _UiVar.Units._UiVar.HistList.GetHistItem(201).TransRec.Strings.Count);
	}

	[Fact]
	public void InputBoxRefusedByItsCheckKeepsTheCallersText()
	{
		string Text = "old";
		var r = WithModal(f => { var d = (TInputDlg)f; d.InputEdit.Text = "x"; d.OKButton.Click(); },
			() => UiInput.Units.UiInput.InputBox("C", "L", ref Text, 10, 0, s => s.Length > 2, 0));
		Assert.Equal(0, r);
		Assert.Equal("old", Text);
	}

	[Fact]
	public void RadioSelectionReturnsTheChosenIndex()
	{
		var r = WithModal(f =>
		{
			var b = (TRadioButton)f.FindChildControl("RadioButton2");
			b.OnClick(b);
			((TRadioButtonsSelectionForm)f).OKButton.Click();
		}, () => TRadioButtonsSelectionForm.ShowRadioButtonsSelectionDialog(TRadioButtonsSelectionForm.TMetaClass.Instance, "Pick", "Which?", new[] { "A", "B", "C" }, 0, "", true));
		Assert.Equal(2, r);
		Assert.Equal(-1, WithModal(f => { }, () => TRadioButtonsSelectionForm.ShowRadioButtonsSelectionDialog(TRadioButtonsSelectionForm.TMetaClass.Instance, "Pick", "Which?", new[] { "A", "B" }, 1, "", true)));
	}

	// The modal loop's timer ticks, as the message loop gives them while the dialog shows.
	static void Tick(TCustomForm f)
	{
		TTimer t = null;
		for (int i = 0; i < TComponentHelper.get_ComponentCount(f); i++) t = TComponentHelper.get_Components(f, i) as TTimer ?? t;
		for (int n = 0; n < 1000 && f.ModalResult == TModalResult.mrNone; n++) t.Timer();
	}

	static (bool, List<string>, bool) RunProgress(int Stop)
	{
		var d = new TProgressDialog(null);
		d.Processes.Add().Count = 2;
		d.Processes.Add().Count = 3;
		var Steps = new List<string>(); bool Completed = false;
		d.set_OnProgress((object s, int p, int i, ref bool go) => { Steps.Add(p + ":" + i); go = Steps.Count != Stop; });
		d.set_OnEnd((s, c) => Completed = c);
		return (WithModal(Tick, d.Execute), Steps, Completed);
	}

	[Fact]
	public void ProgressDialogStepsThroughEveryProcess()
	{
		var (Ok, Steps, Completed) = RunProgress(0);
		Assert.True(Ok);
		Assert.True(Completed);
		Assert.Equal(new[] { "0:0", "0:1", "1:0", "1:1", "1:2" }, Steps);
	}

	[Fact]
	public void ProgressDialogStopsWhenAStepSaysNo()
	{
		var (Ok, Steps, Completed) = RunProgress(3);
		Assert.False(Ok);
		Assert.False(Completed);
		Assert.Equal(3, Steps.Count);
	}

	[Fact]
	public void FolderBrowseReturnsTheChosenFolder()
	{
		string Dir = Path.Combine(Path.GetTempPath(), "p030browse");
		Directory.CreateDirectory(Dir);
		var Main = Borland.Vcl.Units.Forms.Application.MainForm;
		Borland.Vcl.Units.Forms.Application.MainForm = Main ?? new TForm(null);
		try
		{
			string Chosen = "/start";
			Environment.SetEnvironmentVariable("WIN32STUB_BROWSEFOLDER", Dir);
			Assert.True(TShowPath.ShowPathDlgBox(ref Chosen, ""));
			Assert.Equal(Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(Dir), Chosen);
			Environment.SetEnvironmentVariable("WIN32STUB_BROWSEFOLDER", null);
			Assert.False(TShowPath.ShowPathDlgBox(ref Chosen, ""));
		}
		finally { Borland.Vcl.Units.Forms.Application.MainForm = Main; Environment.SetEnvironmentVariable("WIN32STUB_BROWSEFOLDER", null); }
	}

	[Fact]
	public void FileOpenDialogReturnsFolderAndNameAndRemembersTheFile()
	{
		string Dir = "/tmp/", Name = "", File_ = Path.Combine(Path.GetTempPath(), "p030open.txt");
		int Filter = 1;
		TCommonDialog.ExecuteHook = d => { ((TOpenDialog)d).FileName = File_; return true; };
		try { Assert.True(TStdDialog.FileOpenDlg(TStdDialog.v.Instance, "Open", "txt", "Text|*.txt", 0, 202, ref Dir, ref Name, ref Filter)); }
		finally { TCommonDialog.ExecuteHook = null; }
		Assert.Equal("p030open.txt", Name);
		Assert.Equal(Borland.Vcl.Units.SysUtils.ExtractFilePath(File_), Dir);
		Assert.Equal(File_, _UiVar.Units._UiVar.HistList.GetHistItem(202).TransRec.Strings[0]);
	}

	[Fact]
	public void WaitFormShowsTheMessageOnTwoLinesWithoutABar()
	{
		var f = new WaitFormUnit.TWaitForm(null, " Wait ", "Reading\r\nthe accounts", WaitFormUnit.TStandardIcon.siCurrentExcelWorkbook, null, 10, false, 0);
		Assert.Equal("Wait", f.Caption);
		Assert.Equal("Reading", f.InfoTextLabel1.Caption);
		Assert.Equal("the accounts", f.InfoTextLabel2.Caption);
		Assert.False(f.ProgressBar.Visible);
		Assert.Equal(48, f.ClientHeight);
	}
}
