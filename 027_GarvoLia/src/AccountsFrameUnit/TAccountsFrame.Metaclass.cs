/*
 * Gives TAccountsFrame a nested factory whose one shared instance sits in the static field type.
 * Constructing it records the frame's type handle and a parent taken from the TFrame factory.
 * CreateInstance returns a new frame owned by the given component, typed as object, so callers
 * must cast.
 */
using Borland.Vcl;
using System;
using Borland.Delphi;
namespace AccountsFrameUnit
{
  #region Classes
  [TUnitName("AccountsFrameUnit")]
  public partial class TAccountsFrame : Borland.Vcl.TFrame {
    #region Class Mechanics
      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class AccountsFrameFactory : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 {
      static public AccountsFrameFactory type = new AccountsFrameFactory();
      public AccountsFrameFactory() {
        FInstanceTypeHandle = typeof(TAccountsFrame).TypeHandle;
        FClassParent = global::Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
      }
      /// <summary>
      /// Static field initialisers run before this body, so type already exists when
      /// TAccountsFrame's static constructor is forced here.
      /// </summary>
      static AccountsFrameFactory() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAccountsFrame).TypeHandle);
      }
      public override object CreateInstance(System.ComponentModel.Component AOwner) {
        TAccountsFrame result = new TAccountsFrame(AOwner);
        return result;
      }
    }
    #endregion
  }
  #endregion
}
