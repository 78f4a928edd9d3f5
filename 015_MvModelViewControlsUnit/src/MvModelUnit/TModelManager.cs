/*
 * Holds one root TMd tree and a list of observers, and handles loading, saving, addressing and
 * restructuring of that tree. Setting, loading or clearing the root first detaches the previous
 * root by clearing its ModelManager and change handler, then frees it; a new root is attached so
 * its change events reach Changed and OnChanged through ModelChanged. Observers are notified after
 * each of these swaps. Persistence uses an XML document whose "xml-model-manager" root element
 * holds app-version and file-version text nodes plus an "md" node, and reading builds the tree
 * from the registered model named by that node's "cs" child. Most of the remaining members forward
 * component and object behaviour to TComponentHelper, TPersistentHelper and TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit.Units;

namespace MvModelUnit
{
    /// <summary>
    ///	The Manager class for object oriented modelling of data structures.##+BR	A TModelManager maintains two main parts:##.nl +##TMd hierarchy - that contains data.##IObserver list - to inform observers about changes in the TMd hierarchy.##+/nl ##+NL##
    /// </summary>
    public partial class TModelManager : Component, IDisposable, IComponentProtectedFriend, IPersistentProtectedFriend
    {
        /// <summary>
        /// Replaces the root model, and the manager owns that root. The old root loses its change
        /// handler and its manager link before Free, so nothing it raises while being freed reaches
        /// this manager. A null Value leaves the manager with no model.
        /// </summary>
        internal void SetModel([In] TMd Value)
        {
            if (FModel != null)
            {
                FModel.set_OnChanged(null);
                FModel.ModelManager=null;
                FModel.Free();
            };
            FModel=Value;
            if (FModel != null)
            {
                FModel.ModelManager=this;
                FModel.set_OnChanged(new TModelChangeEvent(this.ModelChanged));
            }    ;
            // Runs after the swap, so observers that look the tree up again see the new root, or
            // none.
            FObserverList.NotifyObserversUnderAddress(SysUtils.EmptyStr,TObserverEvent.oeChanged);
        }

        /// <summary>
        /// Only a false value is passed down to the root's own Changed flag. Setting true changes
        /// only the manager's flag.
        /// </summary>
        internal void SetChanged(bool Value)
        {
            if (!Value)
            {
                if (FModel != null) FModel.Changed=false;
            };
            FChanged=Value;
        }

        /// <summary>
        /// Handler attached to the root's OnChanged. Any change the root reports marks the manager
        /// changed and raises OnChanged. The Md argument is not read.
        /// </summary>
        internal void ModelChanged(TMd Md)
        {
            FChanged=true;
            DoOnChanged();
        }

        /// <summary>
        /// After streaming at run time, but not in the designer, Clear(false) drops any model,
        /// notifies observers at "/" and raises OnInit. Registered observers are kept.
        /// </summary>
        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning)==0)
            {
                Clear(false);
            };
        }

        /// <summary>
        /// Explicit interface member that lets the component helper call the protected virtual
        /// Loaded, so overrides still run.
        /// </summary>
        void IComponentProtectedFriend.Loaded()
        {
            this.Loaded();
        }

        protected internal virtual void DoOnInit()
        {
            if (FOnInit!=null)
            {
                FOnInit(this);
            };
        }

        /// <summary>
        /// Returns the handler's answer, or false when no handler is assigned.
        /// </summary>
        protected internal virtual bool DoOnAddressDidNotExist(IAddress Address)
        {
            bool result;
            if (FOnAddressDidNotExist!=null)
                result=FOnAddressDidNotExist(this,Address);
            else
                result=false;        ;
            return result;
        }

        /// <summary>
        /// The sender parameter is ignored, and the event always passes this manager.
        /// </summary>
        protected internal virtual void DoOnManagerLoaded(TModelManager sender, string AppVersion, string FileAppVersion)
        {
            if (FOnManagerLoaded!=null)
            {
                FOnManagerLoaded(this,AppVersion,FileAppVersion);
            };
        }

        protected internal virtual void DoOnChanged()
        {
            if (FOnChanged!=null)
            {
                FOnChanged(this);
            };
        }

        /// <summary>
        /// The observer list is created here and lives until Dispose. FModel stays null until a
        /// model is set or loaded.
        /// </summary>
        public TModelManager(Component Owner)
        {
            TComponentHelper.Create(this,Owner);
            FChanged=false;
            FObserverList=new TObserverList();
        }

        /// <summary>
        /// Disposed_ guards the body, so a second call does nothing. The observer list is freed
        /// first, then the root is detached and freed, and only then is the base component
        /// disposed.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // FreeAndNil needs a ref to an object variable, so the field goes through a local
                // and is read back. Afterwards the field is null.
                object @object=FObserverList;
                SysUtils.FreeAndNil(ref @object);
                FObserverList=@object as TObserverList;
                if (FModel != null)
                {
                    FModel.ModelManager=null;
                    FModel.set_OnChanged(null);
                }    ;
                // The root is detached before this point, so its change handler cannot call
                // ModelChanged on a manager that is being torn down.
                object modelObject=FModel;
                SysUtils.FreeAndNil(ref modelObject);
                FModel=modelObject as TMd;
                base.Dispose();
                Disposed_=true;
            }    ;
        }

        /// <summary>
        /// Deep-copies Md by writing it into an in-memory XML document and rebuilding it through
        /// the registered model reader. No app-version or file-version nodes are written, and
        /// "1.01" is passed straight to the reader as the file version, the same value SaveModel
        /// writes. Returns null when the document has no "md" node under its root.
        /// </summary>
        [TMethod(4)]
        public static TMd DuplicateByStreaming(k Self, TMd Md, [DefaultParameterValue("")] string NewId)
        {
            TMd result=null;
            // The read path list exists only while the copy is read, and the finally block frees
            // it even when reading throws.
            FLastReadPath=new TStringList();
            try
            {
                IXMLDocument XMLDocument=new TXMLDocument(null);
                XMLDocument.SetOptions(default(TXMLDocOptions));
                // Whitespace is preserved and the encoding is fixed to ISO-8859-1, as in
                // SaveModel, so the copy goes through the same text handling as a saved file.
                XMLDocument.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
                XMLDocument.SetActive(true);
                XMLDocument.SetEncoding("ISO-8859-1");
                // The document element must exist before Md writes into it, because ToXmlElement
                // appends under the element it is given.
                XMLDocument.SetDocumentElement(XMLDocument.CreateElement("xml-model-manager",""));
                Md.ToXmlElement(XMLDocument.GetDocumentElement(),null);
                IXMLNode RootNode=XMLDocument.GetDocumentElement();
                IXMLNode MdNode=RootNode.GetChildNodes().FindNode("md");
                if (MdNode != null)
                {
                    // The text of "cs" selects the registered model entry whose reader builds the
                    // new tree from MdNode.
                    IXMLNode CSNode=MdNode.GetChildNodes().FindNode("cs");
                    result=TRegisteredModels.GetInstance(TRegisteredModels.i.dm).FindRegisterdModel(CSNode.GetText()).__n566f5a29dca06cb94da5635f(MdNode,"1.01",default(TMd.__n61fe8b8c67aa6043a72eb7fa)) as TMd;
                    // A non-empty NewId replaces the copy's FId. A null or empty NewId keeps the
                    // id that was serialized.
                    if (result != null && !string.IsNullOrEmpty(NewId)) result.FId=NewId;
                }    ;
            }
            finally
            {
                object @object=FLastReadPath;
                SysUtils.FreeAndNil(ref @object);
                FLastReadPath=@object as TStringList;
            };
            return result;
        }

        /// <summary>
        /// Writes Md alone to FileName, without app-version or file-version nodes. FLastWrittenMd
        /// is reset first so a value left by an earlier write is not reported for this one.
        /// </summary>
        [TMethod(4)]
        public static void SaveModelToFile(k Self, string FileName, TMd Md)
        {
            FLastWrittenMd=null;
            try
            {
                IXMLDocument XMLDocument=new TXMLDocument(null);
                XMLDocument.SetOptions(default(TXMLDocOptions));
                XMLDocument.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
                XMLDocument.SetActive(true);
                XMLDocument.SetEncoding("ISO-8859-1");
                XMLDocument.SetDocumentElement(XMLDocument.CreateElement("xml-model-manager",""));
                Md.ToXmlElement(XMLDocument.GetDocumentElement(),null);
                XMLDocument.SaveToFile(FileName);
            }
            catch (System.Exception E)
            {
                string What="";
                // The log names the model type and address only if FLastWrittenMd has been set by
                // the time the exception occurs. Otherwise What stays empty.
                if (FLastWrittenMd != null) What=FLastWrittenMd.GetType().Name+"Address="+FLastWrittenMd.GetAddress().GetAsString();
                CYVEVIALogUnit.TMEPLog.Log(SysUtils.Format("MV:TModelManager.SaveModelToFile [ClassName=%s] [Msg=%s] [WhatModel=%s]",new object[]
                                                                                                                                                  {
                                                                                                                                                      E.GetType().Name,
                                                                                                                                                      E.Message,
                                                                                                                                                      What
                                                                                                                                                  }));
                FLastWrittenMd=null;
                // After logging, the original exception is rethrown unchanged, so callers still
                // see the failure.
                throw ;
            }    ;
        }

        /// <summary>
        /// Assigning goes through SetModel, so setting a new root frees the previous one.
        /// </summary>
        [Browsable(false)]
        public TMd Model
        {
            get
            {
                return FModel;
            }
            [param: In]
            set { SetModel(value); }
        }

        /// <summary>
        /// Static, so every manager shares one filter. It is only stored here.
        /// </summary>
        [Browsable(false)]
        public static IReadMdFilter ReadMdFilter
        {
            get
            {
                return FReadMdFilter;
            }
            set { FReadMdFilter=value; }
        }

        /// <summary>
        /// Setting false also clears the root's flag through SetChanged.
        /// </summary>
        [Browsable(true)]
        public bool Changed
        {
            get
            {
                return FChanged;
            }
            set { SetChanged(value); }
        }

        /// <summary>
        /// Each event holds at most one handler: add replaces any existing handler instead of
        /// combining them.
        /// </summary>
        private TInitModelManagerEvent FOnInit;
        public event TInitModelManagerEvent OnInit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnInit(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { if (FOnInit == value) set_OnInit(null); }
        }
        /// <summary>
        /// Accessors are synchronized on the instance, like the event add and remove.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TInitModelManagerEvent get_OnInit()
        {
            return FOnInit;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnInit(TInitModelManagerEvent Value)
        {
            FOnInit=Value;
        }

        /// <summary>
        /// Same single-handler rule as OnInit. The handler's boolean result becomes the result of
        /// DoOnAddressDidNotExist.
        /// </summary>
        private TAddressDidNotExistEvent FOnAddressDidNotExist;
        public event TAddressDidNotExistEvent OnAddressDidNotExist
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnAddressDidNotExist(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { if (FOnAddressDidNotExist == value) set_OnAddressDidNotExist(null); }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TAddressDidNotExistEvent get_OnAddressDidNotExist()
        {
            return FOnAddressDidNotExist;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAddressDidNotExist(TAddressDidNotExistEvent Value)
        {
            FOnAddressDidNotExist=Value;
        }

        /// <summary>
        /// Same single-handler rule. DoOnManagerLoaded raises it once at the end of every
        /// LoadFromStream.
        /// </summary>
        private TManagerLoadedEvent FOnManagerLoaded;
        public event TManagerLoadedEvent OnManagerLoaded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnManagerLoaded(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { if (FOnManagerLoaded == value) set_OnManagerLoaded(null); }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TManagerLoadedEvent get_OnManagerLoaded()
        {
            return FOnManagerLoaded;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnManagerLoaded(TManagerLoadedEvent Value)
        {
            FOnManagerLoaded=Value;
        }

        /// <summary>
        /// Same single-handler rule. DoOnChanged raises it for each change the root reports.
        /// </summary>
        private TManagerChangeEvent FOnChanged;
        public event TManagerChangeEvent OnChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnChanged(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { if (FOnChanged == value) set_OnChanged(null); }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TManagerChangeEvent get_OnChanged()
        {
            return FOnChanged;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChanged(TManagerChangeEvent Value)
        {
            FOnChanged=Value;
        }

        /// <summary>
        /// Name handling is delegated to TComponentHelper. The public get_Name and set_Name go
        /// through the protected methods, so an override of SetName is honoured.
        /// </summary>
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        [return: TComponentName]
        public string get_Name()
        {
            return GetName();
        }

        protected internal virtual void SetName([In, TComponentName] string NewName)
        {
            TComponentHelper.SetName(this,NewName);
        }

        /// <summary>
        /// Explicit interface members like this one let the helpers reach the protected virtual
        /// methods, so overrides in subclasses still take effect.
        /// </summary>
        void IComponentProtectedFriend.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        public void set_Name([In, TComponentName] string NewName)
        {
            SetName(NewName);
        }

        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }

        /// <summary>
        /// Tag is stored and read by TComponentHelper, not in a field of this class.
        /// </summary>
        [return: Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        [Variant]
        [Browsable(true)]
        public object Tag
        {
            [return: Variant]
            get
            {
                return GetTag();
            }
            [param: Variant]
            set { SetTag(value); }
        }

        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this,Value);
        }

        protected internal void ChangeName([In, TComponentName] string NewName)
        {
            TComponentHelper.ChangeName(this,NewName);
        }

        /// <summary>
        /// Streaming hooks such as DefineProperties, ReadState and WriteState use the default
        /// component behaviour. The model tree is not written here; it is saved separately through
        /// SaveToStream.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this,Filer);
        }

        void IPersistentProtectedFriend.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
        {
            TComponentHelper.GetChildren(this,Proc,Root);
        }

        void IComponentProtectedFriend.GetChildren(TGetChildProc Proc, Component Root)
        {
            this.GetChildren(Proc,Root);
        }

        protected internal virtual Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }

        Component IComponentProtectedFriend.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        protected internal virtual Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }

        Component IComponentProtectedFriend.GetChildParent()
        {
            return this.GetChildParent();
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }

        MarshalByRefObject IPersistentProtectedFriend.GetOwner()
        {
            return this.GetOwner();
        }

        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        /// <summary>
        /// Forwards dispose notifications to the helper.
        /// </summary>
        protected internal void HandleDisposed(object Sender, EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this,Sender,Args);
        }

        protected internal virtual void Notification(Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this,AComponent,Operation);
        }

        void IComponentProtectedFriend.Notification(Component AComponent, TOperation Operation)
        {
            this.Notification(AComponent,Operation);
        }

        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }

        void IComponentProtectedFriend.PaletteCreated()
        {
            this.PaletteCreated();
        }

        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this,Reader);
        }

        void IComponentProtectedFriend.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
        }

        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this,Value);
        }

        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
        {
            TComponentHelper.SetDesigning(this,Value,SetChildren);
        }

        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this,Value);
        }

        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this,Value);
        }

        protected internal virtual void SetChildOrder(Component Child, int Order)
        {
            TComponentHelper.SetChildOrder(this,Child,Order);
        }

        void IComponentProtectedFriend.SetChildOrder(Component Child, int Order)
        {
            this.SetChildOrder(Child,Order);
        }

        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }

        void IComponentProtectedFriend.Updating()
        {
            this.Updating();
        }

        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }

        void IComponentProtectedFriend.Updated()
        {
            this.Updated();
        }

        protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
        {
            TComponentHelper.ValidateRename(this,AComponent,CurName,NewName);
        }

        void IComponentProtectedFriend.ValidateRename(Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent,CurName,NewName);
        }

        protected internal virtual void ValidateContainer(Component AComponent)
        {
            TComponentHelper.ValidateContainer(this,AComponent);
        }

        void IComponentProtectedFriend.ValidateContainer(Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        protected internal virtual void ValidateInsert(Component AComponent)
        {
            TComponentHelper.ValidateInsert(this,AComponent);
        }

        void IComponentProtectedFriend.ValidateInsert(Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }

        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this,Writer);
        }

        void IComponentProtectedFriend.WriteState(TWriter Writer)
        {
            this.WriteState(Writer);
        }

        /// <summary>
        /// Public component operations from here on are plain forwards to TComponentHelper.
        /// </summary>
        public void DestroyComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }

        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }

        public virtual bool ExecuteAction(TBasicAction Action)
        {
            return TComponentHelper.ExecuteAction(this,Action);
        }

        public Component FindComponent([In] string AName)
        {
            return TComponentHelper.FindComponent(this,AName);
        }

        public void FreeNotification(Component AComponent)
        {
            TComponentHelper.FreeNotification(this,AComponent);
        }

        public void RemoveFreeNotification(Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this,AComponent);
        }

        public TComponentEnumerator GetEnumerator()
        {
            return TComponentHelper.GetEnumerator(this);
        }

        public virtual Component GetParentComponent()
        {
            return TComponentHelper.GetParentComponent(this);
        }

        public virtual string GetNamePath()
        {
            return TComponentHelper.GetNamePath(this);
        }

        public virtual bool HasParent()
        {
            return TComponentHelper.HasParent(this);
        }

        public void InsertComponent(Component AComponent)
        {
            TComponentHelper.InsertComponent(this,AComponent);
        }

        public void RemoveComponent(Component AComponent)
        {
            TComponentHelper.RemoveComponent(this,AComponent);
        }

        public virtual void SetParentComponent(Component Value)
        {
            TComponentHelper.SetParentComponent(this,Value);
        }

        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this,IsSubComponent);
        }

        public virtual bool UpdateAction(TBasicAction Action)
        {
            return TComponentHelper.UpdateAction(this,Action);
        }

        public bool IsImplementorOf([In, IInterface] object I)
        {
            return TComponentHelper.IsImplementorOf(this,I);
        }

        public bool ReferenceInterface([In, IInterface] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this,I,Operation);
        }

        public static void ChangeComponentName(Component Instance, [In] string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance,NewName);
        }

        public static void SetComponentParent(Component Instance, Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance,Parent);
        }

        /// <summary>
        /// Assignment between persistent objects is delegated to TPersistentHelper.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this,Dest);
        }

        void IPersistentProtectedFriend.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this,Source);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Free goes through TObjectHelper. SetModel, Dispose and Clear call Free on the TMd root,
        /// not on the manager.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TObjectClass))]
        public TObjectClass ClassType()
        {
            return TObjectHelper.ClassType(this) as TObjectClass;
        }

        /// <summary>
        /// Class-level queries take a k instance as Self and forward it to TObjectHelper.
        /// </summary>
        [TMethod(4)]
        public static string ClassName(k Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(k Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self,Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(TObjectClass))]
        public static TObjectClass ClassParent(k Self)
        {
            return TObjectHelper.ClassParent(Self) as TObjectClass;
        }

        [TMethod(4)]
        public static System.Type ClassInfo(k Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(k Self, TObjectClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self,AClass);
        }

        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(k Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self,AName);
        }

        [TMethod(4)]
        public static string MethodName(k Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self,ACode);
        }

        /// <summary>
        /// Instance-level object services are forwarded to TObjectHelper with this instance.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this,AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this,ref Message);
        }

        /// <summary>
        /// Runs the class constructor of MvModelUnit.Units.MvModelUnit before any TModelManager
        /// member is used, so that unit's static setup is done first.
        /// </summary>
        static TModelManager()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class k : TObjectClass
        {
            /// <summary>
            /// Stores the TModelManager type handle in FInstanceTypeHandle.
            /// </summary>
            public k()
            {
                FInstanceTypeHandle=typeof(TModelManager).TypeHandle;
            }

            /// <summary>
            /// Assigns a new k instance to dp and makes sure TModelManager's own class constructor
            /// has run.
            /// </summary>
            static k()
            {
                dp=new TModelManager.k();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TModelManager).TypeHandle);
            }

            /// <summary>
            /// Creates a TModelManager with the given owner.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(Component Owner)
            {
                return new TModelManager(Owner);
            }

            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this,Register,ClassID,ProgID);
            }
        }

        /// <summary>
        /// Replaces the root with the model read from S. The current root is detached and freed
        /// before reading. If LoadModel throws, the manager is left with no model and observers are
        /// not notified. OnManagerLoaded is raised after a successful read even when the stream
        /// held no "md" node, with the file's app-version or "" when it has none.
        /// </summary>
        public void LoadFromStream(string AppVersion, TStream S)
        {
            if (FModel != null)
            {
                FModel.ModelManager=null;
                FModel.set_OnChanged(null);
            }
            string FileAppVersion;
            object @object=FModel;
            SysUtils.FreeAndNil(ref @object);
            FModel=@object as TMd;
            // LoadModel does not attach its result, so the manager link and change handler are set
            // just below.
            FModel=LoadModel(AppVersion,S,out FileAppVersion);
            if (FModel != null)
            {
                FModel.ModelManager=this;
                FModel.set_OnChanged(new TModelChangeEvent(this.ModelChanged));
                // Observers are notified here through NotifyObserversOnModels with the new root,
                // not through the address-based call that SetModel uses.
                FObserverList.NotifyObserversOnModels(FModel,TObserverEvent.oeChanged);
            }
            DoOnManagerLoaded(this,AppVersion,FileAppVersion);
        }

        /// <summary>
        /// Writes the current root with AppVersion and the optional Param.
        /// </summary>
        public void SaveToStream(string AppVersion, TStream S, [DefaultParameterValue(null)] TWriteXmlParam Param)
        {
            SaveModel(FModel,AppVersion,S,Param);
        }

        /// <summary>
        /// The file stream is freed in the finally block even when writing fails.
        /// </summary>
        public void SaveToFile(string AppVersion, string FileName, [DefaultParameterValue(null)] TWriteXmlParam Param)
        {
            TFileStream FileStream=new TFileStream(FileName,65535);
            try
            {
                SaveToStream(AppVersion,FileStream,Param);
            }
            finally
            {
                FileStream.Free();
            }    ;
        }

        /// <summary>
        /// Parses S and lets the document detect the encoding (xetUnknown). The app-version and
        /// file-version texts default to "" when their nodes are missing, and the file version is
        /// handed to the model reader. Returns null when there is no "md" node, and the result is
        /// not attached to this manager. For example, a stream written by SaveModel with AppVersion
        /// "2.0" yields FileAppVersion "2.0" and passes "1.01" to the reader.
        /// </summary>
        public TMd LoadModel(string AppVersion, TStream S, out string FileAppVersion)
        {
            TMd result=null;
            FLastReadPath=new TStringList();
            try
            {
                IXMLDocument XMLDocument=new TXMLDocument(null);
                XMLDocument.SetOptions(default(TXMLDocOptions));
                XMLDocument.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
                XMLDocument.LoadFromStream(S,TXMLEncodingType.xetUnknown);
                IXMLNode RootNode=XMLDocument.GetDocumentElement();
                IXMLNode node=RootNode.GetChildNodes().FindNode("app-version");
                if (node != null)
                {
                    // FileAppVersion is assigned on both branches, so the out parameter is always
                    // set once the document has parsed.
                    FileAppVersion=node.GetText();
                }
                else
                {
                    FileAppVersion="";
                }    ;
                IXMLNode NodeFileVersion=RootNode.GetChildNodes().FindNode("file-version");
                string FileVersion;
                if (NodeFileVersion != null)
                {
                    FileVersion=NodeFileVersion.GetText();
                }
                else
                {
                    FileVersion="";
                }    ;
                IXMLNode MdNode=RootNode.GetChildNodes().FindNode("md");
                if (MdNode != null)
                {
                    IXMLNode CSNode=MdNode.GetChildNodes().FindNode("cs");
                    result=TRegisteredModels.GetInstance(TRegisteredModels.i.dm).FindRegisterdModel(CSNode.GetText()).__n566f5a29dca06cb94da5635f(MdNode,FileVersion,default(TMd.__n61fe8b8c67aa6043a72eb7fa)) as TMd;
                }    ;
                // The read path is freed on the success path here and again in the catch block,
                // not in a finally, because the catch block needs its CommaText for the log before
                // freeing it.
                object readPath=FLastReadPath;
                SysUtils.FreeAndNil(ref readPath);
                FLastReadPath=readPath as TStringList;
            }
            catch (System.Exception E)
            {
                // The log records the exception class, the message and the read path gathered so
                // far. The exception is then rethrown.
                CYVEVIALogUnit.TMEPLog.Log(SysUtils.Format("MV:TModelManager.LoadModel [ClassName=%s] [Msg=%s] [ReadPath=%s",new object[]
                                                                                                                                                       {
                                                                                                                                                           E.GetType().Name,
                                                                                                                                                           E.Message,
                                                                                                                                                           FLastReadPath.CommaText
                                                                                                                                                       }));
                object readPath=FLastReadPath;
                SysUtils.FreeAndNil(ref readPath);
                FLastReadPath=readPath as TStringList;
                throw ;
            }    ;
            return result;
        }

        /// <summary>
        /// Serializes any model, not only the root, into S. The root element gets app-version
        /// (AppVersion), file-version "1.01" and then the model's own element, written with Param.
        /// CopyModel uses this for subtrees.
        /// </summary>
        public void SaveModel(TMd aModel, string AppVersion, TStream S, [DefaultParameterValue(null)] TWriteXmlParam Param)
        {
            FLastWrittenMd=null;
            try
            {
                IXMLDocument XMLDocument=new TXMLDocument(null);
                XMLDocument.SetOptions(default(TXMLDocOptions));
                XMLDocument.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
                XMLDocument.SetActive(true);
                XMLDocument.SetEncoding("ISO-8859-1");
                XMLDocument.SetDocumentElement(XMLDocument.CreateElement("xml-model-manager",""));
                // The version nodes are appended before the model, and LoadModel looks all three
                // children up by name under the root element.
                TMd.AppendTextNode(TMd.j.dn,XMLDocument.GetDocumentElement(),"app-version",AppVersion);
                TMd.AppendTextNode(TMd.j.dn,XMLDocument.GetDocumentElement(),"file-version","1.01");
                aModel.ToXmlElement(XMLDocument.GetDocumentElement(),Param);
                XMLDocument.SaveToStream(S);
            }
            catch (System.Exception E)
            {
                string What="";
                // As in SaveModelToFile, the model type and address appear only if FLastWrittenMd
                // was set before the failure.
                if (FLastWrittenMd != null) What=FLastWrittenMd.GetType().Name+" Address="+FLastWrittenMd.GetAddress().GetAsString();
                CYVEVIALogUnit.TMEPLog.Log(SysUtils.Format("MV:TModelManager.SaveModel [ClassName=%s] [Msg=%s] [WhatModel=%s]",new object[]
                                                                                                                                                 {
                                                                                                                                                     E.GetType().Name,
                                                                                                                                                     E.Message,
                                                                                                                                                     What
                                                                                                                                                 }));
                FLastWrittenMd=null;
                throw ;
            }    ;
        }

        /// <summary>
        /// One-based substring that clamps instead of throwing: Index below 1 becomes 1, Count is
        /// cut to what remains, and null, Count at most 0 or Index past the end give "". Example:
        /// CopyText("Doc2",4,10) keeps Index 4, cuts Count to 1 and returns "2";
        /// CopyText("Doc2",5,1) returns "".
        /// </summary>
        private static string CopyText(string S, int Index, int Count)
        {
            if (S == null) return "";
            if (Index < 1) Index=1;
            if (Index > S.Length || Count <= 0) return "";
            if (Count > S.Length-Index+1) Count=S.Length-Index+1;
            return S.Substring(Index-1,Count);
        }

        /// <summary>
        /// Resolves an address against the root. The first path segment must start with the root's
        /// Id, compared without regard to case by AnsiSameText. The rest of that segment is passed
        /// as the index string to the root's GetModelFromAddressAndIndex, starting at level 1.
        /// Example: root Id "Doc" and segment "doc2" give the prefix "doc", which matches, and the
        /// index "2". Returns null when the address has no segments, there is no root or the prefix
        /// differs.
        /// </summary>
        public TMd GetModelWithAddress(IAddress Address)
        {
            TMd result=null;
            if (Address.PathIndexCount() > 0)
            {
                string PathSegment=Address.GetAddressPathIndex(0);
                if (FModel != null)
                {
                    string md_id=FModel.Id;
                    int idLength=md_id != null ? md_id.Length : 0;
                    if (SysUtils.AnsiSameText(CopyText(PathSegment,1,idLength),md_id))
                    {
                        // Count is the whole segment length, which CopyText cuts down to the
                        // characters after the id. When the segment equals the id, the index is
                        // "".
                        string modelIndex=CopyText(PathSegment,idLength+1,PathSegment != null ? PathSegment.Length : 0);
                        result=FModel.GetModelFromAddressAndIndex(Address,modelIndex,1);
                    };
                };
            };
            return result;
        }

        /// <summary>
        /// Convenience overload that builds a TAddress from the string, with "" and a default third
        /// argument.
        /// </summary>
        public TMd GetModelWithAddress(string Address)
        {
            return GetModelWithAddress(new TAddress(Address,"",default(TAddress.ce)));
        }

        /// <summary>
        /// AndAllChildren is passed on to the observer list along with the address.
        /// </summary>
        public void RegisterObserverToModel(IAddress Address, IObserver Observer, [DefaultParameterValue(false)] bool AndAllChildren)
        {
            FObserverList.Add(Address,Observer,AndAllChildren);
        }

        public void UnregisterObserverInModel(IAddress Address, IObserver Observer)
        {
            FObserverList.Remove(Address,Observer);
        }

        public void RemoveAllObservers()
        {
            FObserverList.Clear();
        }

        /// <summary>
        /// Parses the string into a TAddress and deletes through the IAddress overload.
        /// </summary>
        public void DeleteModel(string Address)
        {
            IAddress iAddress=new TAddress(Address,"",default(TAddress.ce));
            DeleteModel(iAddress);
        }

        /// <summary>
        /// Does nothing when the address does not resolve. A model with an owner is extracted from
        /// that owner. An ownerless one is handled as the root: the manager drops it and notifies
        /// observers at "/". In both cases the model is then freed.
        /// </summary>
        public void DeleteModel(IAddress Address)
        {
            TMd Model=GetModelWithAddress(Address);
            if (Model != null)
            {
                if (Model.FOwner != null)
                {
                    Model.FOwner.ExtractModel(Model);
                }
                else
                {
                    FModel.ModelManager=null;
                    FModel=null;
                    FObserverList.NotifyObserversUnderAddress("/",TObserverEvent.oeChanged);
                };
                Model.Free();
            }    ;
        }

        /// <summary>
        /// Moves a model under a new parent. Nothing changes unless both addresses resolve. The
        /// model is detached from its owner, or from the manager when it has none, observers at its
        /// old address are notified, and then it is added to the new parent.
        /// </summary>
        public void MoveModel(IAddress ModelAddress, IAddress NewParentModelAddress)
        {
            TMd Model=GetModelWithAddress(ModelAddress);
            if (Model != null)
            {
                TMd NewParentModel=GetModelWithAddress(NewParentModelAddress);
                if (NewParentModel != null)
                {
                    if (Model.FOwner != null)
                    {
                        Model.FOwner.ExtractModel(Model);
                    }
                    else
                    {
                        FModel.ModelManager=null;
                        FModel=null;
                        FObserverList.NotifyObserversUnderAddress("/",TObserverEvent.oeChanged);
                    };
                    // The old address string is taken before AddModel, while it still names where
                    // the model was.
                    FObserverList.NotifyObserversUnderAddress(ModelAddress.GetAsString(),TObserverEvent.oeChanged);
                    NewParentModel.AddModel(Model,true);
                }    ;
            }    ;
        }

        /// <summary>
        /// Copies a model by serializing it with SaveModel into a memory stream and reading it back
        /// with LoadModel. Any model already at ToAddress is deleted first. Only an unindexed
        /// destination (GetRow() == -1) is accepted: the copy takes the last path segment as its
        /// FId and is added to the model at the destination's owner address. Nothing happens when
        /// the source does not resolve, and the stream is freed in every case.
        /// </summary>
        public void CopyModel(IAddress FromAddress, IAddress ToAddress)
        {
            TMemoryStream ms=new TMemoryStream();
            try
            {
                TMd Model=GetModelWithAddress(FromAddress);
                if (Model != null)
                {
                    SaveModel(Model,"",ms,null);
                    // Rewinds the stream that SaveModel just filled, so LoadModel reads from its
                    // start.
                    ms.Position=0;
                    TMd toModel=GetModelWithAddress(ToAddress);
                    if (toModel != null)
                    {
                        toModel.FModelManager.DeleteModel(ToAddress);
                    };
                    string FileAppVersion;
                    toModel=LoadModel("",ms,out FileAppVersion);
                    if (ToAddress.GetRow() == -1)
                    {
                        // For example, a destination whose last segment is "Item" gives the copy
                        // the FId "Item", whatever id the source had.
                        toModel.FId=ToAddress.GetAddressPathIndex(ToAddress.PathIndexCount()-1);
                        GetModelWithAddress(ToAddress.GetOwnerAddress()).AddModel(toModel,false);
                        FObserverList.NotifyObserversUnderAddress(ToAddress.GetAsString(),TObserverEvent.oeChanged);
                    }
                    else
                    {
                        throw new System.Exception("TModelManager.CopyModel: Indexed \"To address\" is not supported.");
                    }    ;
                }    ;
            }
            finally
            {
                ms.Free();
            };
        }

        /// <summary>
        /// Adds Model under the model at ParentModelAddress. A null address, one with no segments
        /// or one with an empty first segment goes to the TMd overload with a null parent, which
        /// throws cCanNotAddModel, so this method never sets a root. An address that does not
        /// resolve throws cCanNotFindParentModel, formatted with the address string.
        /// </summary>
        public TMd AddModel(IAddress ParentModelAddress, TMd Model)
        {
            TMd result;
            if (ParentModelAddress != null && ParentModelAddress.PathIndexCount() > 0 && !string.IsNullOrEmpty(ParentModelAddress.GetAddressPathIndex(0)))
            {
                TMd ParentModel=GetModelWithAddress(ParentModelAddress);
                if (ParentModel != null)
                {
                    result=AddModel(ParentModel,Model);
                }
                else
                {
                    throw new System.Exception(SysUtils.Format(TMd.GetResourceString(typeof(MvModelUnit.Units.MvModelUnit),"MvModelUnit:cCanNotFindParentModel"),new object[]
                                                                                                                                                                                                           {
                                                                                                                                                                                                               ParentModelAddress.GetAsString()
                                                                                                                                                                                                           }));
                }    ;
            }
            else
            {
                result=AddModel((TMd)null,Model);
            }    ;
            return result;
        }

        /// <summary>
        /// Returns the same Model it was given, after the parent's AddModel(Model, true) accepts
        /// it. A null parent throws cCanNotAddModel.
        /// </summary>
        public TMd AddModel(TMd ParentModel, TMd Model)
        {
            TMd result=Model;
            if (ParentModel != null)
            {
                ParentModel.AddModel(Model,true);
            }
            else
            {
                throw new System.Exception(TMd.GetResourceString(typeof(MvModelUnit.Units.MvModelUnit),"MvModelUnit:cCanNotAddModel"));
            }    ;
            return result;
        }

        /// <summary>
        /// True exactly when GetModelWithAddress resolves the address to a model.
        /// </summary>
        public bool ModelExists(IAddress Address)
        {
            return GetModelWithAddress(Address) != null;
        }

        /// <summary>
        /// With FreeObserverList true, every observer is removed without notice and the root is
        /// detached and freed. With false, observers are kept and told "/" changed after the root
        /// is detached, then the old root is freed. Both paths end by raising OnInit.
        /// </summary>
        public void Clear([DefaultParameterValue(false)] bool FreeObserverList)
        {
            if (FreeObserverList)
            {
                if (FModel != null)
                {
                    FModel.ModelManager=null;
                    FModel.set_OnChanged(null);
                }    ;
                FObserverList.Clear();
                object @object=FModel;
                SysUtils.FreeAndNil(ref @object);
                FModel=@object as TMd;
            }
            else
            {
                if (FModel != null)
                {
                    FModel.ModelManager=null;
                    FModel.set_OnChanged(null);
                }    ;
                TMd Md=FModel;
                FModel=null;
                // Observers are notified while FModel is already null, so a lookup they make finds
                // no model.
                FObserverList.NotifyObserversUnderAddress("/",TObserverEvent.oeChanged);
                if (Md != null) Md.Free();
            }    ;
            DoOnInit();
        }

        /// <summary>
        /// Gives the root to the caller, who then owns it: the manager no longer references or
        /// frees it, and observers are told "/" changed. A current root is required, since FModel
        /// is used before any check.
        /// </summary>
        public TMd GetAndRemoveModel()
        {
            FModel.ModelManager=null;
            TMd Md=FModel;
            FModel.set_OnChanged(null);
            FModel=null;
            FObserverList.NotifyObserversUnderAddress("/",TObserverEvent.oeChanged);
            return Md;
        }

        /// <summary>
        /// Saving the observer list is left to the observer list itself.
        /// </summary>
        public void SaveObserverList([In] string FileName)
        {
            FObserverList.SaveObserverList(FileName);
        }
    }
}
