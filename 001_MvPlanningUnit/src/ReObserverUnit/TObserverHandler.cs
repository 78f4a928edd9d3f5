/*
 * Holds a list of IReObserver interfaces and broadcasts string messages to them. RegisterObserver
 * and UnregisterObserver change the list, and NotifyObservers calls ObserverNotification on each
 * entry in registration order, passing the message and a sender.
 */
namespace ReObserverUnit
{
using System.Windows.Forms;

[Borland.Delphi.TUnitNameAttribute("ReObserverUnit")]
public partial class TObserverHandler : System.IDisposable
{
  /// <summary>
  /// The order of this list is the order in which observers are notified.
  /// </summary>
  internal Borland.Vcl.TInterfaceList FObservers;
  protected internal bool Disposed_;
  public TObserverHandler()
  {
    FObservers = new Borland.Vcl.TInterfaceList();
  }    //Create

  /// <summary>
  /// Frees the observer list once; later calls do nothing.
  /// </summary>
  public virtual void Dispose()
  {
    if( !Disposed_)
    {
      FObservers.Free();
      Disposed_ = true;
    }
  }

  /// <summary>
  /// Sender is passed by ref on every call, so if one observer reassigns it, the observers after it
  /// receive the new object, while the caller's own reference stays unchanged. An exception from
  /// one observer ends the loop, so later observers miss that message. With no observers, stop is
  /// -1 and nothing runs.
  /// </summary>
  public void NotifyObservers( [System.Runtime.InteropServices.In] string Msg, object Sender)
  {
    int stop;
    int I;
    int FStart = 0;
    stop = FObservers.Count - 1;
    I = FStart;
    if ( stop >= I)
    {
      stop ++;
      do
      {
        ((IReObserver)FObservers.get_Items(I)).ObserverNotification( Msg, ref Sender);
        I ++;
      }
      while (! ( I  == stop )) ;
    }
  }    //NotifyObservers

  /// <summary>
  /// Observers are appended, so later registrations are notified after earlier ones.
  /// </summary>
  public void RegisterObserver( IReObserver Observer)
  {
    FObservers.Add( Observer);
  }    //RegisterObserver

  public void UnregisterObserver( IReObserver Observer)
  {
    FObservers.Remove( Observer);
  }    //UnregisterObserver

  /// <summary>
  /// Free and the members after it forward to Borland.Delphi.TObjectHelper to supply the usual
  /// Delphi TObject methods.
  /// </summary>
  public void Free()
  {
    Borland.Delphi.TObjectHelper.Free(this);
  }    //Free
  [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
  {
    return Borland.Delphi.TObjectHelper.ClassType(this);
  }    //ClassType
  [Borland.Delphi.TMethodAttribute(4u)]
  public static string ClassName( fs Self)
  {
    return Borland.Delphi.TObjectHelper.ClassName(Self);
  }    //TObserverHandler.ClassName
  [Borland.Delphi.TMethodAttribute(4u)]
  public static bool ClassNameIs( fs Self, [System.Runtime.InteropServices.In] string Name)
  {
    return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }    //TObserverHandler.ClassNameIs
  [Borland.Delphi.TMethodAttribute(4u)]
  [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent( fs Self)
  {
    return Borland.Delphi.TObjectHelper.ClassParent(Self);
  }    //TObserverHandler.ClassParent
  [Borland.Delphi.TMethodAttribute(4u)]
  public static System.Type ClassInfo( fs Self)
  {
    return Borland.Delphi.TObjectHelper.ClassInfo(Self);
  }    //TObserverHandler.ClassInfo
  [Borland.Delphi.TMethodAttribute(4u)]
  public static bool InheritsFrom( fs Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
  {
    return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }    //TObserverHandler.InheritsFrom
  [Borland.Delphi.TMethodAttribute(4u)]
  public static System.Reflection.MemberInfo MethodAddress( fs Self, [System.Runtime.InteropServices.In] string AName)
  {
    return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
  }    //TObserverHandler.MethodAddress
  [Borland.Delphi.TMethodAttribute(4u)]
  public static string MethodName( fs Self, System.Reflection.MemberInfo ACode)
  {
    return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
  }    //TObserverHandler.MethodName
  public object FieldAddress( [System.Runtime.InteropServices.In] string AName)
  {
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
  }    //FieldAddress
  public void Dispatch(ref object Message)
  {
    Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
  }    //Dispatch
  /// <summary>
  /// Forces the static constructor of the ReObserverUnit.Units.ReObserverUnit type to run before
  /// this class is first used.
  /// </summary>
  static TObserverHandler()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReObserverUnit.Units.ReObserverUnit).TypeHandle);
  }    //Create

}    //TObserverHandler

}    //Namespace ReObserverUnit
