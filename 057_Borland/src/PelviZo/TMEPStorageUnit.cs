/*
 * A storage unit that owns an ordered list of model managers, finds them by class name, creates
 * them on first request and joins a write pass on their behalf. Inserting a manager goes through
 * the factory, links the manager back to this unit, copies the reading flag and then runs Init
 * with the stored initializator. Deleting a manager marks it as destroying, fires a deleting
 * event, removes it from the list and then frees or disposes it. When the unit's reading flag
 * flips, the change is pushed to every manager. During a write the unit passes notifications,
 * entries and writers through to its managers and writes no stream of its own.
 */
namespace PelviZo
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    [TUnitName("PelviZo")]
    public partial class TMEPStorageUnit : StorageTypes.IStorageWriteEntry, StorageTypes.IWriteNotification, IDisposable
    {
        /// <summary>
        /// Runs the class constructor of the PelviZo unit type so that its static state, including
        /// StorageUnitIdCounter read by the instance constructor, is set up before any instance
        /// exists.
        /// </summary>
        static TMEPStorageUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
        }

        /// <summary>
        /// This method and the six after it are class-level helpers that take the metaclass as Self
        /// and hand it to TObjectHelper.
        /// </summary>
        [TMethod(4)]
        public static string ClassName(TMEPStorageUnit.MetaTMEPStorageUnit Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(TMEPStorageUnit.MetaTMEPStorageUnit Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TMEPStorageUnit.MetaTMEPStorageUnit Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(TMEPStorageUnit.MetaTMEPStorageUnit Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(TMEPStorageUnit.MetaTMEPStorageUnit Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(TMEPStorageUnit.MetaTMEPStorageUnit Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(TMEPStorageUnit.MetaTMEPStorageUnit Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Linear search that compares each stored manager's runtime class name with
        /// ModelManagerClass.Name using ordinal comparison, so only the simple name is matched. The
        /// first match wins. On a miss Index stays -1 and the result is false. With an empty list,
        /// num is -1, the loop body never runs and false is returned.
        /// </summary>
        internal bool FindModelManager(Type ModelManagerClass, out int Index)
        {
            int index, num;
            bool c1_1 = false;
            int num2 = 0;
            Index = -1;
            num = (this.FModelManagers.GetCount() - 1);
            index = num2;
            if (num >= index)
            {
                // num becomes the count, so the do-while covers indices 0 through count-1.
                num++;
                do
                {
                    if (0 == string.CompareOrdinal(TObjectHelper.ClassName(this.get_ModelManagers(index)), ModelManagerClass.Name))
                    {
                        Index = index;
                        c1_1 = true;
                        break;
                    }
                    index++;
                }
                while (index != num);
            }
            return c1_1;
        }

        /// <summary>
        /// Returns the object behind the interface at Index rather than the interface itself. The
        /// public get_ModelManagers accessor relies on this.
        /// </summary>
        internal object GetModelManagers(int Index)
        {
            return this.GetModelManagerInterfaces(Index).GetInstance();
        }

        internal DataModelTypes.IMEPModelManager GetModelManagerInterfaces(int Index)
        {
            // The as cast gives null if the stored item does not implement IMEPModelManager.
            return this.FModelManagers.Get(Index) as DataModelTypes.IMEPModelManager;
        }

        /// <summary>
        /// Managers are updated only when the susReading bit differs between the old and new value.
        /// Each manager then gets mmsReading set or cleared while its other flags are kept.
        /// Example: the old state has susReading and the new one does not, so mmsReading is cleared
        /// on every manager. Changes to other bits reach only FState.
        /// </summary>
        internal void SetState([In] DataModelTypes.TStorageUnitState Value)
        {
            if ((0 != (this.FState & DataModelTypes.TStorageUnitState.susReading)) != (0 != (Value & DataModelTypes.TStorageUnitState.susReading)))
            {
                int num2 = 0;
                int num = (this.ModelManagersCount - 1);
                int index = num2;
                if (num >= index)
                {
                    num++;
                    do
                    {
                        DataModelTypes.IMEPModelManager manager1 = this[index];
                        if (0 != (Value & DataModelTypes.TStorageUnitState.susReading))
                        {
                            manager1.SetState(manager1.GetState() | DataModelTypes.TModelManagerState.mmsReading);
                        }
                        else
                        {
                            manager1.SetState(manager1.GetState() & ~DataModelTypes.TModelManagerState.mmsReading);
                        }
                        index++;
                    }
                    while (index != num);
                }
            }
            // Assigned after the managers are updated, so in every branch FState ends as exactly
            // Value.
            this.FState = Value;
        }

        /// <summary>
        /// Indexer named ModelManagerInterfaces, returning the interface form of a manager.
        /// </summary>
        [IndexerName("ModelManagerInterfaces")]
        internal DataModelTypes.IMEPModelManager this[int Index]
        {
            get
            {
                return this.GetModelManagerInterfaces(Index);
            }
        }

        internal int GetModelManagersCount()
        {
            return this.FModelManagers.GetCount();
        }

        /// <summary>
        /// The order of steps matters. The manager is flagged mmsDestroying and the deleting event
        /// fires while it is still in the list, so listeners see it in that state. Only then is it
        /// removed. FreeInterface decides the cleanup: fsObject frees the underlying object, and
        /// any other result leads to Dispose if the interface supports it.
        /// </summary>
        internal void DeleteModelManager(int Index)
        {
            object obj2;
            DataModelTypes.IMEPModelManager manager1 = this[Index];
            manager1.SetState(manager1.GetState() | DataModelTypes.TModelManagerState.mmsDestroying);
            CYVEVIAEventUnit.TMEPEventManager.GetInstance().FireEvent(CYVEVIAEventUnit.TMEPEvent.meModelManagerDeleting, manager1.GetInstance());
            this.FModelManagers.Delete(Index);
            if (manager1.FreeInterface() == DataModelTypes.TFreeState.fsObject)
            {
                obj2 = manager1.GetInstance();
                // The local reference is dropped before the underlying object is freed.
                manager1 = null;
                TObjectHelper.Free(obj2);
            }
            else if (manager1 is IDisposable)
            {
                ((IDisposable) manager1).Dispose();
            }
        }

        /// <summary>
        /// Builds a new list on every call that holds, in manager order, only the managers
        /// supporting IWriteNotification. It is empty when no manager qualifies.
        /// </summary>
        internal IInterfaceList GetChildWriteNotifications()
        {
            int index, num;
            bool flag1;
            IInterfaceList list1 = new TInterfaceList();
            int num2 = 0;
            num = (this.ModelManagersCount - 1);
            index = num2;
            if (num >= index)
            {
                num++;
                do
                {
                    object obj2;
                    StorageTypes.IWriteNotification notification1;
                    flag1 = SysUtils.Supports(this.get_ModelManagers(index), typeof(StorageTypes.IWriteNotification).TypeHandle, out obj2);
                    notification1 = obj2 as StorageTypes.IWriteNotification;
                    if (flag1)
                    {
                        list1.Add(notification1);
                    }
                    index++;
                }
                while (index != num);
            }
            return list1;
        }

        internal string GetDescription()
        {
            // The description comes from a resource string rather than a literal.
            return Borland.Delphi.Units.System.LoadResString(typeof(DataModelStrings.Units.DataModelStrings), "DataModelStrings:DescriptionInStorageStr");
        }

        string StorageTypes.IStorageWriteEntry.GetDescription()
        {
            return this.GetDescription();
        }

        internal string GetEntryType()
        {
            // A fixed entry type string that identifies this kind of entry to the write manager.
            return "CYVEVIAStorageUnit";
        }

        string StorageTypes.IStorageWriteEntry.GetEntryType()
        {
            return this.GetEntryType();
        }

        /// <summary>
        /// Always allows writing.
        /// </summary>
        internal bool OkToWrite()
        {
            return true;
        }

        bool StorageTypes.IStorageWriteEntry.OkToWrite()
        {
            return this.OkToWrite();
        }

        /// <summary>
        /// Checks each manager separately against two interfaces. If it is an IStorageWriteEntry it
        /// is added under aParentEntry, and if it is an IStorageWriter it writes itself under the
        /// same parent. A manager can match both, and registration then comes before Write.
        /// aSettings is not passed on.
        /// </summary>
        internal void WriteChildren(StorageTypes.IWriteManager aWriteManager, [In] StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings)
        {
            int index, num;
            int num2 = 0;
            num = (this.ModelManagersCount - 1);
            index = num2;
            if (num >= index)
            {
                num++;
                do
                {
                    bool flag2, flag3;
                    object obj2;
                    StorageTypes.IStorageWriteEntry entry1;
                    StorageTypes.IStorageWriter writer1;
                    flag2 = SysUtils.Supports(this.get_ModelManagers(index), typeof(StorageTypes.IStorageWriteEntry).TypeHandle, out obj2);
                    entry1 = obj2 as StorageTypes.IStorageWriteEntry;
                    if (flag2)
                    {
                        aWriteManager.AddEntry(entry1, aParentEntry);
                    }
                    flag3 = SysUtils.Supports(this.get_ModelManagers(index), typeof(StorageTypes.IStorageWriter).TypeHandle, out obj2);
                    writer1 = obj2 as StorageTypes.IStorageWriter;
                    if (flag3)
                    {
                        writer1.Write(aWriteManager, aParentEntry);
                    }
                    index++;
                }
                while (index != num);
            }
        }

        void StorageTypes.IStorageWriteEntry.WriteChildren(StorageTypes.IWriteManager aWriteManager, StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings)
        {
            this.WriteChildren(aWriteManager, aParentEntry, aSettings);
        }

        /// <summary>
        /// Returns null, so the unit contributes no stream data of its own. WriteNext below does
        /// the same.
        /// </summary>
        internal TStream WriteFirst(StorageTypes.TWriteSettings aSettings)
        {
            return null;
        }

        TStream StorageTypes.IStorageWriteEntry.WriteFirst(StorageTypes.TWriteSettings aSettings)
        {
            return this.WriteFirst(aSettings);
        }

        internal TStream WriteNext(StorageTypes.TWriteSettings aSettings)
        {
            return null;
        }

        TStream StorageTypes.IStorageWriteEntry.WriteNext(StorageTypes.TWriteSettings aSettings)
        {
            return this.WriteNext(aSettings);
        }

        /// <summary>
        /// Adds nothing to the index node.
        /// </summary>
        internal void WriteToIndex(IXMLNode aNode, StorageTypes.TWriteSettings aSettings)
        {
        }

        void StorageTypes.IStorageWriteEntry.WriteToIndex(IXMLNode aNode, StorageTypes.TWriteSettings aSettings)
        {
            this.WriteToIndex(aNode, aSettings);
        }

        /// <summary>
        /// Passes the freshly built list of child notifications on to TStorageManager. The unit's
        /// own pre-write work is only this forwarding.
        /// </summary>
        internal void PreWrite(StorageTypes.IWriteManager aWriteManager)
        {
            StorageManagerUnit.TStorageManager.PreWriteNotification(this.GetChildWriteNotifications(), aWriteManager);
        }

        void StorageTypes.IWriteNotification.PreWrite(StorageTypes.IWriteManager aWriteManager)
        {
            this.PreWrite(aWriteManager);
        }

        /// <summary>
        /// Rebuilds the notification list instead of reusing the one from PreWrite, so the list
        /// matches the managers present at post-write time.
        /// </summary>
        internal void PostWrite(StorageTypes.IWriteManager aWriteManager)
        {
            StorageManagerUnit.TStorageManager.PostWriteNotification(this.GetChildWriteNotifications(), aWriteManager, -1);
        }

        void StorageTypes.IWriteNotification.PostWrite(StorageTypes.IWriteManager aWriteManager)
        {
            this.PostWrite(aWriteManager);
        }

        /// <summary>
        /// The Id is taken from the shared counter before the postfix increment, so each new unit
        /// gets the counter's current value. The initializator is kept for managers inserted later.
        /// Without UseFileStorage, FFileStorage stays null and so does FileStorage.
        /// </summary>
        public TMEPStorageUnit(DataModelTypes.IMEPModelManagerInitializator aModelManagerInitializator, [DefaultParameterValue(true)] bool UseFileStorage)
        {
            this.FId = PelviZo.Units.PelviZo.StorageUnitIdCounter++;
            this.FModelManagers = new TInterfaceList();
            this.FModelManagerInitializator = aModelManagerInitializator;
            this.FAnythingChanged = false;
            if (UseFileStorage)
            {
                this.FFileStorage = new FileStorageUnit.TFileStorage(this);
            }
        }

        /// <summary>
        /// Disposed_ turns a repeated call into a no-op. The file storage is freed before the
        /// managers. Managers are deleted from the last index down, so the indices still to be
        /// visited never shift. Example: a count of 3 deletes indices 2, 1 and 0.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                if (this.FFileStorage != null)
                {
                    this.FFileStorage.Free();
                }
                if (this.FModelManagers != null)
                {
                    int num2 = (this.FModelManagers.GetCount() - 1);
                    if (num2 >= 0)
                    {
                        do
                        {
                            this.DeleteModelManager(num2);
                            num2--;
                        }
                        while (num2 != -1);
                    }
                    this.FModelManagers = null;
                }
                this.FModelManagerInitializator = null;
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Returns an existing manager with the same class name instead of adding a duplicate. A
        /// new manager is added to the list and linked to this unit before Init runs, so Init sees
        /// a manager that is already registered. A unit in the reading state passes mmsReading on
        /// before Init. The result is the instance object, not the interface.
        /// </summary>
        public object InsertModelManager(Type ModelManagerClass)
        {
            object obj1;
            int num2;
            if (this.FindModelManager(ModelManagerClass, out num2))
            {
                obj1 = this.get_ModelManagers(num2);
            }
            else
            {
                DataModelTypes.IMEPModelManager manager1;
                manager1 = NorteTo.TMEPModelManagerFactory.CreateModelManager(ModelManagerClass);
                this.FModelManagers.Add(manager1);
                manager1.SetStorageUnit(this);
                if (0 != (this.State & DataModelTypes.TStorageUnitState.susReading))
                {
                    manager1.SetState(manager1.GetState() | DataModelTypes.TModelManagerState.mmsReading);
                }
                manager1.Init(this.FModelManagerInitializator);
                obj1 = manager1.GetInstance();
            }
            return obj1;
        }

        /// <summary>
        /// Returns null when no manager has that class name.
        /// </summary>
        public object FindModelManager(Type ModelManagerClass)
        {
            object obj1;
            int num2;
            if (this.FindModelManager(ModelManagerClass, out num2))
            {
                obj1 = this.get_ModelManagers(num2);
            }
            else
            {
                obj1 = null;
            }
            return obj1;
        }

        /// <summary>
        /// Does nothing when no manager matches.
        /// </summary>
        public void DeleteModelManager(Type ModelManagerClass)
        {
            int num1;
            if (this.FindModelManager(ModelManagerClass, out num1))
            {
                this.DeleteModelManager(num1);
            }
        }

        /// <summary>
        /// These TClass overloads turn the class into a Type through ClassInfo and then reuse the
        /// Type-based versions.
        /// </summary>
        public object InsertModelManager([TAliasType(typeof(TClass))] TClass ModelManagerClass)
        {
            return this.InsertModelManager(TObjectHelper.ClassInfo(ModelManagerClass));
        }

        public object FindModelManager([TAliasType(typeof(TClass))] TClass ModelManagerClass)
        {
            return this.FindModelManager(TObjectHelper.ClassInfo(ModelManagerClass));
        }

        public void DeleteModelManager([TAliasType(typeof(TClass))] TClass ModelManagerClass)
        {
            this.DeleteModelManager(TObjectHelper.ClassInfo(ModelManagerClass));
        }

        /// <summary>
        /// The unit's own flag short-circuits the check. Otherwise managers are asked in order, and
        /// the scan stops at the first one that reports a change. Example: managers reporting false
        /// then true stop the scan at index 1 and return true. An empty list gives the unit flag
        /// alone.
        /// </summary>
        public bool GetAnythingChanged()
        {
            bool flag1 = this.FAnythingChanged;
            if (!flag1)
            {
                int num2 = 0;
                int num = (this.FModelManagers.GetCount() - 1);
                int index = num2;
                if (num >= index)
                {
                    num++;
                    do
                    {
                        int num3;
                        // flag1 is always false when this runs, so num3 simply reflects this
                        // manager's answer.
                        if (!flag1 && !(this.FModelManagers.Get(index) as DataModelTypes.IMEPModelManager).GetAnythingChanged())
                        {
                            num3 = 0;
                        }
                        else
                        {
                            num3 = 1;
                        }
                        flag1 = 0 != num3;
                        if (flag1)
                        {
                            break;
                        }
                        index++;
                    }
                    while (index != num);
                }
            }
            return flag1;
        }

        /// <summary>
        /// Clears the flag on every manager first, then the unit's own flag.
        /// </summary>
        public void ResetAnythingChanged()
        {
            int num2 = 0;
            int num = (this.FModelManagers.GetCount() - 1);
            int index = num2;
            if (num >= index)
            {
                num++;
                do
                {
                    (this.FModelManagers.Get(index) as DataModelTypes.IMEPModelManager).ResetAnythingChanged();
                    index++;
                }
                while (index != num);
            }
            this.FAnythingChanged = false;
        }

        /// <summary>
        /// Setting true marks only the unit and leaves the managers alone. Setting false also
        /// resets every manager through ResetAnythingChanged.
        /// </summary>
        public void SetAnythingChanged(bool Value)
        {
            this.FAnythingChanged = Value;
            if (!Value)
            {
                this.ResetAnythingChanged();
            }
        }

        /// <summary>
        /// Writable, so the value taken from the counter at construction can be replaced.
        /// </summary>
        [DataModelTypes.TStorageUnitId, Browsable(false)]
        public int Id
        {
            [return: DataModelTypes.TStorageUnitId]
            get
            {
                return this.FId;
            }
            [param: DataModelTypes.TStorageUnitId]
            set
            {
                this.FId = value;
            }
        }

        /// <summary>
        /// A public accessor that returns the manager instance object at Index.
        /// </summary>
        [SpecialName]
        public object get_ModelManagers(int Index)
        {
            return this.GetModelManagers(Index);
        }

        [Browsable(false)]
        public int ModelManagersCount
        {
            get
            {
                return this.GetModelManagersCount();
            }
        }

        /// <summary>
        /// The setter goes through SetState so that a change of the reading flag reaches the
        /// managers.
        /// </summary>
        [Browsable(false)]
        public DataModelTypes.TStorageUnitState State
        {
            get
            {
                return this.FState;
            }
            [param: In]
            set
            {
                this.SetState(value);
            }
        }

        [Browsable(false)]
        public FileStorageUnit.TFileStorage FileStorage
        {
            get
            {
                return this.FFileStorage;
            }
        }

        /// <summary>
        /// Frees the object through TObjectHelper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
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
        /// Set from StorageUnitIdCounter in the constructor.
        /// </summary>
        internal int FId;

        /// <summary>
        /// The list of managers owned by this unit. Entries are freed or disposed when deleted, and
        /// the field is set to null on Dispose.
        /// </summary>
        internal IInterfaceList FModelManagers;

        internal DataModelTypes.IMEPModelManagerInitializator FModelManagerInitializator;

        /// <summary>
        /// Read by InsertModelManager to set the reading flag on new managers.
        /// </summary>
        internal DataModelTypes.TStorageUnitState FState;

        /// <summary>
        /// The unit-level part of the changed state only. Managers keep their own flags.
        /// </summary>
        internal bool FAnythingChanged;

        /// <summary>
        /// Guards Dispose against running its cleanup twice.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Null when the unit was built without file storage.
        /// </summary>
        internal FileStorageUnit.TFileStorage FFileStorage;
    }
}
