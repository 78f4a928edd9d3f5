/*
 * Creates the post-code row attributes for two ids and supplies an "Edit postkode" action that is
 * enabled only while the template row manager holds metadata under the first id. Running the
 * action shows a file-selection dialog. On confirmation it copies CopyToYear into a unit-level
 * field and walks every row, passing each attribute of either id the metadata's name list to check
 * against. The metadata class keeps that name list and two file names and saves and loads them as
 * XML child nodes. When it is loaded for a template row manager, it checks that each listed file
 * exists. Static helpers find the metadata in a row manager, creating and registering it if
 * absent, before reading or setting a file name.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountRowManagerTypes;
using AccountRowManagerXml;
using CustomDataRows;
using CustomTemplateRows;
using RowAttributeFactoryUnit;
using RowAttributeUnit;
using RowUnit;
using SelectPostKodeFilesFormUnit;

namespace PostKodeRowAttributeUnit
{
  partial class TPostKodeRowAttributeConstructor : IRowAttributeConstructor, IDisposable
  {
    internal static TPostKodeRowAttributeConstructor FInstance;
    internal TAction FEditPostKodeAction;
    
    internal TCustomTemplateDataRowManager FTemplateRowManager;
    
    internal void EditPostKodeExecute(object Sender)
    {
      // The indexer result is used without a null check; EditPostKodeUpdate keeps the action
      // disabled when this lookup yields null.
      var MetaData = FTemplateRowManager.RowAttributesMetaData["{C760D13F-783B-4AAE-84F9-DFE3ACF63F8A}"];
      // The dialog receives both the metadata's name list and the metadata itself, and the row
      // walk below runs only when it returns true.
      if (TSelectPostKodeFilesForm.ShowDlg(TSelectPostKodeFilesForm.g.u, ((TPostKodeRowAttributeMetaData)MetaData.GetInstance()).FStructuredInfoNames, (TPostKodeRowAttributeMetaData)MetaData.GetInstance()))
      {
        PostKodeRowAttributeUnit.Units.PostKodeRowAttributeUnit.CopyToYear = ((TPostKodeRowAttributeMetaData)MetaData.GetInstance()).CopyToYear;

        // GetNextRow(null) yields the first row and GetNextRow(Row) the one after it; null ends
        // the walk.
        TRow Row = FTemplateRowManager.GetNextRow(null);
        // For every row, the attributes under both ids go through ValidateFileNames with the
        // shared name list as Data.
        while (Row != null)
        {
          ((TCustomDataRow)Row).IterateAttributes("{C760D13F-783B-4AAE-84F9-DFE3ACF63F8A}", ValidateFileNames, ((TPostKodeRowAttributeMetaData)MetaData.GetInstance()).FStructuredInfoNames);
          ((TCustomDataRow)Row).IterateAttributes("{181FB356-71B6-44C0-8BAF-5A257668C3F4}", ValidateFileNames, ((TPostKodeRowAttributeMetaData)MetaData.GetInstance()).FStructuredInfoNames);
          Row = FTemplateRowManager.GetNextRow(Row);
        } // while
      }
    } // EditPostKodeExecute
    
    internal void EditPostKodeUpdate(object Sender)
    {
      TAction Obj = FEditPostKodeAction;
      bool MetaDataNotNil;
      // The null test on FTemplateRowManager short-circuits, so the indexer is never reached on a
      // null manager.
      if (FTemplateRowManager == null || FTemplateRowManager.RowAttributesMetaData["{C760D13F-783B-4AAE-84F9-DFE3ACF63F8A}"] == null)
        MetaDataNotNil = false;
      else
        MetaDataNotNil = true;
      Obj.Enabled = MetaDataNotNil;
    } // EditPostKodeUpdate
    
    /// <summary>
    /// Callback for IterateAttributes: Data must be the TStringList passed by EditPostKodeExecute,
    /// and the result is always true.
    /// </summary>
    internal bool ValidateFileNames(object aOwner, IRowAttribute Attr, object Data)
    {
      bool Result = true;
      ((TPostKodeRowAttribute)Attr.GetInstance()).ValidatePostKodes((TStringList)Data);
      return Result;
    } // ValidateFileNames /* bool */
    
    public TPostKodeRowAttributeConstructor()
    {
      FEditPostKodeAction = new TAction(null);
      FEditPostKodeAction.Caption = "Edit postkode";
      FEditPostKodeAction.OnExecute = EditPostKodeExecute;
      FEditPostKodeAction.OnUpdate = EditPostKodeUpdate;
      // FInstance holds the most recently constructed object and is what GetInstance returns.
      FInstance = this;
    } // Create /* constructor */
    protected internal bool Disposed_;
    
    public virtual void Dispose()
    {
      // Disposed_ makes a second Dispose call a no-op, so the action is not freed twice.
      if (!Disposed_)
      {
        FEditPostKodeAction.Free();
        FInstance = null;
        Disposed_ = true;
      }
    } // Destroy
    
    public static TPostKodeRowAttributeConstructor GetInstance(b Self)
    {
      { return FInstance; }
    } // GetInstance
    
    /// <summary>
    /// The first id maps to pkk1 and the second to pkk2, both with true; any other id returns null.
    /// </summary>
    public IRowAttribute CreateRowAttribute(string aId, TRowAttributeKind aKind)
    {
      IRowAttribute Result;
      if (aId == "{C760D13F-783B-4AAE-84F9-DFE3ACF63F8A}")
      {
        Result = new TPostKodeRowAttribute(aKind, TPostKodeKind.pkk1, true);
      }
      else
      {
        if (aId == "{181FB356-71B6-44C0-8BAF-5A257668C3F4}")
        {
          Result = new TPostKodeRowAttribute(aKind, TPostKodeKind.pkk2, true);
        }
        else
        {
          Result = null;
        }
      }
      return Result;
    } // CreateRowAttribute /* IRowAttribute */
  } // TPostKodeRowAttributeConstructor
  
  
  [TUnitName("PostKodeRowAttributeUnit")]
  public partial class TPostKodeRowAttributeMetaData : TCustomRowAttributeMetaData, IDisposable
  {
    internal TStringList FStructuredInfoNames;
    internal string FPostKode1FileName;
    internal string FPostKode2FileName;
    internal string FCopyToYear;
    
    /// <summary>
    /// Walks the list from the end so that Delete(IX) only shifts entries already visited. For
    /// example, with Count 3 the loop visits 2, 1, 0, and deleting index 1 leaves index 0 in place.
    /// </summary>
    internal void ValidateStructuredInfoNames()
    {
      int LastIX = FStructuredInfoNames.Count - 1;
      // An empty list skips the loop, which would otherwise run once with IX at -1.
      if (LastIX >= 0)
      {
        int IX = LastIX;
        do
        {
          var Filename = FStructuredInfoNames.get_Strings(IX);
          if (SysUtils.FileExists(Filename) == false)
          {
            // Filename is passed by ref and holds the replacement path on vpkffrNewPath. A keep
            // result matches no case, so the entry stays unchanged.
            var Result = ValidatePostKodeFileFormUnit.TValidatePostKodeFileForm.ShowDlg (ValidatePostKodeFileFormUnit.TValidatePostKodeFileForm.a.o, ref Filename);
            switch (Result)
            {
              case ValidatePostKodeFileFormUnit.TValidatePostKodeFileFormResults.vpkffrNewPath:
                FStructuredInfoNames.set_Strings(IX, Filename);
                break;
              case ValidatePostKodeFileFormUnit.TValidatePostKodeFileFormResults.vpkffrRemoveReference:
                FStructuredInfoNames.Delete(IX);
                break;
            }; /* switch */
          } /* if */
          --IX;
        } while(IX != -1);
      } /* for */
    } // ValidateStructuredInfoNames
    
    /// <summary>
    /// Stores the name lowercased, so "C:\Data\PK.TXT" reads back as "c:\data\pk.txt".
    /// </summary>
    internal void SetPostKode1FileName(string Value)
    {
      FPostKode1FileName = SysUtils.AnsiLowerCase(Value);
    } // SetPostKode1FileName
    
    internal void SetPostKode2FileName(string Value)
    {
      FPostKode2FileName = SysUtils.AnsiLowerCase(Value);
    } // SetPostKode2FileName
    public TPostKodeRowAttributeMetaData() : base("{C760D13F-783B-4AAE-84F9-DFE3ACF63F8A}")
    {
      FStructuredInfoNames = new TStringList();
    } // Create /* constructor */
    protected internal bool Disposed_;
    
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        FStructuredInfoNames.Free();
        Disposed_ = true;
      }
    } // Destroy
    
    /// <summary>
    /// Writes an infonames element with one name child per list entry in order, followed by
    /// postkode1 and postkode2, which ReadMetaData reads back by the same node names.
    /// </summary>
    public override void WriteData(IXMLAttributeMetaData XMLAttributeMetaData)
    {
      int IX;
      
      base.WriteData(XMLAttributeMetaData);

  /* InfoNames }*/
      IXMLNode AttributeElement = XMLAttributeMetaData.AddChild("infonames", -1);

      for (IX = 0; IX <= FStructuredInfoNames.Count - 1; ++IX)
        AttributeElement.AddChild("name", -1).SetNodeValue(FStructuredInfoNames.get_Strings(IX));

  /*{PostKode1FileName}*/
      AttributeElement = XMLAttributeMetaData.AddChild("postkode1", -1);
      AttributeElement.SetNodeValue(FPostKode1FileName);

  /*{PostKode2FileName}*/
      AttributeElement = XMLAttributeMetaData.AddChild("postkode2", -1);
      AttributeElement.SetNodeValue(FPostKode2FileName);
    } // WriteData
    
    /// <summary>
    /// The list is cleared first so that reading again replaces the entries instead of appending to
    /// them. Both file names are assigned to the fields directly, bypassing the lowercasing
    /// setters.
    /// </summary>
    public void ReadMetaData(IXMLAttributeMetaData aMetaData, TCustomDataRowManager RowManager)
    {
      int IX;
      base.ReadData(aMetaData);

  /*{InfoNames}*/
      FStructuredInfoNames.Clear();
      IXMLNode AttributeElement = aMetaData.GetChildNodes().GetNode("infonames");

      for (IX = 0; IX <= AttributeElement.GetChildNodes().GetCount() - 1;
      ++IX)
        FStructuredInfoNames.Add(Convert.ToString(AttributeElement.GetChildNodes().GetNode(
          IX).GetNodeValue()));
      // After a local run the StructuredInfoNames may be invalid so we need to test them
      if (RowManager is CustomTemplateRows.TCustomTemplateDataRowManager)
      {
        // Each listed file that does not exist opens a modal dialog, so loading can block for user
        // input once per missing entry.
        ValidateStructuredInfoNames();
      }

  /*{PostKode1FileName}*/
      FPostKode1FileName = aMetaData.GetChildNodes().GetNode("postkode1").GetText();

  /*{PostKode2FileName}*/
      FPostKode2FileName = aMetaData.GetChildNodes().GetNode("postkode2").GetText();
    } // ReadMetaData
    
    /// <summary>
    /// Registering newly created metadata with the row manager lets later lookups by the same id
    /// find this instance. The property setter then stores the name lowercased.
    /// </summary>
    public static void SetPostKode1File(c Self, TCustomDataRowManager RowManager, string FileName)
    {
      IRowAttributeMetaData MetaData = RowManager.RowAttributesMetaData["{C760D13F-783B-4AAE-84F9-DFE3ACF63F8A}"];
      if (MetaData == null)
      {
        MetaData = new TPostKodeRowAttributeMetaData();
        RowManager.RowAttributesMetaData.AddMetaData(MetaData);
      }
      ((TPostKodeRowAttributeMetaData)MetaData.GetInstance()).PostKode1FileName = FileName;
    } // SetPostKode1File
    
    /// <summary>
    /// Same as SetPostKode1File, but for the second file name.
    /// </summary>
    public static void SetPostKode2File(c Self, TCustomDataRowManager RowManager, string FileName)
    {
      IRowAttributeMetaData MetaData = RowManager.RowAttributesMetaData["{C760D13F-783B-4AAE-84F9-DFE3ACF63F8A}"];
      if (MetaData == null)
      {
        MetaData = new TPostKodeRowAttributeMetaData();
        RowManager.RowAttributesMetaData.AddMetaData(MetaData);
      }
      ((TPostKodeRowAttributeMetaData)MetaData.GetInstance()).PostKode2FileName = FileName;
    } // SetPostKode2File
    
    /// <summary>
    /// Reading also creates and registers the metadata when absent, so calling this method changes
    /// the row manager.
    /// </summary>
    public static string GetPostKode1File(c Self, TCustomDataRowManager RowManager)
    {
      string Result;
      IRowAttributeMetaData MetaData = RowManager.RowAttributesMetaData["{C760D13F-783B-4AAE-84F9-DFE3ACF63F8A}"];
      if (MetaData == null)
      {
        MetaData = new TPostKodeRowAttributeMetaData();
        RowManager.RowAttributesMetaData.AddMetaData(MetaData);
      }
      Result = ((TPostKodeRowAttributeMetaData)MetaData.GetInstance()).PostKode1FileName;
      return Result;
    } // GetPostKode1File
    
    [Browsable(false)]
    public string PostKode1FileName
    {
      get
      {
        return FPostKode1FileName;
      }
      set
      {
        SetPostKode1FileName(value);
      }
    }
    
    [Browsable(false)]
    public string PostKode2FileName
    {
      get
      {
        return FPostKode2FileName;
      }
      set
      {
        SetPostKode2FileName(value);
      }
    }
    
    [Browsable(false)]
    public string CopyToYear
    {
      get
      {
        return FCopyToYear;
      }
      set
      {
        FCopyToYear = value;
      }
    }
  } // TPostKodeRowAttributeMetaData
} // PostKodeRowAttributeUnit
