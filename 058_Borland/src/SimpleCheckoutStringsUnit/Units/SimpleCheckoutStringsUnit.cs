/*
 * Lists resource keys for checkout messages as string constants marked TResourceKeyString. Each
 * value is the unit name, a colon and the constant's own name, so the keys stay unique as long as
 * the constant names do. The values are keys only, not the message text.
 */
using Borland.Delphi;
using Borland.Delphi.Units;

using Borland.Vcl.Units;
using Borland.Vcl;

namespace SimpleCheckoutStringsUnit.Units
{
public sealed class SimpleCheckoutStringsUnit 
{
  /// <summary>
  /// The first group names error conditions such as failed copying, deleting, path creation and
  /// read-only or writable marking.
  /// </summary>
  [TResourceKeyString]
  public const string CanNotMarkCheckoutFileAsReadOnly = "SimpleCheckoutStringsUnit:CanNotMarkCheckoutFileAsReadOnly";
  [TResourceKeyString]
  public const string CanNotMarkCheckoutFileWritable = "SimpleCheckoutStringsUnit:CanNotMarkCheckoutFileWritable";
  [TResourceKeyString]
  public const string CanNotCopyFile = "SimpleCheckoutStringsUnit:CanNotCopyFile";
  [TResourceKeyString]
  public const string CanNotCreatePath = "SimpleCheckoutStringsUnit:CanNotCreatePath";
  [TResourceKeyString]
  public const string CanNotDeletePreviouseFile = "SimpleCheckoutStringsUnit:CanNotDeletePreviouseFile";
  [TResourceKeyString]
  public const string NotLocalFileToCheckIn = "SimpleCheckoutStringsUnit:NotLocalFileToCheckIn";
  [TResourceKeyString]
  public const string FileNotInNetworkOrLocalPath = "SimpleCheckoutStringsUnit:FileNotInNetworkOrLocalPath";
  [TResourceKeyString]
  public const string GetRelativePathFaild = "SimpleCheckoutStringsUnit:GetRelativePathFaild";
  [TResourceKeyString]
  public const string CanNotUpdateCheckOutMarkInFile = "SimpleCheckoutStringsUnit:CanNotUpdateCheckOutMarkInFile";
  [TResourceKeyString]
  public const string CanNotDeleteFileNotInLocalPath = "SimpleCheckoutStringsUnit:CanNotDeleteFileNotInLocalPath";
  /// <summary>
  /// Names ending in Msg start here and continue to the end of the list.
  /// </summary>
  [TResourceKeyString]
  public const string LocalCheckOutFilePathAlreadyExistMsg = "SimpleCheckoutStringsUnit:LocalCheckOutFilePathAlreadyExistMsg";
  /// <summary>
  /// The value sits on its own line only because of its length; it keeps the same unit-colon-name
  /// form.
  /// </summary>
  [TResourceKeyString]
  public const string MoveLocalFileOverNotCheckedOutNetworkFileMsg = 
    "SimpleCheckoutStringsUnit:MoveLocalFileOverNotCheckedOutNetworkFileMsg";
  [TResourceKeyString]
  public const string MoveLocalFileToNetworkNoPreviousFileExistMsg = 
    "SimpleCheckoutStringsUnit:MoveLocalFileToNetworkNoPreviousFileExistMsg";
  [TResourceKeyString]
  public const string UndoCheckoutOnNetworkFileWhenNoLocalExistMsg = 
    "SimpleCheckoutStringsUnit:UndoCheckoutOnNetworkFileWhenNoLocalExistMsg";
  [TResourceKeyString]
  public const string MoveLocalFileOverAnotherPersonsCheckedOutNetworkFileMsg = 
    "SimpleCheckoutStringsUnit:MoveLocalFileOverAnotherPersonsCheckedOutNetworkFileMsg";
  [TResourceKeyString]
  public const string NetworkFileNotCheckOutButLocalExist_RemoveLocalMsg = 
    "SimpleCheckoutStringsUnit:NetworkFileNotCheckOutButLocalExist_RemoveLocalMsg";
  [TResourceKeyString]
  public const string NetworkFileCheckOutByAnotherUser_RemoveLocalMsg = 
    "SimpleCheckoutStringsUnit:NetworkFileCheckOutByAnotherUser_RemoveLocalMsg";
  /// <summary>
  /// When adding a key, copy the constant's name into the value after the prefix exactly, with its
  /// spelling as it stands.
  /// </summary>
  [TResourceKeyString]
  public const string NetworkIsOnlineAskSwitchToNetworkMsg = "SimpleCheckoutStringsUnit:NetworkIsOnlineAskSwitchToNetworkMsg";
  [TResourceKeyString]
  public const string NetworkAndLocalPathsMayNotBePartOfEachOverMsg = 
    "SimpleCheckoutStringsUnit:NetworkAndLocalPathsMayNotBePartOfEachOverMsg";

  /// <summary>
  /// Reading the const keys does not run this constructor, because C# copies const values into the
  /// code that uses them.
  /// </summary>
  static SimpleCheckoutStringsUnit()
  {
    Initialization();
  }

  public static void Initialization()
  {
  }

}
}
