/*
 * Extends a combo box so its drop-down list acts as a most-recent-first history of entered text.
 * On entering the control, the load handler may fill Items. On leaving, the current text is moved
 * or inserted to the top of Items and the save handler receives the list. Each handler slot holds
 * one delegate.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace NjHistoryComboBoxUnit
{
  [TUnitName("NjHistoryComboBoxUnit")]
  public partial class TNjHistoryComboBox : TComboBox
  {
    
    #region Event dispatch methods
    /// <summary>
    /// Example: Items [b, a] with Text a gives [a, b], and Text c gives [c, b, a]. Empty text
    /// leaves the list unchanged, yet the save handler is still called.
    /// </summary>
    protected internal override void DoExit()
    {
      base.DoExit();
      if (Text != "")
      {
        string VText;
        // The typed text is kept aside and written back after the list edit, so the edit box ends
        // with the same text it had.
        VText = Text;
        if (Items.IndexOf(Text) > - 1)
        {
          Items.Move(Items.IndexOf(Text), 0);
        }
        else {
          Items.Insert(0, Text);
        }
        Text = VText;
      }
      if (FOnSaveHistory != null)
        FOnSaveHistory(this, Items);
    }

    /// <summary>
    /// Base processing runs first, then the load handler gets the live Items list to fill or
    /// replace.
    /// </summary>
    protected internal override void DoEnter()
    {
      base.DoEnter();
      if (FOnLoadHistory != null)
        FOnLoadHistory(this, Items);
    }
    #endregion
    #region Events
    internal THistoryStoreEvent FOnLoadHistory;
    
    internal THistoryStoreEvent FOnSaveHistory;
    
    /// <summary>
    /// Single-handler event: add overwrites the stored handler, and remove clears it regardless of
    /// the handler given. OnSaveHistory below works the same way.
    /// </summary>
    public event THistoryStoreEvent OnLoadHistory
    { 
      [MethodImpl(MethodImplOptions.Synchronized)]
      add 
      {
        set_OnLoadHistory(value);
      }
      remove
      {
        set_OnLoadHistory(null);
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public THistoryStoreEvent get_OnLoadHistory()
    {
      return FOnLoadHistory;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnLoadHistory(THistoryStoreEvent Value)
    {
      FOnLoadHistory = Value;
    }

    public event THistoryStoreEvent OnSaveHistory
    { 
      [MethodImpl(MethodImplOptions.Synchronized)]
      add 
      {
        set_OnSaveHistory(value);
      }
      remove
      {
        set_OnSaveHistory(null);
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public THistoryStoreEvent get_OnSaveHistory()
    {
      return FOnSaveHistory;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnSaveHistory(THistoryStoreEvent Value)
    {
      FOnSaveHistory = Value;
    }
    #endregion;
  
  public TNjHistoryComboBox(Component AOwner) : base(AOwner)
   {}
  }
}
