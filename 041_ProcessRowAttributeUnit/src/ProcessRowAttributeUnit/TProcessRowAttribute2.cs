/*
 * Implements a row attribute that records which audit processes a row, or an account interval of a
 * row, belongs to, and uses it to find posts and accounts linked to a process. Each attribute
 * holds an ordered list of selected process ids plus a flag for taking the processes from the
 * parent instead. That state drives equality, the equality string, XML output and the edit dialog
 * opened from the row's button. Static helpers walk a row manager's rows, and the intervals of
 * each data row, looking up this attribute by its id string in each attribute list. The two search
 * helpers differ in how they pass process membership along: one carries it through row order, the
 * other down parent rows to their children.
 */
namespace ProcessRowAttributeUnit
{
using AccountRows;
using AccountRowManagerTypes;
using AccountRowManagerXml;
using CustomDataRows;
using CustomTemplateRows;
using CustomVisualRows;
using EditProcessFormUnit;
using RowAttributeUnit;
using RowUnit;
using SelectProcessesFormUnit;
using WorkPageRowAttributeUnit;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

[TUnitName("ProcessRowAttributeUnit")]
public partial class TProcessRowAttribute : TCustomRowAttribute, System.IDisposable
  {
  
  
  /// <summary>
  /// Ordered list of selected process ids, owned by this instance and freed in Dispose; order
  /// matters for Equal and GetEqualString.
  /// </summary>
  internal TStringList FSelectedProcesses;
  /// <summary>
  /// When set and Kind is not rakUnknown, the selected list is ignored by Equal, GetEqualString and
  /// WriteData.
  /// </summary>
  internal bool FUseParentProcesses;
  protected internal bool Disposed_;
  
  /// <summary>
  /// Reads the process list from this attribute's metadata; the result is null only when
  /// GetMetaData returns null, since the cast itself fails on any other metadata type.
  /// </summary>
  internal TProcessList GetProcesses()
  {
    TProcessList tempResult_1;
    TProcessRowAttributeMetaData tempLet_3;
    tempLet_3 = (TProcessRowAttributeMetaData) GetMetaData();
    if (tempLet_3 != null)
      tempResult_1 = tempLet_3.FProcesses;
    else
      tempResult_1 = null;
    
    return tempResult_1;
  }

  /// <summary>
  /// Returns true at the first account interval of Row whose attributes include a process attribute
  /// selecting ProcessId; a row with no intervals gives false.
  /// </summary>
  internal static bool SearchIntervalForProcess(m Self, [In] TDataRow Row, [In] string ProcessId)
  {
    // Declaration section
    int i;
    bool tempResult_2;
    tempResult_2 = false;
    i = 0;
    if (Row.AccountIntervals.Count - 1 >= i)
    {
      int tempTo_1 = Row.AccountIntervals.Count;
      do
      {
        if (Row.AccountIntervals[i].RowAttributes.ContainsId("{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}") != null && ((TProcessRowAttribute) Row.AccountIntervals[i].RowAttributes.ContainsId("{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}").GetInstance()).ProcessSelected(ProcessId))
        {
          tempResult_2 = true;
          break;
        }
        i = i + 1;
      }
      while(i != tempTo_1);
    }
    return tempResult_2;
  }

  /// <summary>
  /// Appends to AccountProxys the accounts of every interval whose process attribute selects at
  /// least one of ProcessIds; intervals without the attribute are skipped.
  /// </summary>
  internal static bool GetAccountsFromProcessInterval(m Self, [In] TDataRow Row, [In] TStrings ProcessIds, [In] TObjectList AccountProxys)
  {
    // Declaration section
    int i;
    bool tempResult_3;
    tempResult_3 = false;
    i = 0;
    if (Row.AccountIntervals.Count - 1 >= i)
    {
      int tempTo_2 = Row.AccountIntervals.Count;
      do
      {
        if (Row.AccountIntervals[i].RowAttributes.ContainsId("{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}") != null && ((TProcessRowAttribute) Row.AccountIntervals[i].RowAttributes.ContainsId("{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}").GetInstance()).ProcessSelected(ProcessIds))
          Row.AccountIntervals[i].GetAccounts(AccountProxys);
        
        i = i + 1;
      }
      while(i != tempTo_2);
    }
    return tempResult_3;
  }
  
  /// <summary>
  /// Selected is copied with Assign rather than kept, so CreateCopy and callers get lists
  /// independent of the source.
  /// </summary>
  public TProcessRowAttribute(TRowAttributeKind aKind, [DefaultParameterValue(null)] TStringList Selected, [DefaultParameterValue(true)] bool UseParent)
    : base(aKind)
  {
    FUseParentProcesses = UseParent;
    FSelectedProcesses = new TStringList();
    if (Selected != null)
      FSelectedProcesses.Assign(Selected);
    
  }
  
  /// <summary>
  /// The Disposed_ guard keeps a second Dispose from freeing the list twice.
  /// </summary>
  public virtual void Dispose()
  {
    if (! Disposed_)
    {
      FSelectedProcesses.Free();
      Disposed_ = true;
    }
  }
  
  public override string GetId()
  {
    string tempResult_5; {
      tempResult_5 = "{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}";
      return tempResult_5;
    }
  }
  
  public override string GetDescription()
  {
    string tempResult_6; {
      tempResult_6 = "Process in audit program.";
      return tempResult_6;
    }
  }
  
  /// <summary>
  /// Builds the comparison key: "P$" when the parent's processes are used, else "$" followed by the
  /// ids joined with no separator, e.g. ids "A","B" give "$AB".
  /// </summary>
  public override string GetEqualString()
  {
    int i;
    string tempResult_7;
    // Code section
    if (Kind != TRowAttributeKind.rakUnknown && FUseParentProcesses)
      tempResult_7 = "P$";
    else
    {
      tempResult_7 = "$";
      i = 0;
      if (FSelectedProcesses.Count - 1 >= i)
      {
        int tempTo_4 = FSelectedProcesses.Count;
        do
        {
          tempResult_7 = tempResult_7 + FSelectedProcesses[i];
          i = i + 1;
        }
        while(i != tempTo_4);
      }
    }
    return tempResult_7;
  }
  
  public override TRowAttributeOptions GetOptions()
  {
    TRowAttributeOptions tempResult_8;
    tempResult_8 =(TRowAttributeOptions
     ) (((byte )TRowAttributeOptions.raoRow)|((byte )TRowAttributeOptions.raoShowInColumns)|((byte )TRowAttributeOptions.raoInterval)); // raUse, raHaveColumnValue, raCondition: the declared row, column and interval options
    return tempResult_8;
  }
  
  public override IRowAttribute CreateCopy()
  {
    IRowAttribute tempResult_9; {
      tempResult_9 = new TProcessRowAttribute(Kind, FSelectedProcesses, FUseParentProcesses);
      return tempResult_9;
    }
  }
  
  /// <summary>
  /// For a known Kind the parent flags must match, and two attributes both using the parent are
  /// equal without looking at their lists; otherwise both lists must have the same count and the
  /// same ids in the same order, so "A","B" does not equal "B","A".
  /// </summary>
  public override bool Equal(IRowAttribute CompareInfo)
  {
    int i;
    TProcessRowAttribute CompareProcess;
    bool tempResult_11;
    // Code section
    tempResult_11 = false;
    if (CompareInfo.GetInstance() is TProcessRowAttribute)
    {
      CompareProcess = (TProcessRowAttribute) CompareInfo.GetInstance();
      if (Kind != TRowAttributeKind.rakUnknown)
      {
        tempResult_11 = FUseParentProcesses == CompareProcess.FUseParentProcesses;
        if (! tempResult_11 || FUseParentProcesses)
          return tempResult_11;
      }
      // Reset because the flag comparison above may have left true when both flags are false.
      tempResult_11 = false;
      if (FSelectedProcesses.Count == CompareProcess.FSelectedProcesses.Count)
      {
        i = 0;
        if (FSelectedProcesses.Count - 1 >= i)
        {
          int tempTo_5 = FSelectedProcesses.Count;
          do
          {
            if (FSelectedProcesses[i] != CompareProcess.FSelectedProcesses[i])
            {
              return tempResult_11;
            }
            i = i + 1;
          }
          while(i != tempTo_5);
        }
        tempResult_11 = true;
      }
    }
    return tempResult_11;
  }
  
  /// <summary>
  /// Writes either an "or" child with value '1' for parent processes, or an "ids" child holding one
  /// "id" child per selected process in list order.
  /// </summary>
  public override void WriteData(IXMLRowAttributeType XMLNode, [In] TDataRowManagerStates State)
  {
    int i;
    IXMLNode Ids;
    // Code section
    if (Kind != TRowAttributeKind.rakUnknown && FUseParentProcesses)
      XMLNode.AddChild("or", -1).SetNodeValue('1');
    else
    {
      Ids = XMLNode.AddChild("ids", -1);
      i = 0;
      if (FSelectedProcesses.Count - 1 >= i)
      {
        int tempTo_6 = FSelectedProcesses.Count;
        do
        {
          Ids.AddChild("id", -1).SetNodeValue(FSelectedProcesses[i]);
          i = i + 1;
        }
        while(i != tempTo_6);
      }
    }
  }
  
  public override TRowAttributeDataKind GetDataKind()
  {
    TRowAttributeDataKind tempResult_14;
    tempResult_14 =(TRowAttributeDataKind
     ) (((byte )TRowAttributeDataKind.radkString)|((byte )TRowAttributeDataKind.radkButton)); // dkString|dkMultitype: text and button (= radkButtonWithText)
    return tempResult_14;
  }
  
  public override void SetValue(string aLanguage, object aRow, [Variant] object Value)
  {
  }
  
  public override int GetColumnWidth()
  {
    return 50;
  }
  
  public override string GetColumnCaption(string aLanguage)
  {
    return Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(WorkpageRowAttributeStrings.Units.WorkpageRowAttributeStrings), "WorkpageRowAttributeStrings:ProcessColumnCaption");
  }
  
  /// <summary>
  /// FUseParentProcesses goes by ref so the dialog can change it; the flag is offered only when
  /// Kind is not rakUnknown, and the choices come from the metadata list.
  /// </summary>
  public override void ButtonClicked(object Row)
  {
    TSelectProcessesForm.ShowDlg(TSelectProcessesForm.g.aa, (Row as TCustomVisualRow).RowManager.Language, GetProcesses(), FSelectedProcesses, ! (Kind == TRowAttributeKind.rakUnknown), ref FUseParentProcesses);
  }
  
  /// <summary>
  /// Only the first menu slot (Counter 0) yields an action; before returning it, the row manager is
  /// stored on the same constructor instance that owns the action.
  /// </summary>
  public override TAction GetTemplateMenuAction(object aRowManager, int Counter)
  {
    TAction tempResult_18;
    if (Counter == 0)
    {
      tempResult_18 = TProcessRowAttributeConstructor.GetInstance(TProcessRowAttributeConstructor.k.ae).FEditProcessAction;
      TProcessRowAttributeConstructor.GetInstance(TProcessRowAttributeConstructor.k.ae).FTemplateRowManager = (TCustomTemplateDataRowManager) aRowManager;
    }
    else
      tempResult_18 = null;
    
    return tempResult_18;
  }
  
  public override IRowAttributeMetaData NewMetaData()
  {
    IRowAttributeMetaData tempResult_20; {
      tempResult_20 = new TProcessRowAttributeMetaData();
      return tempResult_20;
    }
  }
  
  /// <summary>
  /// Creates fresh metadata and fills it from the XML node, so the returned object already carries
  /// the process list GetProcesses will read.
  /// </summary>
  public override IRowAttributeMetaData ReadMetaData(IXMLAttributeMetaData aMetaData)
  {
    IRowAttributeMetaData tempResult_21; {
      tempResult_21 = new TProcessRowAttributeMetaData();
      ((TProcessRowAttributeMetaData) tempResult_21.GetInstance()).ReadData(aMetaData);
      return tempResult_21;
    }
  }
  
  /// <summary>
  /// Exact string comparison against each selected id; an empty selection always gives false.
  /// </summary>
  public bool ProcessSelected([In] string ProcessId)
  {
    int i;
    bool tempResult_23;
    // Code section
    tempResult_23 = false;
    i = 0;
    if (FSelectedProcesses.Count - 1 >= i)
    {
      int tempTo_8 = FSelectedProcesses.Count;
      do
      {
        if (FSelectedProcesses[i] == ProcessId)
        {
          tempResult_23 = true;
          break;
        }
        i = i + 1;
      }
      while(i != tempTo_8);
    }
    return tempResult_23;
  }
  
  /// <summary>
  /// True when any selected id is found in ProcessIds through its IndexOf, so matching follows that
  /// list's own comparison rules.
  /// </summary>
  public bool ProcessSelected([In] TStrings ProcessIds)
  {
    int i;
    bool tempResult_25;
    // Code section
    tempResult_25 = false;
    i = 0;
    if (FSelectedProcesses.Count - 1 >= i)
    {
      int tempTo_9 = FSelectedProcesses.Count;
      do
      {
        if (ProcessIds.IndexOf(FSelectedProcesses[i]) != -1)
        {
          tempResult_25 = true;
          break;
        }
        i = i + 1;
      }
      while(i != tempTo_9);
    }
    return tempResult_25;
  }
  
  /// <summary>
  /// Merges the selected ids into Strings, appending only ids not already present, so repeated
  /// calls over many attributes build a union without duplicates.
  /// </summary>
  public void AddSelectedProcesses(TStrings Strings)
  {
    int i;
    // Code section
    i = 0;
    if (FSelectedProcesses.Count - 1 >= i)
    {
      int tempTo_10 = FSelectedProcesses.Count;
      do
      {
        if (Strings.IndexOf(FSelectedProcesses[i]) == -1)
          Strings.Add(FSelectedProcesses[i]);
        
        i = i + 1;
      }
      while(i != tempTo_10);
    }
  }

  /// <summary>
  /// Walks every row in manager order and returns, as comma text, each post whose rows select
  /// ProcessId. PostId carries over from the last row with a non-empty work page post, so rows
  /// without one count for the post above them. After a post is added, PostIdChecked stays false
  /// until a row names another post not yet used. E.g. rows P1(X), plain row(X), P2(Y) with
  /// ProcessId X give "P1".
  /// </summary>
  public static string GetPosts(m Self, [In] TCustomVisualRowManager RowManager, [In] string ProcessId)
  {
    string PostId;
    TRow Row;
    TRowAttributeList RowAttributes;
    bool PostIdChecked;
    TStringList UsedPosts;
    string tempResult_26;
    PostId = "";
    UsedPosts = new TStringList();
    PostIdChecked = true;
    Row = RowManager.GetNextRow(null);
    if (Row != null)
    {
      do
      {
        if (Row is TCustomVisualRow)
        {
          RowAttributes = (Row as TCustomVisualRow).RowAttributes;
          if (RowAttributes != null && RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}") != null && ((TWorkPageRowAttribute) RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}").GetInstance()).PostId != "")
          {
            PostId = ((TWorkPageRowAttribute) RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}").GetInstance()).PostId;
            // A post already in UsedPosts is not checked again, even if it reappears further down.
            PostIdChecked = UsedPosts.IndexOf(PostId) == -1;
          }
          
          if (PostIdChecked && PostId != "")
          {
            if (RowAttributes != null && RowAttributes.ContainsId("{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}") != null && ((TProcessRowAttribute) RowAttributes.ContainsId("{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}").GetInstance()).ProcessSelected(ProcessId))
            {
              UsedPosts.Add(PostId);
              PostIdChecked = false;
            }
            else
            {
              // Falls back to the row's account intervals when the row-level attribute is missing
              // or does not select the process.
              if (Row is TCustomVisualDataRow && SearchIntervalForProcess(Self, (TDataRow) (Row as TCustomVisualDataRow).DataRow, ProcessId))
              {
                UsedPosts.Add(PostId);
                PostIdChecked = false;
              }
              
            }
          }
          
        }
        
        Row = RowManager.GetNextRow(Row);
      }
      while(Row != null);
    }
    // The result is read before the list is freed.
    tempResult_26 = UsedPosts.CommaText;
    UsedPosts.Free();
    return tempResult_26;
  }

  /// <summary>
  /// Starts from the first row the manager returns and collects from it and, recursively, from all
  /// its descendants.
  /// </summary>
  public static void GetAccountsFromProcesses(m Self, [In] TCustomDataRowManager RowManager, [In] TStrings Processes, TObjectList AccountProxys)
  {
    // Declaration section
    TGetAccountsFrame Frame;
    Frame.AccountProxys = AccountProxys;
    Frame.Processes = Processes;
    TRow Row;
    // Code section
    Row = RowManager.GetNextRow(null);
    if (Row != null)
      CollectAccounts(Self, ref Frame, Row, false);
    
  }

  /// <summary>
  /// ProcessUsed is inherited from the parent and recomputed only when this row has a process
  /// attribute with a non-empty selection. A row with an empty selection therefore follows its
  /// parent. When in use, all of the row's accounts are taken; otherwise only those of matching
  /// intervals are. E.g. parent selects X, child has no selection: with X requested, the child's
  /// accounts are all added.
  /// </summary>
  private static void CollectAccounts([In] m Self, [In] ref TGetAccountsFrame Frame, TRow Row, bool ProcessUsed)
  {
    int i;
      // Code section
      if (((TCustomDataRow) Row).RowAttributes.ContainsId("{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}") != null && ((TProcessRowAttribute) ((TCustomDataRow) Row).RowAttributes.ContainsId("{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}").GetInstance()).FSelectedProcesses.Count > 0)
        ProcessUsed = ((TProcessRowAttribute) ((TCustomDataRow) Row).RowAttributes.ContainsId("{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}").GetInstance()).ProcessSelected(Frame.Processes);
      
      if (ProcessUsed)
        ((TDataRow) Row).GetAccounts(Frame.AccountProxys);
      else
        GetAccountsFromProcessInterval(Self, (TDataRow) Row, Frame.Processes, Frame.AccountProxys);
      
      i = 0;
      if (Row.ChildCount - 1 >= i)
      {
        int tempTo_13 = Row.ChildCount;
        do
        {
          CollectAccounts(Self, ref Frame, Row[i], ProcessUsed);
          i = i + 1;
        }
        while(i != tempTo_13);
      }
  }

}

/// <summary>
/// Bundles the requested process ids and the output list so the recursion in CollectAccounts passes
/// them as a single ref argument.
/// </summary>
struct TGetAccountsFrame
  {
    public Borland.Vcl.TStrings Processes;
    public Borland.Vcl.TObjectList AccountProxys;
  }

}

namespace WorkpageRowAttributeStrings.Units
{
using System;
using Borland.Delphi;
/// <summary>
/// Resource key constants, each formed from the class name, a colon and the constant's own name.
/// </summary>
public sealed class WorkpageRowAttributeStrings {
  [TResourceKeyStringAttribute]
  public const string EditWorkpageActionCaption = "WorkpageRowAttributeStrings:EditWorkpageActionCaption";
  [TResourceKeyStringAttribute]
  public const string EditProcessActionCaption = "WorkpageRowAttributeStrings:EditProcessActionCaption";
  [TResourceKeyStringAttribute]
  public const string WorkPageColumnCaption = "WorkpageRowAttributeStrings:WorkPageColumnCaption";
  /// <summary>
  /// Key used by GetColumnCaption for the process column header.
  /// </summary>
  [TResourceKeyStringAttribute]
  public const string ProcessColumnCaption = "WorkpageRowAttributeStrings:ProcessColumnCaption";
}
}
