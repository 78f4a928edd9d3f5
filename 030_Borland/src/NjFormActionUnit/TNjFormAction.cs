/*
 * Defines an action that carries settings named FormID, Instance, Module, Page, ParentMultiple and
 * ForceFocusField, and passes show requests to one handler. The settings are plain stored values,
 * set through the properties or copied by AssignTo, and nothing in this class interprets them.
 * ShowForm only invokes the handler stored through OnShowForm or set_OnShowForm, and does nothing
 * when none is set.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace NjFormActionUnit
{
  [TUnitName("NjFormActionUnit")]
  public partial class TNjFormAction : TAction
  {
    #region Event dispatch methods
    /// <summary>
    /// Copies this action's own fields onto another TNjFormAction. The handler reference is copied
    /// too, so both actions then invoke the same handler. The base call runs for every destination,
    /// including ones that are not TNjFormAction.
    /// </summary>
    protected internal override void AssignTo(MarshalByRefObject Dest)
    {
      if (Dest is TNjFormAction)
      {
        (Dest as TNjFormAction).FInstance = FInstance;
        (Dest as TNjFormAction).FFormID = FFormID;
        (Dest as TNjFormAction).FForceFocusField = FForceFocusField;
        (Dest as TNjFormAction).FModule = FModule;
        (Dest as TNjFormAction).FPage = FPage;
        (Dest as TNjFormAction).FParentMultiple = FParentMultiple;
        (Dest as TNjFormAction).FOnShowForm = FOnShowForm;
      }
      base.AssignTo(Dest);
    }
    #endregion
    #region Fields
    internal string FFormID;
    
    internal int FInstance;
    
    internal char FModule;
    
    internal TNjOnShowForm FOnShowForm;
    
    internal bool FForceFocusField;
    
    internal int FPage;
    
    internal int FParentMultiple;
    #endregion;

    #region Methods
    public TNjFormAction(Component AOwner) : base(AOwner)
    {
      // The focus flag starts false. The numeric and char settings stay at zero, as the
      // DefaultValue attributes below declare.
      FForceFocusField = false; 
    }

    /// <summary>
    /// Raises the show request with the given instance number, not the stored Instance property, so
    /// a caller wanting the configured value must pass Instance explicitly.
    /// </summary>
    public void ShowForm(int Instance)
    {
      if (FOnShowForm != null)
        FOnShowForm(this, Instance);
    }
    #endregion;

    #region Properties
    /// <summary>
    /// Hidden from the designer's property list, unlike the other settings, which are marked
    /// browsable.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public bool ForceFocusField
    {
      get 
      {
        return FForceFocusField;
      }

      set 
      {
        FForceFocusField = value;
      }
    }

    [System.ComponentModel.Browsable(true)]
    public string FormID
    {
      get 
      {
        return FFormID;
      }

      set 
      {
        FFormID = value;
      }
    }

    [System.ComponentModel.DefaultValue(0)]
    [System.ComponentModel.Browsable(true)]
    public int Instance
    {
      get 
      {
        return FInstance;
      }

      set 
      {
        FInstance = value;
      }
    }

    [System.ComponentModel.DefaultValue('\0')]
    [System.ComponentModel.Browsable(true)]
    public char Module
    {
      get 
      {
        return FModule;
      }

      set 
      {
        FModule = value;
      }
    }

    [System.ComponentModel.DefaultValue(0)]
    [System.ComponentModel.Browsable(true)]
    public int Page
    {
      get 
      {
        return FPage;
      }

      set 
      {
        FPage = value;
      }
    }

    [System.ComponentModel.DefaultValue(0)]
    [System.ComponentModel.Browsable(true)]
    public int ParentMultiple
    {
      get 
      {
        return FParentMultiple;
      }

      set 
      {
        FParentMultiple = value;
      }
    }
    #endregion

    #region Events
    /// <summary>
    /// Holds only one handler: adding replaces whatever is stored, and removing clears the field
    /// whichever handler is passed.
    /// </summary>
    public event TNjOnShowForm OnShowForm
    { 
      [MethodImpl(MethodImplOptions.Synchronized)]
      add 
      {
        set_OnShowForm(value);
      }
      remove
      {
        set_OnShowForm(null);
      }
    }

    /// <summary>
    /// Synchronized locks on this instance, so these accessors and the event accessors run one at a
    /// time against each other.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNjOnShowForm get_OnShowForm()
    {
      return FOnShowForm;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnShowForm(TNjOnShowForm Value)
    {
      FOnShowForm = Value;
    }
    #endregion;
  }
}
