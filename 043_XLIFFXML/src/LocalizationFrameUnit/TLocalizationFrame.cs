/*
 * Presents a TLocalizationPropertyList as an editable grid and runs bulk translation commands on
 * it. Init stores the list and calls BuildModel. BuildModel makes the address, source, target and
 * status columns read and write each row's property through the event handlers, while the selected
 * column holds plain checkbox values. Grid row i+1 (MvEndless.Row) maps to FList[i], and
 * RemoveProperty deletes from both to keep that pairing. Bulk commands commit the open edit, act
 * on GetSelectedProperties and set ModelManager.Changed. The menu handlers save the grid to a .tpf
 * file and merge one back by address.
 */
namespace LocalizationFrameUnit
{
  using System;
  using System.ComponentModel;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  [TUnitName("LocalizationFrameUnit")]
  public class TLocalizationFrame : Borland.Vcl.TFrame
  {
    public MvEndlessControlUnit.TMvEndless MvEndless;
    public MvViewUnit.TView View;
    /// <summary>
    /// Holds the model tree built by BuildModel; its Changed flag is what AnythingChanged reports.
    /// </summary>
    public MvModelUnit.TModelManager ModelManager;

    public MvModelViewControlsUnit.TStrMvEdit AddressStrMvEdit;

    public MvModelViewControlsUnit.TStrMvEdit SourceStrMvEdit;

    public MvModelViewControlsUnit.TStrMvEdit TargetStrMvEdit;

    public MvModelViewControlsUnit.TStrMvComboBox StatusStrMvComboBox;

    public MvModelViewControlsUnit.TMvCheckBox SelectionMvCheckBox;
    public Borland.Vcl.TPopupMenu PopupMenu1;

    public Borland.Vcl.TMenuItem Savetranslationdata1;

    public Borland.Vcl.TMenuItem Opentranslationdata1;
    /// <summary>
    /// Set by Init and null until then; each method that indexes it checks for null first.
    /// </summary>
    internal LocalizationPropertyUnit.TLocalizationPropertyList FList;

    /// <summary>
    /// Exports the grid to a .tpf file. The live model is duplicated, then each cell in the copy
    /// gets VirtualData cleared and the live value copied in, so the saved model holds plain values
    /// rather than references to in-memory properties.
    /// </summary>
    public void Savetranslationdata1Click(System.Object Sender)
    {
      TSaveDialog SaveTemplate = new TSaveDialog(null);
      {
        try
        {
          SaveTemplate.Title = "Save translation information";
          SaveTemplate.InitialDir = Borland.Vcl.Units.SysUtils.GetCurrentDir();
          SaveTemplate.Filter = "Translation property file|*.tpf|Translation property file|*.tpf";
          SaveTemplate.DefaultExt = "tpf";
          SaveTemplate.FilterIndex = 1;
          if (SaveTemplate.Execute())
          {
            MvModelUnit.TModelManager tempManager = new MvModelUnit.TModelManager(null);
            {
              tempManager.Model = MvModelUnit.TModelManager.DuplicateByStreaming(MvModelUnit.TModelManager.__n00ca5fbdb601a7949bc39aac.__nb235c1e93c71e7796b98d39c, ModelManager.Model, "");

              MvModelUnit.TGridMd ModelGrid = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/base/grid");

              MvModelUnit.TGridMd tempGrid = (MvModelUnit.TGridMd)tempManager.GetModelWithAddress("/base/grid");

              // The row count comes from the live grid; the copy was just duplicated from it, so
              // it has the same rows.
              int LastRow = ModelGrid.RowCount() - 1;


              for (int i = 0; i <= LastRow; i++)
              {
                ((MvModelUnit.TFldMd)tempGrid.GetCell("selected", i)).VirtualData = null;
                ((MvModelUnit.TBoolMd)tempGrid.GetCell("selected", i)).Value = ((MvModelUnit.TBoolMd)ModelGrid.GetCell("selected", i)).Value;

                ((MvModelUnit.TFldMd)tempGrid.GetCell("address", i)).VirtualData = null;
                ((MvModelUnit.TStrMd)tempGrid.GetCell("address", i)).Value = ((MvModelUnit.TStrMd)ModelGrid.GetCell("address", i)).Value;

                ((MvModelUnit.TFldMd)tempGrid.GetCell("source", i)).VirtualData = null;
                ((MvModelUnit.TStrMd)tempGrid.GetCell("source", i)).Value = ((MvModelUnit.TStrMd)ModelGrid.GetCell("source", i)).Value;

                ((MvModelUnit.TFldMd)tempGrid.GetCell("target", i)).VirtualData = null;
                ((MvModelUnit.TStrMd)tempGrid.GetCell("target", i)).Value = ((MvModelUnit.TStrMd)ModelGrid.GetCell("target", i)).Value;

                ((MvModelUnit.TFldMd)tempGrid.GetCell("status", i)).VirtualData = null;
                ((MvModelUnit.TStrMd)tempGrid.GetCell("status", i)).Value = ((MvModelUnit.TStrMd)ModelGrid.GetCell("status", i)).Value;
              }

              tempManager.SaveToFile("1.0", SaveTemplate.FileName, null);
            }
          }
        }
        finally
        {
          SaveTemplate.Free();
        }
      }
    }

    /// <summary>
    /// Imports a .tpf file into a temporary model manager and merges each of its rows into the live
    /// grid by address. Only target and status are taken from the file.
    /// </summary>
    public void Opentranslationdata1Click(System.Object Sender)
    {
      TOpenDialog OpenDialog1 = new TOpenDialog(null);

      {
        OpenDialog1.Title = "Load translation information";
        OpenDialog1.InitialDir = Borland.Vcl.Units.SysUtils.GetCurrentDir();
        OpenDialog1.Filter = "Translation property file|*.tpf|Translation property file|*.tpf";
        OpenDialog1.DefaultExt = "tpf";
        OpenDialog1.FilterIndex = 1;
        if (OpenDialog1.Execute())
        {
          MvModelUnit.TModelManager aManager = new MvModelUnit.TModelManager(null);

          try
          {
            // Mode 0 opens the file for reading. The stream is freed once loaded.
            TFileStream FStream = new TFileStream(OpenDialog1.FileName, 0);
            try
            {
              aManager.LoadFromStream("", FStream);
            }
            finally
            {
              FStream.Free();
            }

            MvModelUnit.TGridMd Grid = (MvModelUnit.TGridMd)aManager.GetModelWithAddress("/base/grid");

            int LastRow = Grid.RowCount() - 1;


            for (int i = 0; i <= LastRow; i++)
            {
              InsertTranslationData(this, ((MvModelUnit.TStrMd)Grid.GetCell("address", i)).Value, ((MvModelUnit.TStrMd)Grid.GetCell("target", i)).Value, ((MvModelUnit.TStrMd)Grid.GetCell("status", i)).Value);
            }
          }
          finally
          {
            // The temporary manager is freed even if loading fails; the live model is changed only
            // through InsertTranslationData.
            aManager.Free();
          }
        }
      }
      OpenDialog1.Free();
    }

    /// <summary>
    /// Virtual getter for the address column; VirtualData is the TLocalizationProperty assigned to
    /// the cell in BuildModel.
    /// </summary>
    internal string GetAddressEvent(MvModelUnit.TStrMd Md)
    {
      return ((LocalizationPropertyUnit.TLocalizationProperty)Md.VirtualData).Address;
    }

    internal string GetSourceEvent(MvModelUnit.TStrMd Md)
    {
      return ((LocalizationPropertyUnit.TLocalizationProperty)Md.VirtualData).Source;
    }

    internal string GetTargetEvent(MvModelUnit.TStrMd Md)
    {
      return ((LocalizationPropertyUnit.TLocalizationProperty)Md.VirtualData).Target;
    }

    /// <summary>
    /// The property is written only when __n5c13c701d68c16d38d30a747 returns non-zero. A change
    /// also sets the status to lpsTranslated and flags the cell as changed, while retyping the same
    /// text leaves both alone.
    /// </summary>
    internal void SetTargetEvent(MvModelUnit.TStrMd Md, string Value)
    {
      LocalizationPropertyUnit.TLocalizationProperty Prop = (LocalizationPropertyUnit.TLocalizationProperty)Md.VirtualData;

      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Prop.Target, Value) != 0)
      {
        Prop.Target = Value;
        Prop.Status = LocalizationPropertyUnit.TLocalizationPropertyStatus.lpsTranslated;


        Md.Changed = true;
      }
    }

    internal string GetStatusEvent(MvModelUnit.TStrMd Md)
    {
      // Maps the status to its display string by ordinal, using the same table that Init loads
      // into the combo box.
      return LocalizationPropertyUnit.Units.LocalizationPropertyUnit.LocalizationPropertyStatusStr[(int)((LocalizationPropertyUnit.TLocalizationProperty)Md.VirtualData).Status];
    }

    /// <summary>
    /// Reverse of GetStatusEvent: scans statuses from lpsUntranslated to lpsTranslated for the one
    /// whose string matches Value. Text that matches none leaves the status unchanged, and choosing
    /// the current status flags no change.
    /// </summary>
    internal void SetStatusEvent(MvModelUnit.TStrMd Md, string Value)
    {
      LocalizationPropertyUnit.TLocalizationPropertyStatus Status;

      LocalizationPropertyUnit.TLocalizationProperty Prop = (LocalizationPropertyUnit.TLocalizationProperty)Md.VirtualData;

      for (Status = LocalizationPropertyUnit.TLocalizationPropertyStatus.lpsUntranslated; Status <= LocalizationPropertyUnit.TLocalizationPropertyStatus.lpsTranslated; Status = (LocalizationPropertyUnit.TLocalizationPropertyStatus
)((byte)Status + 1))
      {
        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, LocalizationPropertyUnit.Units.LocalizationPropertyUnit.LocalizationPropertyStatusStr[(int)Status]) == 0)
        {
          if (Prop.Status != Status)
          {
            Prop.Status = Status;

            Md.Changed = true;
          }
          break;
        }
      }
    }

    /// <summary>
    /// Makes an empty string cell whose reads and writes go to the given handlers; read-only
    /// columns pass null for SetEvent.
    /// </summary>
    internal MvModelUnit.TStrMd CreateStrMd(MvModelUnit.TGetStrValueEvent GetEvent, MvModelUnit.TSetStrValueEvent SetEvent)
    {
      MvModelUnit.TStrMd result = new MvModelUnit.TStrMd("", "");
      result.OnVirtualGetData += GetEvent;
      result.OnVirtualSetData += SetEvent;
      return result;
    }

    /// <summary>
    /// Rebuilds the whole model from FList. Column 0 (selected) keeps its own boolean values, and
    /// columns 1 to 4 get the property as VirtualData so their handlers can reach it.
    /// </summary>
    internal void BuildModel()
    {
      MvModelUnit.TGridMd GridMd;
      {
        MvModelUnit.TMd RootMd = new MvModelUnit.TMd("base");
        {
          GridMd = (MvModelUnit.TGridMd)RootMd.AddModel(new MvModelUnit.TGridMd("grid"), true);
          {
            GridMd.AddModel(new MvModelUnit.TColMd("selected", new MvModelUnit.TBoolMd("", false, true)), true);
            GridMd.AddModel(new MvModelUnit.TColMd("address", this.CreateStrMd(new MvModelUnit.TGetStrValueEvent(GetAddressEvent), null)), true);
            GridMd.AddModel(new MvModelUnit.TColMd("source", this.CreateStrMd(new MvModelUnit.TGetStrValueEvent(GetSourceEvent), null)), true);
            GridMd.AddModel(new MvModelUnit.TColMd("target", this.CreateStrMd(new MvModelUnit.TGetStrValueEvent(GetTargetEvent), new MvModelUnit.TSetStrValueEvent(SetTargetEvent))), true);
            GridMd.AddModel(new MvModelUnit.TColMd("status", this.CreateStrMd(new MvModelUnit.TGetStrValueEvent(GetStatusEvent), new MvModelUnit.TSetStrValueEvent(SetStatusEvent))), true);

            if (FList != null)
            {
              int LastIndex = FList.Count - 1;


              for (int i = 0; i <= LastIndex; i++)
              {
                GridMd.AddRow();

                int LastColumn = GridMd.ModelCount() - 1;


                // Starts at 1 to skip the selected column; with five columns, row i gets FList[i]
                // in columns 1 to 4.
                for (int j = 1; j <= LastColumn; j++)
                {
                  ((MvModelUnit.TFldMd)GridMd.GetModel(j).GetModel(i)).VirtualData = FList[i];
                }
              }
            }
          }
        }

        // Changed is cleared after the model is assigned, so a freshly built grid reports no
        // edits.
        ModelManager.Model = RootMd;
        ModelManager.Changed = false;
      }
    }

    internal bool GetAnythingChanged()
    {
      return ModelManager.Changed;
    }

    internal void SetAnythingChanged([System.Runtime.InteropServices.In] bool Value)
    {
      ModelManager.Changed = Value;
    }

    [Browsable(false)]
    public bool AnythingChanged
    {
      get
      {
        return this.GetAnythingChanged();
      }
      [param: System.Runtime.InteropServices.In]
      set
      {
        this.SetAnythingChanged(value);
      }
    }

    internal LocalizationPropertyUnit.TLocalizationProperty GetCurrentProperty()
    {
      LocalizationPropertyUnit.TLocalizationProperty Result;

      // MvEndless.Row is 1-based: Row 1 maps to FList[0], and a row past FList.Count yields null.
      if ((FList != null) && (MvEndless.Row <= FList.Count))

      {
        Result = FList[MvEndless.Row - 1];
      }

      else
      {
        Result = null;

      }
      return Result;
    }

    [Browsable(false)]
    public LocalizationPropertyUnit.TLocalizationProperty CurrentProperty
    {
      get
      {
        return this.GetCurrentProperty();
      }
    }

    internal bool GetMultipelSelected()
    {
      // Only ticked rows count, because IncludeCurrent is false, so a current row with no ticks
      // gives false. The temporary list is freed before returning.
      Borland.Vcl.TObjectList SelList = this.GetSelectedProperties(false);
      bool result = SelList.Count > 1;
      SelList.Free();
      return result;
    }

    [Browsable(false)]
    public bool MultipelSelected
    {
      get
      {
        return this.GetMultipelSelected();
      }
    }

    internal void DoSelection(bool Value)
    {
      if (FList != null)
      {
        // Every row's checkbox gets the same value; the list length fixes how many rows are
        // visited.
        MvModelUnit.TColMd SelectionMd = (MvModelUnit.TColMd)ModelManager.GetModelWithAddress("base/grid/selected");

        int LastIndex = FList.Count - 1;


        for (int i = 0; i <= LastIndex; i++)
        {
          ((MvModelUnit.TBoolMd)SelectionMd.GetModel(i)).Value = Value;
        }
      }
    }

    public void ResetSearchIndex()
    {
      // Puts the cursor back on the first row; SearchNext starts from the row after the cursor.
      MvEndless.Row = 1;
    }

    /// <summary>
    /// Case-insensitive substring search, with both sides passed through AnsiUpperCase, in the
    /// column chosen by aOption. It begins with the entry after the cursor, because i = Row indexes
    /// the next row. For example, with the cursor on row 3 the search checks FList[3] onward, and a
    /// hit at FList[5] moves the cursor to row 6. If there is no hit, the cursor stays where it is.
    /// </summary>
    public void SearchNext(string SearchStr, TSearchOption aOption)
    {
      if (FList != null)
      {
        int i = MvEndless.Row;

        SearchStr = SysUtils.AnsiUpperCase(SearchStr);

        for (; i < FList.Count; i++)
        {
          if ((aOption == TSearchOption.soSource) && (Borland.Delphi.Units.System.Pos(SearchStr, SysUtils.AnsiUpperCase(FList[i].Source)) > 0))
          {
            break;
          }
          if ((aOption == TSearchOption.soTarget) && (Borland.Delphi.Units.System.Pos(SearchStr, SysUtils.AnsiUpperCase(FList[i].Target)) > 0))
          {
            break;
          }
        }

        if (i < FList.Count)

        {
          MvEndless.Row = i + 1;
        }
      }
    }

    /// <summary>
    /// The old model is dropped and the status choices are reloaded before FList is replaced;
    /// BuildModel must run after FList is set, because it reads it.
    /// </summary>
    public void Init(LocalizationPropertyUnit.TLocalizationPropertyList aList)
    {
      ModelManager.Model = null;
      this.StatusStrMvComboBox.Items.Clear();

      // Items are added in enum order, so an item's index equals the status ordinal.
      for (LocalizationPropertyUnit.TLocalizationPropertyStatus s = LocalizationPropertyUnit.TLocalizationPropertyStatus.lpsUntranslated; s <= LocalizationPropertyUnit.TLocalizationPropertyStatus.lpsTranslated; s = (LocalizationPropertyUnit.TLocalizationPropertyStatus)((byte)s + 1))
      {
        StatusStrMvComboBox.Items.Add(LocalizationPropertyUnit.Units.LocalizationPropertyUnit.LocalizationPropertyStatusStr[(int)s]);
      }

      FList = aList;
      this.BuildModel();
    }

    public void SaveChanges()
    {
      // Commits any cell still being edited, so the commands that call this act on the typed
      // value.
      MvEndless.StopEditing();
    }

    /// <summary>
    /// Writes straight to the properties rather than through the grid. Invalidate repaints, and
    /// Changed is set for each written entry.
    /// </summary>
    public void CopyFromSource()
    {
      this.SaveChanges();
      LocalizationPropertyUnit.TLocalizationProperty Item;
      // Ticked rows, or the current row when none are ticked.
      Borland.Vcl.TObjectList SelList = this.GetSelectedProperties(true);
      {
        try
        {

          int LastIndex = SelList.Count - 1;


          for (int i = 0; i <= LastIndex; i++)
          {
            Item = (LocalizationPropertyUnit.TLocalizationProperty)SelList[i];
            Item.Target = Item.Source;
            ModelManager.Changed = true;
          }
          MvEndless.Invalidate();


        }
        finally
        {
          SelList.Free();
        }
      }
    }

    /// <summary>
    /// Applies one status to each selected property directly and repaints. Changed is set only if
    /// the list is non-empty.
    /// </summary>
    public void SetStatus(LocalizationPropertyUnit.TLocalizationPropertyStatus Status)
    {
      this.SaveChanges();
      Borland.Vcl.TObjectList SelList = this.GetSelectedProperties(true);
      {
        try
        {

          int LastIndex = SelList.Count - 1;


          for (int i = 0; i <= LastIndex; i++)
          {
            ((LocalizationPropertyUnit.TLocalizationProperty)SelList[i]).Status = Status;
            ModelManager.Changed = true;
          }
          MvEndless.Invalidate();
        }

        finally
        {
          SelList.Free();
        }
      }
    }

    /// <summary>
    /// The search starts at the cursor row itself (FList[i - 1] for row i). If the current row is
    /// untranslated the cursor stays put, and if no untranslated entry follows, nothing moves.
    /// </summary>
    public void SelectNextUntranslated()
    {
      if (FList != null)
      {
        int i = MvEndless.Row;

        for (; i <= FList.Count; i++)
        {
          if (FList[i - 1].Status == LocalizationPropertyUnit.TLocalizationPropertyStatus.lpsUntranslated)
          {
            MvEndless.Row = i;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Deletes each row in the grid selection from both the grid and FList.
    /// </summary>
    public void RemoveProperty()
    {
      if (FList != null)
      {
        MvModelUnit.TGridMd GridMd = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/base/grid");
        this.SaveChanges();
        // The selection is read after SaveChanges, so an edit in progress is committed first.
        int FirstRow = MvEndless.Selection.Top;

        // Walks bottom to top so that deleting a row never shifts rows still to be deleted; rows
        // past FList.Count are skipped. For example, a selection of rows 2 to 4 deletes indexes 3,
        // 2 and then 1.
        for (int i = MvEndless.Selection.Bottom; i >= FirstRow; i--)
        {
          if (i <= FList.Count)
          {
            GridMd.DeleteRow(i - 1);
            FList.Delete(i - 1);
          }
        }

        MvEndless.Invalidate();
      }
    }

    public void ShowSearchDialog()
    {
      LocalizationSearchFormUnit.TLocalizationSearchForm.ShowDlg(LocalizationSearchFormUnit.TLocalizationSearchForm.x.bn, this);
    }

    public void CloseSearchDialog()
    {
      LocalizationSearchFormUnit.TLocalizationSearchForm.CloseDlg(LocalizationSearchFormUnit.TLocalizationSearchForm.x.bn);
    }

    public void SelectAll()
    {
      this.DoSelection(true);
    }

    public void UnselectAll()
    {
      this.DoSelection(false);
    }

    /// <summary>
    /// Adds each selected property to Dictionary; no property is modified, so Changed is left as it
    /// was.
    /// </summary>
    public void AddToDictionary(LocalizationDictionaryUnit.TLocalizationDictionary Dictionary, string TargetLanguage, LocalizationDictionaryUnit.TDuplicateOption DuplicateOption)
    {
      this.SaveChanges();
      Borland.Vcl.TObjectList SelList = this.GetSelectedProperties(true);
      {
        try
        {

          int LastIndex = SelList.Count - 1;


          for (int i = 0; i <= LastIndex; i++)
          {
            ((LocalizationPropertyUnit.TLocalizationProperty)SelList[i]).AddToDictionary(Dictionary, TargetLanguage, DuplicateOption);
          }
        }
        finally
        {
          SelList.Free();
        }
      }
    }

    public void UpdateFromDictionary(LocalizationDictionaryUnit.TLocalizationDictionary Dictionary, string TargetLanguage, LocalizationDictionaryUnit.TDuplicateOption DuplicateOption)
    {
      this.SaveChanges();
      Borland.Vcl.TObjectList SelList = this.GetSelectedProperties(true);
      {
        try
        {

          int LastIndex = SelList.Count - 1;


          for (int i = 0; i <= LastIndex; i++)
          {
            // Changed is set only for properties that UpdateFromDictionary reports as updated.
            if (((LocalizationPropertyUnit.TLocalizationProperty)SelList[i]).UpdateFromDictionary(Dictionary, TargetLanguage, DuplicateOption))
            {
              ModelManager.Changed = true;
            }
          }
          MvEndless.Invalidate();
        }

        finally
        {
          SelList.Free();
        }
      }
    }

    /// <summary>
    /// Returns a non-owning TObjectList (the false argument), so freeing it leaves the properties
    /// alive; the caller must Free it. With no FList the list comes back empty. With IncludeCurrent
    /// and no ticks, it holds the current property if there is one.
    /// </summary>
    public Borland.Vcl.TObjectList GetSelectedProperties(bool IncludeCurrent)
    {
      Borland.Vcl.TObjectList Result = new Borland.Vcl.TObjectList(false);
      if (FList != null)
      {
        MvModelUnit.TColMd SelectionMd = (MvModelUnit.TColMd)ModelManager.GetModelWithAddress("base/grid/selected");

        int LastIndex = FList.Count - 1;


        for (int i = 0; i <= LastIndex; i++)
        {
          if (((MvModelUnit.TBoolMd)SelectionMd.GetModel(i)).Value)
          {
            Result.Add(FList[i]);
          }
        }
        if ((Result.Count == 0) & IncludeCurrent)
        {
          if (this.CurrentProperty != null)
          {
            Result.Add(this.CurrentProperty);
          }
        }
      }
      return Result;
    }
    /// <summary>
    /// Returns the first grid row whose address cell matches Addr under
    /// __n5c13c701d68c16d38d30a747, or -1. When Addr contains an underscore, Addr is first passed
    /// to __ncafe2d68e7e29d260da0ace1 with UnderscorePos - 1 and ':'.
    /// </summary>
    private static int FindIndex(MvModelUnit.TModelManager ModelManager, string Addr)
    {
      int Result;
      MvModelUnit.TGridMd Grid;

      Result = -1;
      int UnderscorePos = Borland.Delphi.Units.System.Pos("_", Addr);
      if (UnderscorePos > 0)

      {
        Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Addr, UnderscorePos - 1, ':');
      }

      Grid = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/base/grid");

      int LastRow = Grid.RowCount() - 1;


      for (int i = 0; i <= LastRow; i++)
      {
        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Addr, ((MvModelUnit.TStrMd)Grid.GetCell("address", i)).Value) == 0)
        {
          Result = i;
          break;
        }
      }
      return Result;
    }

    /// <summary>
    /// Writes target and then status to the matching live row. SetTargetEvent sets lpsTranslated
    /// when the target changes, so writing status second lets the file's status stand. Addresses
    /// with no matching row are ignored.
    /// </summary>
    private static void InsertTranslationData([System.Runtime.InteropServices.In] TLocalizationFrame Self, string Addr, string Target, string Status)
    {
      MvModelUnit.TStrMd StrMd;
      MvModelUnit.TGridMd Grid;

      int Index = LocalizationFrameUnit.TLocalizationFrame.FindIndex(Self.ModelManager, Addr);
      if (Index >= 0)
      {
        Grid = (MvModelUnit.TGridMd)Self.ModelManager.GetModelWithAddress("/base/grid");

        StrMd = (MvModelUnit.TStrMd)Grid.GetCell("target", Index);
        StrMd.Value = Target;

        StrMd = (MvModelUnit.TStrMd)Grid.GetCell("status", Index);
        StrMd.Value = Status;
      }
    }

    /// <summary>
    /// Passes the owner on and sets nothing else; FList stays null until Init.
    /// </summary>
    public TLocalizationFrame(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

    /// <summary>
    /// Forces the class constructor of the LocalizationFrameUnit unit type to run before this class
    /// is used.
    /// </summary>
    static TLocalizationFrame()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationFrameUnit.Units.LocalizationFrameUnit).TypeHandle);
    }
  }
}
