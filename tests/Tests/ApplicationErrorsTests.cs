using Borland.Vcl;
using ErrorViewFrameUnit;
using RegisterApplicationErrorUnit;
using Xunit;

// 062: the application-wide error registry and its error-list frame.
public class ApplicationErrorsTests
{
	[Fact]
	public void AnErrorIsListedInTheFrameRunsItsCommandAndIsCleared()
	{
		var Errors = TApplicationErrors.GetInstance(TApplicationErrors.TApplicationErrorsMetaClass.Instance);
		var Frame = new TErrorViewFrame(null);
		var Fix = new TAction(null); bool Fixed = false;
		Fix.OnExecute = s => Fixed = true;
		try
		{
			Errors.UpdateErrorStatus("{p030-1}", "Accounts", true, TValidationType.vtError, "Missing account", "", new TExecuteAction(Fix));
			Errors.UpdateErrorStatus("{p030-1}", "Accounts", true, TValidationType.vtError, "Again", "", null);
			Assert.Equal(1, Frame.ListBox.Items.Count);
			Assert.True(Errors.ErrorsExist("ACCOUNTS"));
			Frame.ListBox.ItemIndex = 0;
			Frame.ListBoxDblClick(Frame.ListBox);
			Assert.True(Fixed);
			// a group filter that leaves the group out hides it
			Frame.GroupFilter.Add("Other");
			Frame.GroupFilterUse = TGroupFilterUse.gfuInclude;
			Assert.Equal(0, Frame.ListBox.Items.Count);
			Frame.GroupFilterUse = TGroupFilterUse.gfuNotUsed;
			Errors.UpdateErrorStatus("{p030-1}", "Accounts", false, TValidationType.vtError, "", "", null);
			Assert.Equal(0, Frame.ListBox.Items.Count);
			Assert.False(Errors.ErrorsExist("Accounts"));
		}
		finally { Frame.Destroy(); }
	}

	[Fact]
	public void DoubleClickRunsTheCommandOfTheRowShownUnderAGroupFilter()
	{
		var Errors = TApplicationErrors.GetInstance(TApplicationErrors.TApplicationErrorsMetaClass.Instance);
		var Frame = new TErrorViewFrame(null);
		var A = new TAction(null); var B = new TAction(null); string Ran = "";
		A.OnExecute = s => Ran += "A"; B.OnExecute = s => Ran += "B";
		try
		{
			Errors.UpdateErrorStatus("{p062-a}", "Accounts", true, TValidationType.vtError, "A", "", new TExecuteAction(A));
			Errors.UpdateErrorStatus("{p062-b}", "Balances", true, TValidationType.vtError, "B", "", new TExecuteAction(B));
			Frame.GroupFilter.Add("Accounts");
			Frame.GroupFilterUse = TGroupFilterUse.gfuExclude;
			Frame.ListBox.ItemIndex = 0;
			Frame.ListBoxDblClick(Frame.ListBox);
			Assert.Equal("B", Ran);
		}
		finally
		{
			Errors.UpdateErrorStatus("{p062-a}", "", false, TValidationType.vtError, "", "", null);
			Errors.UpdateErrorStatus("{p062-b}", "", false, TValidationType.vtError, "", "", null);
			Frame.Destroy();
		}
	}

	class Seeker : IErrorSeeker { public string Seen = ""; public void SeekErrors(TTimePoint T) { Seen += T + " "; } }

	[Fact]
	public void SeekersAreAskedWhenTheApplicationIdles()
	{
		var Errors = TApplicationErrors.GetInstance(TApplicationErrors.TApplicationErrorsMetaClass.Instance);
		var S = new Seeker();
		Errors.RegisterSeeker(S);
		try
		{
			// the program's start hands its idle moments to the multicaster (073: DispatcherInactive)
			CSharpApplicationEventsUnit.TCSharpMultiCaster.GetInstance().IdleDispatcher(null, System.EventArgs.Empty);
			Errors.SeekErrors();
			Errors.UpdateInIdle = false;
			CSharpApplicationEventsUnit.TCSharpMultiCaster.GetInstance().IdleDispatcher(null, System.EventArgs.Empty);
			Assert.Equal("tpIdle tpImmediate ", S.Seen);
		}
		finally { Errors.UnregisterSeeker(S); Errors.UpdateInIdle = true; }
	}
}
