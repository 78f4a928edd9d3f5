/*
 * Wraps a TQueryOverviewFrame in a windowed control so the query overview can be placed on forms
 * as one component. The constructor creates the frame, takes over its size and fills itself with
 * it. Every public method, property and event here only passes through to that frame, so the frame
 * holds all the state and the handlers.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using QueryOverviewFrameUnit;

namespace QueryOverviewComponentUnit
{
  // see QueryOverviewFrameUnit for TQueryOverviewFrame method documentation
  [TUnitName("QueryOverviewComponentUnit")]
  public partial class TQueryOverviewComponent : TWinControl
  {
    /// <summary>
    /// Created and parented in the constructor and never replaced, so every delegating member can
    /// rely on it being non-null.
    /// </summary>
    internal TQueryOverviewFrame FFrame;

    internal TQueryOverviewOnGotoPage GetOnGotoPage()
    {
      return FFrame.get_OnGotoPage();
    }

    internal void SetOnGotoPage([In] TQueryOverviewOnGotoPage Value)
    {
      FFrame.set_OnGotoPage(Value);
    }

    internal TQueryOverviewOnPrint GetOnPrint()
    {
      return FFrame.get_OnPrint();
    }

    internal void SetOnPrint([In] TQueryOverviewOnPrint Value)
    {
      FFrame.set_OnPrint(Value);
    }

    internal string GetQueryFileName()
    {
      return FFrame.QueryFileName;
    }

    internal void SetQueryFileName([In] string Value)
    {
      FFrame.QueryFileName = Value;
    }

    public TQueryOverviewComponent(Component AOwner) : base(AOwner)
    {
      // csAcceptsControls lets the frame be parented inside this control.
      ControlStyle = ControlStyle | TControlStyle.@csAcceptsControls;
      FFrame = new TQueryOverviewFrame(this);
      // Takes the frame's design-time bounds before the frame is set to fill the client area, so
      // the component starts at the frame's own size.
      BoundsRect = FFrame.BoundsRect;
      FFrame.Parent = this;
      FFrame.Align = TAlign.@alClient;
      FFrame.TabStop = false;
    }

    public void Init(string aDocId)
    {
      FFrame.Init(aDocId);
    }

    public void Print()
    {
      FFrame.Print();
    }

    public void SelectPage(int PageNumber, int FieldNumber)
    {
      FFrame.SelectPage(PageNumber, FieldNumber);
    }

    /// <summary>
    /// Synchronized locks on this component instance, so these accessors serialise with the other
    /// synchronized members here, not with the frame's own locks.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TQueryOverviewOnGotoPage get_OnGotoPage()
    {
      return GetOnGotoPage();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnGotoPage([In] TQueryOverviewOnGotoPage Value)
    {
      SetOnGotoPage(Value);
    }

    [Browsable(false)]
    public event TQueryOverviewOnGotoPage OnGotoPage
    {
      // Holds only one handler: adding replaces any earlier handler instead of combining
      // delegates.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnGotoPage(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        // Clears the handler only when the one being removed is the current one; removing a
        // different delegate does nothing.
        if (get_OnGotoPage() == value)
        {
          set_OnGotoPage(null);
        }
      }
    }

    [Browsable(false)]
    public string QueryFileName
    {
      get
      {
        return GetQueryFileName();
      }
      [param: In]
      set
      {
        SetQueryFileName(value);
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TQueryOverviewOnPrint get_OnPrint()
    {
      return GetOnPrint();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnPrint([In] TQueryOverviewOnPrint Value)
    {
      SetOnPrint(Value);
    }

    public event TQueryOverviewOnPrint OnPrint
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnPrint(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        if (get_OnPrint() == value)
        {
          set_OnPrint(null);
        }
      }
    }

    [DefaultValue((short)(0))]
    [Browsable(true)]
    public new TAlign Align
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

    [SpecialName]
    public TAnchors get_Anchors()
    {
      return base.Anchors;
    }

    [SpecialName]
    public void set_Anchors(TAnchors Value)
    {
      base.Anchors = Value;
    }

    public bool stored_Anchors()
    {
      return base.stored_Anchors();
    }
  }
}
