// placeholder, replaced at merge: 030's ShowPathUnit (pa's part, not yet in the build), which 050's TCustomerInfoForm
// opens for the logo path. The real folder picker is 030_Borland/src/ShowPathUnit; here the picker is cancelled.
namespace ShowPathUnit
{
  public class TShowPath { public static bool ShowPathDlgBox(ref string aPath, string aHelpTag) { return false; } }
}
namespace ShowPathUnit.Units
{
  public sealed class ShowPathUnit { }
}
// placeholder, replaced at merge: 030's LabeledLine (pa's part; its class reference 'l' is not declared yet), the caption
// line on 046's internet settings frame. The real control is 030_Borland/src/LabeledLine.
namespace LabeledLine
{
  public class TLabeledLine : Borland.Vcl.TGraphicControl { public TLabeledLine(System.ComponentModel.Component AOwner) : base(AOwner) { } }
}
namespace LabeledLine.Units
{
  public sealed class LabeledLine { }
}
