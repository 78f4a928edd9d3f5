/*
 * Adapts the model layer's IObserver callback to a single TErrorChanged delegate. Each message
 * that reaches Changed, through the interface or directly, is passed straight to the handler set
 * through OnChanged. The remaining members forward to TObjectHelper, which gives instances Delphi
 * TObject-style class queries and Free.
 */
using Borland.Delphi;
using MvErrorOnPostUnit.Units;
using System;
using Borland.Delphi.Units;
using MvModelUnit;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
namespace MvErrorOnPostUnit
{
  [TUnitNameAttribute("MvErrorOnPostUnit")]
  public partial class TErrorOnPostObserver : IObserver
  {
    /// <summary>
    /// Holds only one handler and never combines delegates.
    /// </summary>
    internal TErrorChanged FErrorChanged = null;
    
    /// <summary>
    /// Synchronized locks on the instance, so get and set do not interleave with each other or with
    /// the event's add accessor.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TErrorChanged get_OnChanged()
    {
      return FErrorChanged;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnChanged(TErrorChanged Value)
    {
      FErrorChanged = Value;
    }
    
    [Browsable(false)]
    public event TErrorChanged OnChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        set_OnChanged(value);
      }
      remove { }
    }
    
    /// <summary>
    /// Invokes the handler without a null check, so OnChanged must be assigned before the observer
    /// receives any message.
    /// </summary>
    internal void Changed(IObserverMessage Msg)
    {
      FErrorChanged(Msg);
    }
    
    void IObserver.Changed(IObserverMessage Msg)
    {
      this.Changed(Msg);
    }
    
    /// <summary>
    /// Returns the class name from TObjectHelper.ClassName, wrapped as "- [name]".
    /// </summary>
    internal string GetObserverName()
    {
      string result;
      result = "- [" + ClassName(ClassType() as MetaTErrorOnPostObserver) + "]";
      return result;
    }
    
    string IObserver.GetObserverName()
    {
      return this.GetObserverName();
    }
    
    /// <summary>
    /// Release goes through TObjectHelper rather than a destructor declared on this type.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    public TClassType ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethodAttribute(4)]
    public static string ClassName(MetaTErrorOnPostObserver Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethodAttribute(4)]
    public static bool ClassNameIs(MetaTErrorOnPostObserver Self, [In()]string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethodAttribute(4)]
    public static TClassType ClassParent(MetaTErrorOnPostObserver Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethodAttribute(4)]
    public static Type ClassInfo(MetaTErrorOnPostObserver Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethodAttribute(4)]
    public static bool InheritsFrom(MetaTErrorOnPostObserver Self, TClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethodAttribute(4)]
    public static MemberInfo MethodAddress(MetaTErrorOnPostObserver Self, [In()]string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethodAttribute(4)]
    public static string MethodName(MetaTErrorOnPostObserver Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In()]string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Runs the unit's class constructor before this type's static members are used.
    /// </summary>
    static TErrorOnPostObserver()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.MvErrorOnPostUnit).TypeHandle);
    }
  }
}
