/*
 * Starts, in order, the units listed for the TPrintSummaryJudgement type, then calls the empty
 * Initialize hook. The runtime runs this static constructor once, before the first access to a
 * static member of the class. Each RunClassConstructor call does nothing for a type that has
 * already been initialized.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PrintSummaryJudgement.Units
{
  public sealed class PrintSummaryJudgement
  {
    static PrintSummaryJudgement()
    {
      // Started first, so every other unit in this list can rely on it during its own constructor.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SelvoLia.Units.SelvoLia).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditPrint.Units.AuditPrint).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvSummaryJudgeMentListUnit.Units.MvSummaryJudgeMentListUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ExtentEndlessFrameUnit.Units.ExtentEndlessFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
      // Runs only after every unit above has been started, or is already initializing on this
      // thread.
      Initialize();
    }

    public static void Initialize()
    {
    }

    private static class UnitTypes
    {
      private static TPrintSummaryJudgement TPrintSummaryJudgement;
    }
  }
}
