using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Menus;
using Borland.Vcl.TabNotBk;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.ImgList;
using Borland.Vcl.CheckLst;
using Borland.Vcl.ToolWin;
using Borland.Vcl.Mask;
using Borland.Vcl.Dialogs;
using Borland.VclRtl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Comctrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Db;
using Borland.Vcl.ActnList;
using Borland.Vcl.DbCtrls;
using Borland.Vcl.Grids;

using RowAttributeUnit;
using AccountRowManagerTypes;
using AccountRowManagerXml;
using CustomVisualRows;
using CustomTemplateRows;
using AccountRows;
using CustomDataRows;
using RowUnit;
using EditWorkPagesFormUnit;
using ProcessRowAttributeUnit;


using Borland.Vcl;
using SysUtils = Borland.Vcl.Units.SysUtils;



namespace WorkPageRowAttributeUnit
{
  namespace Units
  {
#if ROW_UNIT_REPEAT // repeat: the fuller WorkPageRowAttributeUnit is built from another file
    public class WorkPageRowAttributeUnit {}
#endif
  }

  [TUnitNameAttribute("WorkPageRowAttributeUnit")]
  public partial class TWorkPageRowAttribute : TCustomRowAttribute
  {
    
    internal string FPostId;
    
    /// <summary>
    /// Resolves the stored post id against the workpage list held in the metadata. Returns null
    /// when the id is empty, when there is no metadata, or when no workpage has a matching PostId;
    /// the first match wins if ids repeat.
    /// </summary>
    internal TWorkPage GetWorkPage()
    {
      TWorkPage Result = default(TWorkPage);
      if (FPostId != "")
      {
        TObjectList WorkPagesList = default(TObjectList);
        WorkPagesList = GetWorkPages();
        if (WorkPagesList != null)
        {
          int i = default(int);
          for (i = 0; i <= WorkPagesList.Count - 1; i ++)
          {
            // Result is reused as the loop variable, so it has to be reset to null after the loop
            // or a non-matching last entry would be returned.
            Result = ((TWorkPage) ((TList) WorkPagesList)[i]);
            if (Result.PostId == FPostId)
            {
              return Result;
            }
          }
        }
      }
      Result = null;
      return Result;
    }
    
    /// <summary>
    /// The workpage list belongs to the shared metadata, not to this attribute; callers must handle
    /// null when no metadata has been attached.
    /// </summary>
    internal TObjectList GetWorkPages()
    {
      TObjectList Result = default(TObjectList);
      TWorkPageRowAttributeMetaData metaData = default(TWorkPageRowAttributeMetaData);
      metaData = ((TWorkPageRowAttributeMetaData) GetMetaData());
      if (metaData != null)
      {
        Result = metaData.FWorkPages;
      }
      else
      {
        Result = null;
      }
      return Result;
    }
    
    /// <summary>
    /// Gathers selected processes from each account interval of the row that carries a process
    /// attribute. Used when the visual row itself has no process attribute.
    /// </summary>
    [TMethodAttribute(TMethodImplementationFlags.InlineAsStatic)]
    internal static void AddProcessesFromInterval(MetaClass Self, [InAttribute] TDataRow Row, [InAttribute] TStrings Strings)
    {
      int Cnt = default(int);
      int i = default(int);
      int stop = default(int);
      IRowAttribute RowAttr = default(IRowAttribute);
      Cnt = Row.AccountIntervals.Count;
      for (i = 0; i <= Cnt - 1; i ++)
      {
        RowAttr = Row.AccountIntervals[i].RowAttributes.ContainsId("{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}");
        if (RowAttr != null)
        {
          ((TProcessRowAttribute) RowAttr.GetInstance()).AddSelectedProcesses(Strings);
        }
      }
    }
    
    public TWorkPageRowAttribute(TRowAttributeKind aKind, string aPostId = "") : 
    base(aKind)
    {
      FPostId = aPostId;
    }
    
    public override string GetId()
    {
      return "{2E18B8B9-020A-41D6-9B21-E5068E55B934}";
    }
    
    public override string GetDescription()
    {
      return "Workpage in audit program.";
    }
    
    /// <summary>
    /// An empty post id maps to "$" so rows without a workpage still produce a non-empty key that
    /// compares equal among themselves.
    /// </summary>
    public override string GetEqualString()
    {
      string Result = default(string);
      Result = PostId;
      if (Result == "")
      {
        Result = "$";
      }
      return Result;
    }
    
    public override TRowAttributeOptions GetOptions()
    {
      TRowAttributeOptions Result = default(TRowAttributeOptions);
      Result = TRowAttributeOptions.raoRow | TRowAttributeOptions.raoShowInColumns; // raRemovable | raVisibleOnPageView: the declared row and column options
      return Result;
    }
    
    public override IRowAttribute CreateCopy()
    {
      return new TWorkPageRowAttribute(Kind, FPostId);
    }
    
    /// <summary>
    /// Equality rests only on the post id; Kind is not compared.
    /// </summary>
    public override bool Equal(IRowAttribute CompareInfo)
    {
      bool Result = default(bool);
      object obj = default(object);
      obj = CompareInfo.GetInstance();
      if (!(obj is TWorkPageRowAttribute) || (obj as TWorkPageRowAttribute).FPostId != FPostId)
      {
        Result = false;
      }
      else
      {
        Result = true;
      }
      return Result;
    }
    
    public override void GetDifferenceAsText(TStringList Difference, [InAttribute] IRowAttribute DiffAttr)
    {
      TWorkPageRowAttribute localDiffAttr = default(TWorkPageRowAttribute);
      // The header line is added even when the post ids match, so the caller always gets at least
      // one line.
      Difference.Add(SysUtils.Format("Difference for \"%s\"", new object [] {GetDescription()}));
      localDiffAttr = ((TWorkPageRowAttribute) DiffAttr.GetInstance());
      if (FPostId != localDiffAttr.FPostId)
      {
        // The text reads from DiffAttr's value to this one's, so this attribute is treated as the
        // newer state.
        Difference.Add(SysUtils.Format("Postid. From \"%s\" to \"%s\"", new object [] {localDiffAttr.PostId, PostId}));
      }
    }
    
    /// <summary>
    /// Two input forms are accepted. "list-index" is a position in the metadata's workpage list and
    /// is turned into that page's post id; otherwise "post-id" is read directly. WriteData always
    /// writes "post-id", so a saved file drops the index form.
    /// </summary>
    public override void ReadData(IXMLRowAttributeType XMLNode)
    {
      int ind = 0;
      TObjectList WorkPagesList = default(TObjectList);
      if (XMLNode.GetChildNodes().FindNode("list-index") != null)
      {
        // A non-numeric index becomes -1 and fails the range check, leaving FPostId as it was.
        // WorkPagesList is dereferenced without a null check, so this branch needs metadata to be
        // present.
        ind = SysUtils.StrToIntDef(XMLNode.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("list-index")).GetText(), -1);
        WorkPagesList = GetWorkPages();
        if (ind >= 0 && ind < WorkPagesList.Count)
        {
          FPostId = ((TWorkPage) ((TList) WorkPagesList)[ind]).PostId;
        }
      }
      else
      {
        FPostId = XMLNode.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("post-id")).GetText();
      }
    }
    
    public override void WriteData(IXMLRowAttributeType XMLNode, [InAttribute] TDataRowManagerStates State)
    {
      XMLNode.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("post-id")).SetText(FPostId);
    }
    
    public override TRowAttributeDataKind GetDataKind()
    {
      TRowAttributeDataKind Result = default(TRowAttributeDataKind);
      Result = TRowAttributeDataKind.radkString; // rakGetValue: the declared text kind (GetValue shows the work page)
      return Result;
    }
    
    /// <summary>
    /// Shows the caption of the resolved workpage in the requested language, or an empty string
    /// when the post id does not match any workpage.
    /// </summary>
    public override object GetValue(string aLanguage, object aRow)
    {
      object Result = default(object);
      TWorkPage localWorkPage = default(TWorkPage);
      localWorkPage = GetWorkPage();
      if (localWorkPage != null)
      {
        Result = localWorkPage.GetVisualPostCaption(aLanguage);
      }
      else
      {
        Result = "";
      }
      return Result;
    }
    
    public override TStrings GetListValues(string aLanguage)
    {
      TStrings Result = default(TStrings);
      TWorkPageRowAttributeMetaData metaData = default(TWorkPageRowAttributeMetaData);
      metaData = ((TWorkPageRowAttributeMetaData) GetMetaData());
      if (metaData != null)
      {
        Result = metaData.GetPostCaptionsList(aLanguage);
      }
      else
      {
        Result = null;
      }
      return Result;
    }
    
    public override int GetColumnWidth()
    {
      return 50;
    }
    
    public override string GetColumnCaption(string aLanguage)
    {
      return WorkpageRowAttributeStrings.Units.WorkpageRowAttributeStrings.WorkPageColumnCaption;
    }
    
    /// <summary>
    /// Only the first template menu slot gets an action. The shared constructor is also pointed at
    /// this row manager so that the action works on the manager whose menu was built last.
    /// </summary>
    public override TAction GetTemplateMenuAction(object aRowManager, int Counter)
    {
      TAction Result = default(TAction);
      if (Counter == 0)
      {
        Result = TWorkPageRowAttributeConstructor.GetInstance(TWorkPageRowAttributeConstructor.MetaClass.Instance).FEditWorkPageAction;
        TWorkPageRowAttributeConstructor.GetInstance(TWorkPageRowAttributeConstructor.MetaClass.Instance).FTemplateRowManager = ((TCustomTemplateDataRowManager) aRowManager);
      }
      else
      {
        Result = null;
      }
      return Result;
    }
    
    public override IRowAttributeMetaData NewMetaData()
    {
      return new TWorkPageRowAttributeMetaData();
    }
    
    public override IRowAttributeMetaData ReadMetaData(IXMLAttributeMetaData aMetaData)
    {
      IRowAttributeMetaData Result = default(IRowAttributeMetaData);
      Result = new TWorkPageRowAttributeMetaData();
      ((TWorkPageRowAttributeMetaData) Result.GetInstance()).ReadData(aMetaData);
      return Result;
    }
    
    /// <summary>
    /// Reads the caption from the workpage metadata of the given manager. With IncludePostName the
    /// visual post is put in front, e.g. "4.1" + " " + "Cash" gives "4.1 Cash". Trim drops the
    /// stray space when either part is empty.
    /// </summary>
    [TMethodAttribute(TMethodImplementationFlags.InlineAsStatic)]
    public static string GetPostCaption(MetaClass Self, [InAttribute] TCustomDataRowManager RowManager, [InAttribute] string Post, [InAttribute] string Language, bool IncludePostName)
    {
      string Result = default(string);
      TWorkPageRowAttributeMetaData attrMetaData = default(TWorkPageRowAttributeMetaData);
      IRowAttributeMetaData rowAttrMetaData = default(IRowAttributeMetaData);
      rowAttrMetaData = RowManager.RowAttributesMetaData["{2E18B8B9-020A-41D6-9B21-E5068E55B934}"];
      if (rowAttrMetaData != null)
      {
        attrMetaData = ((TWorkPageRowAttributeMetaData) rowAttrMetaData.GetInstance());
        Result = attrMetaData.GetPostCaption(Language, Post);
        if (IncludePostName)
        {
          Result = attrMetaData.GetPostVisualPost(Language, Post) + " " + Result;
        }
        Result = SysUtils.Trim(Result);
      }
      else
      {
        Result = "";
      }
      return Result;
    }
    
    /// <summary>
    /// Does nothing when the manager has no workpage metadata.
    /// </summary>
    [TMethodAttribute(TMethodImplementationFlags.InlineAsStatic)]
    public static void SetPostCaption(MetaClass Self, [InAttribute] TCustomDataRowManager RowManager, [InAttribute] string Post, [InAttribute] string Language, string NewValue)
    {
      IRowAttributeMetaData rowAttrMetaData = default(IRowAttributeMetaData);
      rowAttrMetaData = RowManager.RowAttributesMetaData["{2E18B8B9-020A-41D6-9B21-E5068E55B934}"];
      if (rowAttrMetaData != null)
      {
        ((TWorkPageRowAttributeMetaData) rowAttrMetaData.GetInstance()).SetPostCaption(Language, Post, NewValue);
      }
    }
    
    [TMethodAttribute(TMethodImplementationFlags.InlineAsStatic)]
    public static string GetPostVisualPost(MetaClass Self, [InAttribute] TCustomDataRowManager RowManager, [InAttribute] string Language, [InAttribute] string Post)
    {
      string Result = default(string);
      IRowAttributeMetaData rowAttrMetaData = default(IRowAttributeMetaData);
      rowAttrMetaData = RowManager.RowAttributesMetaData["{2E18B8B9-020A-41D6-9B21-E5068E55B934}"];
      if (rowAttrMetaData != null)
      {
        Result = ((TWorkPageRowAttributeMetaData) rowAttrMetaData.GetInstance()).GetPostVisualPost(Language, Post);
      }
      else
      {
        Result = "";
      }
      return Result;
    }
    
    [TMethodAttribute(TMethodImplementationFlags.InlineAsStatic)]
    public static void SetPostVisualPost(MetaClass Self, [InAttribute] TCustomDataRowManager RowManager, [InAttribute] string Language, [InAttribute] string Post, [InAttribute] string newPost)
    {
      IRowAttributeMetaData rowAttrMetaData = default(IRowAttributeMetaData);
      rowAttrMetaData = RowManager.RowAttributesMetaData["{2E18B8B9-020A-41D6-9B21-E5068E55B934}"];
      if (rowAttrMetaData != null)
      {
        ((TWorkPageRowAttributeMetaData) rowAttrMetaData.GetInstance()).SetPostVisualPost(Language, Post, newPost);
      }
    }
    
    /// <summary>
    /// Walks the rows in manager order. A workpage attribute with a non-empty post id starts a
    /// section, and later rows without one stay in that section until the next such attribute.
    /// Processes are collected from every row in the section whose post id equals Post.
    /// </summary>
    [TMethodAttribute(TMethodImplementationFlags.InlineAsStatic)]
    public static void GetProcesses(MetaClass Self, [InAttribute] TCustomVisualRowManager RowManager, [InAttribute] string Post, TStringList Processes)
    {
      TRow Row = default(TRow);
      TRowAttributeList Attributes = default(TRowAttributeList);
      IRowAttribute RowAttr = default(IRowAttribute);
      // Starts empty, so rows before the first workpage attribute match only when Post is empty.
      string WorkPagePostId = "";
      Row = RowManager.GetNextRow(null);
      if (Row != null)
      {
        do {
          if ((Row) is TCustomVisualRow)
          {
            Attributes = ((TCustomVisualRow) Row).RowAttributes;
            if (Attributes != null)
            {
              RowAttr = Attributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
            }
            else
            {
              RowAttr = null;
            }
            if (RowAttr != null && ((TWorkPageRowAttribute) RowAttr.GetInstance()).PostId != "")
            {
              WorkPagePostId = ((TWorkPageRowAttribute) RowAttr.GetInstance()).PostId;
            }
            // This test also runs for the row that carries the workpage attribute, so that row's
            // own processes are included.
            if (WorkPagePostId == Post)
            {
              if (Attributes != null)
              {
                RowAttr = Attributes.ContainsId("{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}");
              }
              else
              {
                RowAttr = null;
              }
              // A process attribute on the visual row takes precedence; the row's account
              // intervals are only searched when the row has none.
              if (RowAttr != null)
              {
                ((TProcessRowAttribute) RowAttr.GetInstance()).AddSelectedProcesses(Processes);
              }
              else if ((Row) is TCustomVisualDataRow)
              {
                AddProcessesFromInterval(Self, ((AccountRows.TDataRow) ((TCustomVisualDataRow) Row).DataRow), Processes);
              }
            }
          }
          Row = RowManager.GetNextRow(Row);
        } while (!(Row == null));
      }
    }
    
    [Browsable(false)]
    public string PostId
    {
      get
      {
        return FPostId;
      }
    }
  }
}
