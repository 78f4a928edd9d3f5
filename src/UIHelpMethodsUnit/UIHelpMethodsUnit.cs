// UIHelpMethodsUnit: the custom-button event of the folder browser (TBrowseFolder) and the unit class that
// ShowPathUnit initialises.
namespace UIHelpMethodsUnit
{
  public delegate void TCustomButtonClickEvent(object Sender);
  namespace Units { public sealed class UIHelpMethodsUnit { } }
}
