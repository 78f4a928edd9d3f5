/*
 * Provides a modal dialog that edits a working copy of a process list through a grid model with
 * four columns: process id, caption, short name and selectable. The model stores no values itself;
 * each column's virtual get/set handlers read and write the working list, using the cell's row as
 * the list index. ShowDlg copies the caller's list in, fills the language combo, builds the model
 * and shows the form. On OK it drops processes whose id is empty and copies the rest back to the
 * caller. Grid row insert, new and delete events reach Changed, which keeps the list in step with
 * the rows, and a language change redraws the grid so short names are re-read.
 */
namespace EditProcessFormUnit {
  using System ;
  using System.ComponentModel ;
  using Borland.Delphi ;
  using Borland.Vcl ;
  using System.Reflection ;
  using System.Runtime.InteropServices ;
  [Borland.Delphi.TUnitName("EditProcessFormUnit")]
  public partial class TEditProcessesForm : TForm,MvModelUnit.IObserver {
    public MvEndlessControlUnit.TMvEndless MvEndless ;
    public MvModelViewControlsUnit.TStrMvEdit PostIdStrMvEdit ;
    public MvModelViewControlsUnit.TStrMvEdit CaptionStrMvEdit ;
    public MvViewUnit.TView View ;
    public MvModelUnit.TModelManager ModelManager ;
    public TComboBox LanguageComboBox ;
    public TLabel Label1 ;
    public TButton OkButton ;
    public TButton CancelButton ;
    public MvModelViewControlsUnit.TStrMvEdit ShortNameStrMvEdit ;
    public MvModelViewControlsUnit.TMvCheckBox SelectableMvCheckBox ;
    /// <summary>
    /// Working copy that the grid edits, owned by the form and freed in Destroy; row i of the grid
    /// maps to FProcesses[i].
    /// </summary>
    internal TProcessList FProcesses ;
    public  void LanguageComboBoxChange ( System.Object Sender ) {
      // Redrawing makes the short-name cells call GetShortNameEvent again with the newly chosen
      // LanguageComboBox.Text.
      MvEndless.Invalidate () ;
    }
    
    /// <summary>
    /// FProcesses must already be filled, since one grid row is added per process; with 3 processes
    /// stop is 2 and rows 0, 1 and 2 are added.
    /// </summary>
    internal  void BuildModel ( ) {
      MvModelUnit.TColMd ColMd1 = default(MvModelUnit.TColMd) ;
      MvModelUnit.TGridMd GridMd1 = default(MvModelUnit.TGridMd) ;
      int i = 0 ;
      int stop = 0 ;
      MvModelUnit.TMd ModelMd1 = new MvModelUnit.TMd( "base" ) ;
      ModelManager.Model = ModelMd1 ;
      // 
      // model structure
      // 
      GridMd1 = new MvModelUnit.TGridMd( "processes" ) ;
      ModelMd1.AddModel ( GridMd1 , true ) ;
      
      // 
      // columns
      // 
      ColMd1 = new MvModelUnit.TColMd( "process-id" , new MvModelUnit.TStrMd( "" , "" ) ) ;
      // Each column's DefaultValue gets virtual data handlers, so cell reads and writes go
      // straight to FProcesses by row.
      GridMd1.AddModel ( ColMd1 , true ) ;
      ( ( ColMd1.DefaultValue as MvModelUnit.TStrMd ) ).OnVirtualGetData += GetProcessIdEvent ;
      ( ( ColMd1.DefaultValue as MvModelUnit.TStrMd ) ).OnVirtualSetData += SetProcessIdEvent ;
      ColMd1 = new MvModelUnit.TColMd( "caption" , new MvModelUnit.TStrMd( "" , "" ) ) ;
      GridMd1.AddModel ( ColMd1 , true ) ;
      ( ( ColMd1.DefaultValue as MvModelUnit.TStrMd ) ).OnVirtualGetData += GetCaptionEvent ;
      ( ( ColMd1.DefaultValue as MvModelUnit.TStrMd ) ).OnVirtualSetData += SetCaptionEvent ;
      ColMd1 = new MvModelUnit.TColMd( "shortname" , new MvModelUnit.TStrMd( "" , "" ) ) ;
      GridMd1.AddModel ( ColMd1 , true ) ;
      ( ( ColMd1.DefaultValue as MvModelUnit.TStrMd ) ).OnVirtualGetData += GetShortNameEvent ;
      ( ( ColMd1.DefaultValue as MvModelUnit.TStrMd ) ).OnVirtualSetData += SetShortNameEvent ;
      ColMd1 = new MvModelUnit.TColMd( "selectable" , new MvModelUnit.TBoolMd( "" , "" ) ) ;
      GridMd1.AddModel ( ColMd1 , true ) ;
      ( ( ColMd1.DefaultValue as MvModelUnit.TBoolMd ) ).OnVirtualGetData += GetSelectableEvent ;
      ( ( ColMd1.DefaultValue as MvModelUnit.TBoolMd ) ).OnVirtualSetData += SetSelectableEvent ;
      
      // 
      // data
      // 
      stop = FProcesses.Count - 1 ;
      {
        for ( i = 0 ;
        i <= stop ;
        i ++  ) {
          // Rows are added in list order so that row index equals list index.
          GridMd1.AddRow () ;
        }
      }
      
      // The observer is registered only after the loop, so the loop's AddRow calls are not passed
      // to Changed and do not add duplicate processes.
      GridMd1.GetModel ( 0 ).AddObserver ( this ) ;
      // This row is added after registration, so any row event it raises reaches Changed.
      GridMd1.AddRow () ;
    }
    
    /// <summary>
    /// Looks up the process at the cell's row; any exception during the lookup yields an empty
    /// string.
    /// </summary>
    internal  string GetProcessIdEvent ( MvModelUnit.TStrMd Md ) {
      string GetProcessIdEvent = "" ;
      try {
        GetProcessIdEvent = FProcesses [Md.GetAddress ().GetRow ()].ProcessId ;
      }
      catch ( System.Exception ) {
        GetProcessIdEvent = "" ;
      }
      
      return GetProcessIdEvent ;
    }
    
    internal  void SetProcessIdEvent ( MvModelUnit.TStrMd Md , string Value ) {
      try {
        // Trimming turns a whitespace-only id into an empty one, which ShowDlg then drops on OK.
        FProcesses [Md.GetAddress ().GetRow ()].ProcessId = Borland.Vcl.Units.SysUtils.Trim ( Value ) ;
      }
      catch ( System.Exception ) {
      }
    }
    
    internal  string GetShortNameEvent ( MvModelUnit.TStrMd Md ) {
      string GetShortNameEvent = "" ;
      try {
        // Short names are stored per language, keyed by the text currently shown in the language
        // combo.
        GetShortNameEvent = FProcesses [Md.GetAddress ().GetRow ()].get_ShortName ( LanguageComboBox.Text ) ;
      }
      catch ( System.Exception ) {
        GetShortNameEvent = "" ;
      }
      
      return GetShortNameEvent ;
    }
    
    internal  void SetShortNameEvent ( MvModelUnit.TStrMd Md , string Value ) {
      try {
        FProcesses [Md.GetAddress ().GetRow ()].set_ShortName ( LanguageComboBox.Text , Value ) ;
      }
      catch ( System.Exception ) {
      }
    }
    
    /// <summary>
    /// Unlike the string getters, a failed lookup here returns true, so such a cell shows as
    /// checked.
    /// </summary>
    internal  bool GetSelectableEvent ( MvModelUnit.TBoolMd Md ) {
      bool GetSelectableEvent = false ;
      try {
        GetSelectableEvent = FProcesses [Md.GetAddress ().GetRow ()].Selectable ;
      }
      catch ( System.Exception ) {
        GetSelectableEvent = true ;
      }
      
      return GetSelectableEvent ;
    }
    
    /// <summary>
    /// Only Value is stored; the State argument is not used.
    /// </summary>
    internal  void SetSelectableEvent ( MvModelUnit.TBoolMd Md , bool Value , TCheckBoxState State ) {
      try {
        FProcesses [Md.GetAddress ().GetRow ()].Selectable = Value ;
      }
      catch ( System.Exception ) {
      }
    }
    
    /// <summary>
    /// Mirrors grid structure changes in the list: insert at the reported row, append for a new
    /// row, delete at the reported row. Any other event is ignored.
    /// </summary>
    internal  void Changed ( MvModelUnit.IObserverMessage Msg ) {
      switch ( Msg.GetEvent () ) {
        case MvModelUnit.TObserverEvent.oeInsertRow :
        FProcesses.Insert ( Msg.GetAddress ().GetRow () , new TProcess() ) ;
        break ;
        case MvModelUnit.TObserverEvent.oeNewRow :
        FProcesses.Add ( new TProcess() ) ;
        break ;
        case MvModelUnit.TObserverEvent.oeDeleteRow :
        FProcesses.Delete ( Msg.GetAddress ().GetRow () ) ;
        break ;
      }
    }
    void MvModelUnit.IObserver.Changed ( MvModelUnit.IObserverMessage Msg ) {
      Changed ( Msg ) ;
    }
    
    string MvModelUnit.IObserver.GetObserverName ( ) {
      return GetObserverName () ;
    }
    
    internal  string GetObserverName ( ) {
      // For example, a form named EditProcessesForm returns "EditProcessesForm
      // [TEditProcessesForm]".
      return Name + " [" + GetType ().Name + "]";
    }
    
    // 
    // Component TEditProcessesForm
    // 
    public TEditProcessesForm ( System.ComponentModel.Component AOwner ) : base ( AOwner ) {
      // Created here so that ShowDlg can copy into it before BuildModel runs.
      FProcesses = new TProcessList() ;
    }
    
    [Borland.Delphi.TMethod(4u)]
    public static void ShowDlg ( TEditProcessesForm.f Self , TProcessList aProcesses , TStrings Languages ) {
      // Created without an owner and freed in the finally block, whatever the dialog result.
      TEditProcessesForm EditProcessesForm = new TEditProcessesForm(null) ;
      try {
        TProcess.Assign ( TProcess.d.x , aProcesses , EditProcessesForm.FProcesses ) ;
        EditProcessesForm.LanguageComboBox.Items.Assign ( Languages ) ;
        EditProcessesForm.LanguageComboBox.ItemIndex = 0 ;
        // Must follow the copy into FProcesses, because BuildModel sizes the grid from it.
        EditProcessesForm.BuildModel () ;
        if ( EditProcessesForm.ShowModal () == Borland.Vcl.Units.Controls.mrOk ) {
          {
            // Walks backwards so that Delete does not shift indices still to be visited; for ids
            // ["a", "", "b"], i=2 keeps, i=1 deletes and i=0 keeps.
            int i = EditProcessesForm.FProcesses.Count - 1 ;
            while ( i >= 0 ) {
              {
                if ( String.IsNullOrEmpty( EditProcessesForm.FProcesses [i].ProcessId ) ) {
                  EditProcessesForm.FProcesses.Delete ( i ) ;
                }
              }
              i -- ;
            }
          }
          
          // Copied back only on OK; on Cancel this method does not write to aProcesses.
          TProcess.Assign ( TProcess.d.x , EditProcessesForm.FProcesses , aProcesses ) ;
        }
        
      }
      finally {
        EditProcessesForm.Free () ;
      }
      
    }
    
    // 
    // constructor & destructor
    // 
    public override void Destroy() {
      // The Disposed_ flag makes a second Destroy call do nothing, so FProcesses is freed at most
      // once.
      if ( !(Disposed_) ) {
        FProcesses.Free () ;
        base.Destroy () ;
        Disposed_ = true;
      }
    }
    
    // 
    // Static Constructor
    // 
    static TEditProcessesForm() {
      // Forces the unit's class constructor to run before this form type is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EditProcessFormUnit.Units.EditProcessFormUnit).TypeHandle);
    }
    
    [Borland.Delphi.TIdentifier("CreateNew")]
    public TEditProcessesForm ( System.ComponentModel.Component AOwner , [DefaultParameterValue(0)] int Dummy , [In, DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 _n0be0df517a220723ab663310 ) : base ( AOwner , Dummy , _n0be0df517a220723ab663310 ) {
    }
  }
}
