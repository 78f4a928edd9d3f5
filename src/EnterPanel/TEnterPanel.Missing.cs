// EnterPanel's members that the first commit calls and does not declare: the panel's test of a control against
// a list of class names and the class list's test of a control against its switched-on classes.
namespace EnterPanel
{
  public partial class TEnterPanel
  {
    /// <summary>True when the control's class name is in the list.</summary>
    internal bool CheckColl(Borland.Vcl.TWinControl Ctrl, Borland.Vcl.TStringList Coll)
    {
      return Coll != null && Coll.IndexOf(Borland.Delphi.TObjectHelper.ClassName(Ctrl)) >= 0;
    }
  }
  public partial class TClassList
  {
    /// <summary>True when the control is of a switched-on class of the list (or a class derived from it).</summary>
    public bool FindClass(Borland.Vcl.TWinControl Ctrl)
    {
      for (int i = 0; i < (FClassArr == null ? 0 : FClassArr.Length); i++)
        if (FClassUsed[i] && Borland.Delphi.TObjectHelper.InheritsFrom(Ctrl, FClassArr[i])) return true;
      return false;
    }
  }
}
