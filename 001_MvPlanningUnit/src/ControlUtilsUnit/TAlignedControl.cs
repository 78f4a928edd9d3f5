/*
 * Holds a control together with an integer position. Both are set once in the constructor and
 * exposed through read-only properties. The backing fields are internal, so code in the same
 * assembly can still change them.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace ControlUtilsUnit {
  public class TAlignedControl
  {
    public TAlignedControl(Borland.Vcl.TControl Control, int Position)
      : base()
    {
      FControl = Control;
      FPosition = Position;
    }
    [System.ComponentModel.Browsable(false)]
    public Borland.Vcl.TControl Control {
      get { return FControl; }
    }
    internal Borland.Vcl.TControl FControl;
    [System.ComponentModel.Browsable(false)]
    public int Position {
      get { return FPosition; }
    }
    internal int FPosition;
    public void Free() {
      Borland.Delphi.TObjectHelper.Free(this);
    }
    public object FieldAddress(string AName) {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref object Message) {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Forces the unit's class constructor to run before this type is first used.
    /// </summary>
    static TAlignedControl() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ControlUtilsUnit.Units.ControlUtilsUnit).TypeHandle);
    }
  }
}
