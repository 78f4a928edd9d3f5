/*
 * Holds string constants used by the checkout units: a lock value, three marker names, the local
 * folder and command-list file names, and a section name with two key names.
 */
using Borland.Delphi;
using Borland.Delphi.Units;

using Borland.Vcl.Units;
using Borland.Vcl;
namespace SimpleCheckoutConstUnit.Units
{
public sealed class SimpleCheckoutConstUnit 
{
  public const string SCO_LockedValue = "LOCKED";
  public const string SimpleCheckout = "SCO_CHECKEDOUT";
  public const string SimpleCheckoutName = "SCO_CHECKEDOUT_NAME";
  public const string SimpleCheckoutTime = "SCO_CHECKEDOUT_TIME";

  public const string CheckOutFolderName = "TORRORIX lokala filer";
  public const string CheckOutCommandListFile = "CheckOutCommandList.ccl";

  public const string SimpleCheckoutSection = "SimpleCheckout";
  public const string SimpleCheckoutStateKey = "State";
  public const string SimpleCheckoutUserNameKey = "UserName";

  /// <summary>
  /// Reading these const fields never triggers this constructor, because C# copies const values
  /// into the code that uses them.
  /// </summary>
  static SimpleCheckoutConstUnit()
  {
    Initialization();
  }

  public static void Initialization()
  {
  }

}
}
