// UpdateAllegationsUnit (001): the class reference of TUpdateAllegations under the name TGenericCheckListFrame passes to AskUpdateAllegations.
namespace UpdateAllegationsUnit
{
  partial class TUpdateAllegations { public class kl : Borland.Delphi.Meta { public kl() { FInstanceTypeHandle = typeof(TUpdateAllegations).TypeHandle; } public static readonly kl brn = new kl(); } }
}
