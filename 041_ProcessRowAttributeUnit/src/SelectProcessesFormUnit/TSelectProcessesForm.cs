/*
 * Provides a modal dialog that lets the user tick processes in a check list, with an optional
 * checkbox that disables the list while it is checked. ShowDlg creates the form and hands every
 * argument to Init. Only on OK does GetData rebuild SelectedProcesses from the ticked items'
 * process ids and copy the checkbox state back.
 */
namespace SelectProcessesFormUnit {
  using System ;
  using System.ComponentModel ;
  using Borland.Delphi ;
  using Borland.Vcl ;
  using System.Runtime.InteropServices ;
  [Borland.Delphi.TUnitName("SelectProcessesFormUnit")]
  public partial class TSelectProcessesForm : TForm {
    public TCheckListBox CheckListBox ;
    public TButton OkButton ;
    public TButton CancelButton ;
    public TCheckBox UseOwnerCheckBox ;
    public  void UseOwnerCheckBoxClick ( System.Object Sender ) {
      // A checked box disables the list and an unchecked box enables it again.
      CheckListBox.Enabled = ! ( UseOwnerCheckBox.Checked ) ;
    }
    
    /// <summary>
    /// Clears the output first, so it ends up holding exactly the ticked ids. Each item's Objects
    /// entry is cast to TProcess, and CheckboxValue is left unchanged while the checkbox is hidden.
    /// </summary>
    internal  void GetData ( TStringList SelectedProcesses , ref bool CheckboxValue ) {
      SelectedProcesses.Clear () ;
      if ( UseOwnerCheckBox.Visible ) {
        CheckboxValue = UseOwnerCheckBox.Checked ;
      }
      
      {
        int i = 0 ;
        int stop = CheckListBox.Items.Count - 1 ;
        // Loop runs for i from 0 to Count-1 and is skipped entirely when the list is empty.
        if ( stop >= i ) {
          stop ++ ;
          do {
            {
              if ( CheckListBox.get_Checked ( i ) ) {
                SelectedProcesses.Add ( ( (EditProcessFormUnit.TProcess)CheckListBox.Items.get_Objects ( i ) ).ProcessId ) ;
              }
            }
            
            i ++ ;
          } while ( i != stop ) ;
        }
      }
    }
    
    // 
    // TSelectProcessesForm
    // 
    [Borland.Delphi.TMethod(4u)]
    public static void ShowDlg ( TSelectProcessesForm.g Self , string Language , EditProcessFormUnit.TProcessList Processes , TStringList SelectedProcesses , bool ShowCheckBox , ref bool CheckboxValue ) {
      TSelectProcessesForm SelectProcessesForm = new TSelectProcessesForm(null) ;
      try {
        SelectProcessesForm.Init ( Language , Processes , SelectedProcesses , ShowCheckBox , CheckboxValue ) ;
        if ( SelectProcessesForm.ShowModal () == Borland.Vcl.Units.Controls.mrOk ) {
          // GetData runs only on OK, so a cancelled dialog leaves the output arguments as this
          // method received them.
          SelectProcessesForm.GetData ( SelectedProcesses , ref CheckboxValue ) ;
        }
        
      }
      finally {
        SelectProcessesForm.Free () ;
      }
      
    }
    
    // 
    // Static Constructor
    // 
    static TSelectProcessesForm() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectProcessesFormUnit.Units.SelectProcessesFormUnit).TypeHandle);
    }
    
    // 
    // default constructor
    // 
    public TSelectProcessesForm ( System.ComponentModel.Component AOwner ) : base ( AOwner ) {
    }
    
    [Borland.Delphi.TIdentifier("CreateNew")]
    public TSelectProcessesForm ( System.ComponentModel.Component AOwner , [DefaultParameterValue(0)] int Dummy , [In, DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 _n0be0df517a220723ab663310 ) : base ( AOwner , Dummy , _n0be0df517a220723ab663310 ) {
    }
  }
}
