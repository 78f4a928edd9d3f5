/*
 * Serves as a base export filter: it tracks whether an export job is running, answers capability
 * questions with defaults, and offers static helpers that scan a report container. A job is begun
 * with StartExportJob and finished with EndExportJob or AbortExportJob, and the flag stops a
 * second start from succeeding until the first job is finished. ExistsReportThatCanBeHandled
 * combines the export type with a class-level hook to decide whether a container holds anything to
 * export. The scanning helpers move the container's own report cursor and restart it on each call.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Borland.Delphi;
using ReportTypesUnit;
using AlreVia;


// Generated from Delphi unit 'ReportGeneratorExportUnit'

namespace ReportGeneratorExportUnit
{
  #region Types

  /// <summary>
  /// Delphi type name: <see cref="TExportMethod"/>
  /// </summary>
  [TUnitName(@"ReportGeneratorExportUnit")]
  public partial class TExportMethod : IExportFilter
  {
    protected internal string FId;
    /// <summary>
    /// True between a successful StartExportJob and the next EndExportJob or AbortExportJob.
    /// </summary>
    protected internal bool FExporting;
    public TExportMethod(string Id) : base()
    {
      FExporting = false;
      FId = Id;
    }
    
    public virtual bool StartExportJob(object Options)
    {
      bool _Result = default(bool);
      // Succeeds only when no job is running; a second call before the job ends returns false and
      // leaves the flag set.
      _Result = !FExporting;
      if (_Result) FExporting = true;
      return _Result;
    }
    
    public virtual bool EndExportJob()
    {
      bool _Result = default(bool);
      // Returns false when no job was running, so an end without a matching start can be detected.
      _Result = FExporting;
      if (_Result) FExporting = false;
      return _Result;
    }
    
    public virtual void AbortExportJob()
    {
      // Clears the flag whether or not a job was running, and reports nothing back, unlike
      // EndExportJob.
      FExporting = false;
    }
    
    public virtual bool Exporting()
    {
      return FExporting;
    }
    
    public virtual object GetAsObject()
    {
      return this;
    }
    
    public virtual void Execute(IRendableReportContainer ReportContainer, object Options)
    {
    }
    
    public virtual TExportType GetExportType()
    {
      // Data-structure export is the default type, and ExistsReportThatCanBeHandled passes it on
      // to the matching check.
      return TExportType.etExportDataStructure;
    }
    
    public virtual bool ExistsReportThatCanBeHandled(IRendableReportContainer ReportContainer)
    {
      bool _Result = default(bool);
      // The class-level DoOnAppHasSpecialExport hook is asked only when no report matches the
      // export type; the result is false only when both checks fail.
      if (!ExistsReportThatMatchesExportType(ReportContainer, GetExportType()) && !((MetaClass)ClassType()).DoOnAppHasSpecialExport(ReportContainer)) _Result = false;
      else _Result = true;
      return _Result;
    }
    
    public virtual bool HasOptionsPanel()
    {
      return false;
    }
    
    public virtual System.Windows.Forms.UserControl GetOptionsUserControl()
    {
      return null;
    }
    
    public virtual bool SetFromOptionsUserControl(System.Windows.Forms.UserControl UserControl, ref string Msg)
    {
      return false;
    }
    
    public virtual object GetOptions()
    {
      return null;
    }
    
    /// <summary>
    /// Canvas exports accept any report at all; data-structure exports need at least one report
    /// that exposes IExportCyveviaReportData.
    /// </summary>
    public static bool ExistsReportThatMatchesExportType(IRendableReportContainer ReportContainer, TExportType ExportType)
    {
      bool _Result = default(bool);
      IRendableReportData R = null;
      _Result = false;
      switch (ExportType)
      {
        case TExportType.etExportCanvas :
          // Any report at all counts here, so an empty container gives false.
          _Result = ReportContainer.GetReportCount() > 0;
          break;
        case TExportType.etExportDataStructure :
          // Resets the container's report cursor; GetNextReport then yields reports until it
          // returns null, which ends the loop.
          ReportContainer.InitReportLoop();
          R = ReportContainer.GetNextReport();
          // If the first GetNextReport returns null, the loop is skipped and the result stays
          // false.
          if (R != null)
          do
          {
            try
            {
              // The direct cast throws for a report that lacks the interface, and the empty catch
              // then moves on to the next report. The break inside the try leaves the loop at the
              // first match.
              IExportCyveviaReportData ExportData = (IExportCyveviaReportData)R;
              if (ExportData != null) { _Result = true; break; }
            }
            catch (System.Exception)
            {
            }
            
            R = ReportContainer.GetNextReport();
          } while (!(R == null));
          break;
      }
      return _Result;
    }
    
    /// <returns><see cref="TCyveviaReport"/></returns>
    public static TCyveviaReport FindFirstCyveviaReport(IRendableReportContainer ReportContainer)
    {
      TCyveviaReport _Result = default(TCyveviaReport);
      IRendableReportData R = null;
      _Result = null;
      ReportContainer.InitReportLoop();
      R = ReportContainer.GetNextReport();
      if (R != null)
      do
      {
        // Here the as operator gives null for a report without the interface, so such reports are
        // skipped without an exception. The first match's exported report is returned, and a
        // container with no match gives null.
        IExportCyveviaReportData ExportData = R as IExportCyveviaReportData;
        if (ExportData != null) { _Result = (TCyveviaReport)(ExportData.GetExportedCyveviaReport()); break; }
        
        R = ReportContainer.GetNextReport();
      } while (!(R == null));
      return _Result;
    }
    
    public string get_Id()
    {
      return FId;
    }
    
    public virtual string get_Caption()
    {
      return "";
    }
    
    public virtual string get_GroupCaption()
    {
      return "";
    }
    
    static TExportMethod()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorExportUnit.Units.ReportGeneratorExportUnit).TypeHandle);
    }
    
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    /// <returns><see cref="TClass"/></returns>
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static string ClassName(MetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static bool ClassNameIs(MetaClass Self, string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    /// <returns><see cref="TClass"/></returns>
    [TMethod(TMethodKind.mkClassFunction)]
    public static TClass ClassParent(MetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static System.Type ClassInfo(MetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static bool InheritsFrom(MetaClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static MemberInfo MethodAddress(MetaClass Self, string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(TMethodKind.mkClassFunction)]
    public static string MethodName(MetaClass Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress(string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }
  
  #endregion
}
