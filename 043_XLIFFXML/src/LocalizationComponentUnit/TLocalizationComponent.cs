/*
 * Wraps a TLocalizationFrame in a windowed control so it can be placed as a single component. The
 * constructor creates the frame, sizes itself to it and docks it to fill the client area. Every
 * public operation and property then forwards to that frame. No state is kept here beyond the
 * frame reference, so AnythingChanged, CurrentProperty and MultipelSelected always reflect the
 * frame's current model and selection.
 */
namespace LocalizationComponentUnit
{
  using System.ComponentModel;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  [TUnitName("LocalizationComponentUnit")]
  public class TLocalizationComponent : Borland.Vcl.TWinControl
  {
    /// <summary>
    /// Created and parented in the constructor; every forwarding member below dereferences it
    /// without a null check.
    /// </summary>
    internal LocalizationFrameUnit.TLocalizationFrame FFrame;

    internal bool GetAnythingChanged()
    {
      return FFrame.AnythingChanged;
    }

    internal void SetAnythingChanged([System.Runtime.InteropServices.In] bool Value)
    {
      FFrame.AnythingChanged = Value;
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
      return FFrame.CurrentProperty;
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
      return FFrame.MultipelSelected;
    }

    [Browsable(false)]
    public bool MultipelSelected
    {
      get
      {
        return this.GetMultipelSelected();
      }
    }

    public TLocalizationComponent(System.ComponentModel.Component aOwner) : base(aOwner)
    {
      // Marks the control as a container for child controls, such as the frame created next.
      ControlStyle |= TControlStyle.csAcceptsControls;
      FFrame = new LocalizationFrameUnit.TLocalizationFrame(this);

      // The control starts at the frame's size; the alClient alignment below then keeps the frame
      // filling the control whenever it is resized.
      BoundsRect = FFrame.BoundsRect;

      FFrame.Parent = this;
      FFrame.Align = TAlign.alClient;

      // Keeps the frame itself out of the tab order.
      FFrame.TabStop = false;
    }

    public void Init(LocalizationPropertyUnit.TLocalizationPropertyList aList)
    {
      FFrame.Init(aList);
    }

    public void SaveChanges()
    {
      FFrame.SaveChanges();
    }

    public void CopyFromSource()
    {
      FFrame.CopyFromSource();
    }

    public void SetStatus(LocalizationPropertyUnit.TLocalizationPropertyStatus Status)
    {
      FFrame.SetStatus(Status);
    }

    public void SelectNextUntranslated()
    {
      FFrame.SelectNextUntranslated();
    }

    public void RemoveProperty()
    {
      FFrame.RemoveProperty();
    }

    public void ShowSearchDialog()
    {
      FFrame.ShowSearchDialog();
    }

    public void CloseSearchDialog()
    {
      FFrame.CloseSearchDialog();
    }

    /// <summary>
    /// The caller owns the returned list and must Free it.
    /// </summary>
    public Borland.Vcl.TObjectList GetSelectedProperties(bool IncludeCurrent)
    {
      return FFrame.GetSelectedProperties(IncludeCurrent);
    }

    public void AddToDictionary(LocalizationDictionaryUnit.TLocalizationDictionary Dictionary, string TargetLanguage, LocalizationDictionaryUnit.TDuplicateOption DuplicateOption)
    {
      FFrame.AddToDictionary(Dictionary, TargetLanguage, DuplicateOption);
    }

    public void UpdateFromDictionary(LocalizationDictionaryUnit.TLocalizationDictionary Dictionary, string TargetLanguage, LocalizationDictionaryUnit.TDuplicateOption DuplicateOption)
    {
      FFrame.UpdateFromDictionary(Dictionary, TargetLanguage, DuplicateOption);
    }

    public void SelectAll()
    {
      FFrame.SelectAll();
    }

    public void UnselectAll()
    {
      FFrame.UnselectAll();
    }

    /// <summary>
    /// Redeclared with new so Align shows as browsable with a default of 0; get and set go straight
    /// to the inherited property.
    /// </summary>
    [Browsable(true)]
    [ DefaultValue((short)0)]
    public new Borland.Vcl.TAlign Align
    {
      get
      {
        return base.Align;
      }
      set
      {
        base.Align = value;
      }
    }

    public Borland.Vcl.TAnchors get_Anchors()
    {
      return base.Anchors;
    }

    public void set_Anchors(Borland.Vcl.TAnchors Value)
    {
      base.Anchors = Value;
    }

    /// <summary>
    /// Defers to the inherited rule for whether Anchors is stored.
    /// </summary>
    public bool stored_Anchors()
    {
      return base.stored_Anchors();
    }

    /// <summary>
    /// Forces the class constructor of the LocalizationComponentUnit unit type to run before this
    /// class is used.
    /// </summary>
    static TLocalizationComponent()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationComponentUnit.Units.LocalizationComponentUnit).TypeHandle);
    }
  }
}
