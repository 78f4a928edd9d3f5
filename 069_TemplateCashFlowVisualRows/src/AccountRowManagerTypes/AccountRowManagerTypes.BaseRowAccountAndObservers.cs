/*
 * Gives TBaseRowAccount the usual Delphi object helpers and declares two observer lists that fan
 * notifications out through TEventObserver. Each list adds and removes handlers by casting the
 * typed delegate to TMethod. It notifies by passing DoEvent an argument array whose order matches
 * the handler's parameters. Each type here runs the AccountRowManagerTypes unit class constructor
 * from its own static constructor, so unit initialization has happened before any of them is used.
 */
namespace AccountRowManagerTypes
{
    using Borland.Delphi;
    using Borland.Vcl;
    using EventObserverUnit;
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("AccountRowManagerTypes")]
    public partial class TBaseRowAccount
    {
        /// <summary>
        /// Free, ClassType, ClassName and the other members below only forward to TObjectHelper,
        /// passing either this instance or the metaclass Self.
        /// </summary>
        public void Free() => TObjectHelper.Free(this);

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() => TObjectHelper.ClassType(this);

        [TMethod(4)]
        public static string ClassName(MetaClass Self) => TObjectHelper.ClassName(Self);

        [TMethod(4)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);

        [TMethod(4)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaClass Self) => TObjectHelper.ClassParent(Self);

        [TMethod(4)]
        public static Type ClassInfo(MetaClass Self) => TObjectHelper.ClassInfo(Self);

        [TMethod(4)]
        public static bool InheritsFrom(MetaClass Self, TClass AClass) => TObjectHelper.InheritsFrom(Self, AClass);

        [TMethod(4)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);

        [TMethod(4)]
        public static string MethodName(MetaClass Self, MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

        public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);
        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
        static TBaseRowAccount() => RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
    }

    /// <summary>
    /// Holds a pair of kind strings. LayoutKind.Auto lets the runtime choose the field order, so
    /// the struct has no fixed memory layout to rely on.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    [TUnitName("AccountRowManagerTypes")]
    public struct TExclusionData
    {
        public string Kind;
        public string NewKind;

        static TExclusionData() => RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
    }

    [TUnitName("AccountRowManagerTypes")]
    public class TValueChangedObserverList : TEventObserver
    {
        public void AddObserver([In] TValueChangedNotification Observer) => base.Add_((TMethod)Observer);
        public void RemoveObserver([In] TValueChangedNotification Observer) => base.Remove_((TMethod)Observer);

        /// <summary>
        /// When Observer is left null, every registered handler receives (Sender, OldValues,
        /// NewValues). When an Observer is given, only that delegate is called, whether or not it
        /// is in the list.
        /// </summary>
        public void NotifyObservers([In] object Sender, [In] TARMValues OldValues, [In] TARMValues NewValues, [In, DefaultParameterValue(null)] TValueChangedNotification Observer)
        {
            if (Observer == null)
                base.DoEvent(new object[] { Sender, OldValues, NewValues });
            else
                Observer(Sender, OldValues, NewValues);
        }

        static TValueChangedObserverList() => RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
    }

    [TUnitName("AccountRowManagerTypes")]
    public class TChangedObserverList : TEventObserver
    {
        public void AddObserver([In] TChangedNotification Observer) => base.Add_((TMethod)Observer);
        public void RemoveObserver([In] TChangedNotification Observer) => base.Remove_((TMethod)Observer);
        /// <summary>
        /// Always broadcasts to every registered handler; the array order Command, Sender, Data
        /// matches the TChangedNotification parameters.
        /// </summary>
        public void NotifyObservers([In] TChangedCommand Command, [In] object Sender, [In] object Data) => base.DoEvent(new object[] { Command, Sender, Data });
        static TChangedObserverList() => RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
    }
}
