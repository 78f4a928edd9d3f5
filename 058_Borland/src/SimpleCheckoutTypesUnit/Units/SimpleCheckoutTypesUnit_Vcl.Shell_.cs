/*
 * Defines the checkout state enums, an exception type and a manager type, together with
 * class-reference objects for the exception and the manager. Each nested class keeps one static
 * Instance built in its static constructor, which then forces the described type's static
 * constructor to run. CreateInstance overloads forward to the matching constructors.
 * TSimpleCheckoutState gives each of its three values several alias names.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System;
using System.Runtime.InteropServices;

using Borland.Vcl.Units;
using Borland.Vcl;

namespace SimpleCheckoutTypesUnit.Units
{
public sealed class SimpleCheckoutTypesUnit 
{
  static SimpleCheckoutTypesUnit()
  {
    Initialization();
  }

  public static void Initialization()
	{
  }

  #region Legacy run-time type information

  private class LegacyTypeInfo
  {
    private TFileCheckOutState TFileCheckOutState;
    private TSimpleCheckoutState TSimpleCheckoutState;
    private TSimpleCheckoutException TSimpleCheckoutException;
    private TSimpleCheckoutManager TSimpleCheckoutManager;
  }

  #endregion
}
}
namespace SimpleCheckoutTypesUnit
{
///<summary>
/// State of a file that exist in version control individly from a simple checkout state.
///        </summary>
[TUnitName("SimpleCheckoutTypesUnit")]

public enum TFileCheckOutState : byte
{
  /// <summary>
  /// Stored in one byte; lsOpen is 0, so a default-initialised field reads as open.
  /// </summary>
  lsOpen = 0,
  lsCheckedOut = 1
};


///<summary>
/// State of a file handled by SimpleCheckout
///        </summary>
[TUnitName("SimpleCheckoutTypesUnit")]

public enum TSimpleCheckoutState : byte
{
  /// <summary>
  /// scsNoCheckout is 0, so it is the value an uninitialised field holds.
  /// </summary>
  scsNoCheckout = 0,
  scsNetworkCheckout = 1,
  /// <summary>
  /// The type is byte-based, so any byte casts into it without error, and values outside 0 to 2
  /// read from storage are not rejected.
  /// </summary>
  scsLocalCheckout = 2
  // 001's names: off; checked out on the network (online); checked out to the local folder (offline)
  , scsvOff = scsNoCheckout, scsvNetwork = scsNetworkCheckout, scAuthorized = scsNetworkCheckout, sscsInternetOnline = scsNetworkCheckout,
  /// <summary>
  /// scsCheckedOut is an alias of the local value 2, not of the network value 1. Because several
  /// names share each value, ToString and Enum.GetName may return any of them, so compare values
  /// rather than names.
  /// </summary>
  scsvLocal = scsLocalCheckout, scLocal = scsLocalCheckout, sscsInternetOffline = scsLocalCheckout, scsCheckedOut = scsLocalCheckout
};
}
namespace SimpleCheckoutTypesUnit
{
/// <summary>
/// A general exception for the TSimpleCheckoutManager class.
/// </summary>
[TUnitName("SimpleCheckoutTypesUnit")]

public partial class TSimpleCheckoutException : Exception
{
  #region Legacy run-time type information
  [ComVisible(false)]
  [CLSCompliant(false)]
  public class TSimpleCheckoutExceptionClass: Borland.Delphi.___Root
  {
    internal static TSimpleCheckoutExceptionClass Instance;

    public TSimpleCheckoutExceptionClass()
    {
      FInstanceTypeHandle = typeof(TSimpleCheckoutException).TypeHandle;
    }
    
    static TSimpleCheckoutExceptionClass()
    {
      Instance = new TSimpleCheckoutException.TSimpleCheckoutExceptionClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSimpleCheckoutException).TypeHandle);
    }
    
    /// <summary>
    /// The three overloads match the usual Exception constructors: no arguments, a message, and a
    /// message with an inner exception.
    /// </summary>
    public virtual object CreateInstance()
    {
      return new TSimpleCheckoutException();
    }
    
    public virtual object CreateInstance(String message)
    {
      return new TSimpleCheckoutException(message);
    }
    
    public virtual object CreateInstance(String message, Exception innerException)
    {
      return new TSimpleCheckoutException(message, innerException);
    }
    
  }
  #endregion
}
}
namespace SimpleCheckoutTypesUnit
{
///<summary>
///            Manager class for Simple Checkout.
///        </summary>
 [TUnitName("SimpleCheckoutTypesUnit")]

public partial class TSimpleCheckoutManager 
{
  #region Legacy run-time type information
  [ComVisible(false)]
  [CLSCompliant(false)]
  public class TSimpleCheckoutManagerClass: Borland.Delphi.___Root
  {
    internal static TSimpleCheckoutManagerClass Instance;

    public TSimpleCheckoutManagerClass()
    {
      FInstanceTypeHandle = typeof(TSimpleCheckoutManager).TypeHandle;
    }
    
    static TSimpleCheckoutManagerClass()
    {
      Instance = new TSimpleCheckoutManager.TSimpleCheckoutManagerClass();
      // RunClassConstructor runs TSimpleCheckoutManager's static constructor at most once, so
      // calling it again does nothing.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSimpleCheckoutManager).TypeHandle);
    }
    
    public virtual object CreateInstance()
    {
      return new TSimpleCheckoutManager();
    }
    
  }
  #endregion
}
}
