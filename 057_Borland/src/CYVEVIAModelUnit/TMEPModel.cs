/*
 * A model base class that keeps a list of observers, a changed flag and a link to its model
 * manager. Subclasses call NotifyObservers, which passes the list to TMEPModelUtil unless the
 * virtual StopNotification vetoes it. Observers join and leave through AddObserver and
 * RemoveObserver, which also go through TMEPModelUtil. The IMEPModel members are explicit wrappers
 * around internal methods. FreeInterface fires meFreeModel and then detaches the manager. Dispose
 * frees the observer list once.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataModelTypes;
using DataModelTypes.Units;
using CYVEVIAEventUnit;
using CYVEVIAEventUnit.Units;

namespace CYVEVIAModelUnit
{
    [TUnitName("CYVEVIAModelUnit")]
    public partial class TMEPModel : IMEPModel, IDisposable
    {
        // Field declarations
        internal IMEPModelManager FModelManager;

        /// <summary>
        /// Backing field for AnythingChanged. It is read and written only through the virtual
        /// GetAnythingChanged and SetAnythingChanged, so subclasses can override either side.
        /// </summary>
        internal bool FAnythingChanged;

        /// <summary>
        /// Created in the constructor and freed in Dispose. Every observer operation hands this
        /// same list to TMEPModelUtil.
        /// </summary>
        internal TObjectList FObserverList;

        // Property declarations
        [Browsable(false)]
        public bool AnythingChanged
        {
            get
            {
                return GetAnythingChanged();
            }

            [param: In]
            set => SetAnythingChanged(value);
        }

        [Browsable(false)]
        public object ModelManager
        {
            get
            {
                return GetModelManager();
            }
        }

        /// <summary>
        /// Set after the first Dispose, so a second Dispose call does not free FObserverList again.
        /// </summary>
        protected internal bool Disposed_;

        internal IMEPModelManager GetModelManagerInterface()
        {
            return FModelManager;
        }

        /// <summary>
        /// The explicit IMEPModel members below each forward to the internal method of the same
        /// name. Calls through the interface and direct calls therefore share one code path,
        /// including virtual overrides.
        /// </summary>
        IMEPModelManager IMEPModel.GetModelManagerInterface()
        {
            return GetModelManagerInterface();
        }

        internal object GetInstance()
        {
            return this;
        }

        object IMEPModel.GetInstance()
        {
            return GetInstance();
        }

        /// <summary>
        /// Always returns fsReferenceCounted. The event is fired before FModelManager is cleared,
        /// so handlers of meFreeModel can still reach the manager through this model.
        /// </summary>
        internal TFreeState FreeInterface()
        {
            TFreeState result;
            result = TFreeState.fsReferenceCounted;
            TMEPEventManager.GetInstance().FireEvent(TMEPEvent.meFreeModel, this);
            // From here on, GetModelManager dereferences a null manager. It needs a manager that
            // is still set.
            FModelManager = null;
            return result;
        }

        TFreeState IMEPModel.FreeInterface()
        {
            return FreeInterface();
        }

        internal void AddObserver(IMEPModelNotification aNotification, string aDescription)
        {
            TMEPModelUtil.AddObserver(FObserverList, aNotification, aDescription);
        }

        void IMEPModel.AddObserver(IMEPModelNotification aNotification, string aDescription)
        {
            AddObserver(aNotification, aDescription);
        }

        internal void RemoveObserver(IMEPModelNotification aNotification)
        {
            TMEPModelUtil.RemoveObserver(FObserverList, aNotification);
        }

        void IMEPModel.RemoveObserver(IMEPModelNotification aNotification)
        {
            RemoveObserver(aNotification);
        }

        /// <summary>
        /// Returns the manager's own GetInstance result, not the interface reference held in
        /// FModelManager.
        /// </summary>
        internal object GetModelManager()
        {
            return GetModelManagerInterface().GetInstance();
        }

        protected internal virtual bool GetAnythingChanged()
        {
            return FAnythingChanged;
        }

        bool IMEPModel.GetAnythingChanged()
        {
            return GetAnythingChanged();
        }

        protected internal virtual void SetAnythingChanged([In] bool Value)
        {
            FAnythingChanged = Value;
        }

        void IMEPModel.SetAnythingChanged(bool Value)
        {
            SetAnythingChanged(Value);
        }

        /// <summary>
        /// Default is false, so every notification goes out. An override returns true for a
        /// command/value pair to drop that notification before any observer sees it.
        /// </summary>
        protected internal virtual bool StopNotification(int aCommand, object aValue)
        {
            return false;
        }

        /// <summary>
        /// For example, if a subclass returns true from StopNotification for command 5,
        /// NotifyObservers(5, x) returns here and no observer is called.
        /// </summary>
        protected internal void NotifyObservers(int aCommand, object aValue)
        {
            if (StopNotification(aCommand, aValue))
            {
                return;
            }

            TMEPModelUtil.NotifyObservers(FObserverList, this, aCommand, aValue);
        }

        /// <summary>
        /// The observer list exists from construction on, so AddObserver and RemoveObserver can be
        /// used at once. aModelManager is stored as given, including null.
        /// </summary>
        public TMEPModel(IMEPModelManager aModelManager)
        {
            FObserverList = new TObjectList();
            FModelManager = aModelManager;
        }

        /// <summary>
        /// Frees only the observer list. The model manager reference is left as it is.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FObserverList.Free();
                Disposed_ = true;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the MelveRa unit's class constructor to run before TMEPModel is first used.
        /// </summary>
        static TMEPModel()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MelveRa.Units.MelveRa).TypeHandle);
        }
    }
}
