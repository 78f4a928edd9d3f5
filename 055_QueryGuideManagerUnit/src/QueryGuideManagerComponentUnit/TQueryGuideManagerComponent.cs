/*
 * Exposes two manager references whose storage depends on the component's mode. While the design
 * bit is set in ComponentState, they live in this component's own fields. Otherwise, reads and
 * writes pass straight through to the object returned by TQueryGuideManager.GetInstance().
 * Construction is limited by Counter, which the constructor checks and increments and Dispose
 * decrements once. Almost every other member forwards to TComponentHelper, TPersistentHelper or
 * TObjectHelper with this as the first argument, and the explicit Borland.Vcl interface members
 * call the matching protected virtual methods. The nested ComponentClass is the class descriptor
 * that builds instances for an owner.
 */
using System;
using System.IO;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;

namespace QueryGuideManagerComponentUnit
{
	[Borland.Delphi.TUnitNameAttribute("QueryGuideManagerComponentUnit")]
	public partial class TQueryGuideManagerComponent : System.ComponentModel.Component, System.IDisposable,
	                                           Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
	{
		/// <summary>
		/// Mask tested against the integer ComponentState in all four Get/Set methods below. For
		/// example, a state of 17 gives 17 &amp; 16 = 16, which is non-zero, so the design-time
		/// branch is taken; a state of 1 gives 0 and the run-time branch.
		/// </summary>
		private const int CsDesigning = 16;

		/// <summary>
		/// While the design bit is set, the value comes from this component's own field; otherwise
		/// it comes from the object GetInstance() returns. At run time every read therefore sees
		/// whatever that manager currently holds, not what was assigned in the designer.
		/// </summary>
		internal CYVEVIAStorageUnitManagerComponentUnit.TMEPStorageUnitManagerComponent GetStorageUnitManagerComponent()
		{
			CYVEVIAStorageUnitManagerComponentUnit.TMEPStorageUnitManagerComponent Result;
			if ( ((int)TComponentHelper.get_ComponentState(this) & CsDesigning) != 0 )
			{
				Result = FStorageUnitManagerComponent;
			}
			else
			{
				Result = QueryGuideManagerUnit.TQueryGuideManager.GetInstance().StorageUnitManagerComponent;
			}

			return Result;
		}

		/// <summary>
		/// Mirror of the getter. A design-time assignment only touches the local field, while a
		/// run-time assignment is written through to the manager, so anything else reading the
		/// manager sees it.
		/// </summary>
		internal void SetStorageUnitManagerComponent(CYVEVIAStorageUnitManagerComponentUnit.TMEPStorageUnitManagerComponent Value)
		{
			if ( ((int)TComponentHelper.get_ComponentState(this) & CsDesigning) != 0 )
			{
				FStorageUnitManagerComponent = Value;
			}
			else
			{
				QueryGuideManagerUnit.TQueryGuideManager.GetInstance().StorageUnitManagerComponent = Value;
			}
		}


		/// <summary>
		/// Same design/run-time split as the storage unit getter, applied to the
		/// DelfModelManagerComponent reference.
		/// </summary>
		internal DelfModelManagerComponentUnit.TDelfModelManagerComponent GetDelfModelManagerComponent()
		{
			DelfModelManagerComponentUnit.TDelfModelManagerComponent Result;
			if ( ((int)TComponentHelper.get_ComponentState(this) & CsDesigning) != 0 )
			{
				Result = FDelfModelManagerComponent;
			}
			else
			{
				Result = QueryGuideManagerUnit.TQueryGuideManager.GetInstance().DelfModelManagerComponent;
			}

			return Result;
		}

		/// <summary>
		/// A run-time assignment replaces the reference held by the manager, not a copy kept by
		/// this component.
		/// </summary>
		internal void SetDelfModelManagerComponent(DelfModelManagerComponentUnit.TDelfModelManagerComponent Value)
		{
			if ( ((int)TComponentHelper.get_ComponentState(this) & CsDesigning) != 0 )
			{
				FDelfModelManagerComponent = Value;
			}
			else
			{
				QueryGuideManagerUnit.TQueryGuideManager.GetInstance().DelfModelManagerComponent = Value;
			}
		}


		/// <summary>
		/// TComponentHelper.Create runs with AOwner first, then construction is refused with an
		/// exception when Counter is already above 0. A successful construction increments Counter,
		/// which Dispose later decrements.
		/// </summary>
		public TQueryGuideManagerComponent(System.ComponentModel.Component AOwner)
		{
			TComponentHelper.Create(this,AOwner);
			if ( Counter > 0 ) throw new System.Exception("Singleton!");
			Counter++;
		}

		/// <summary>
		/// Disposed_ makes repeated calls harmless: Counter is decremented and base.Dispose run
		/// only on the first call. Because the class lists System.IDisposable again in its base
		/// list, calls through an IDisposable reference are mapped to this method.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				Counter--;
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Browsable, so the reference appears in the property grid. Both accessors route through
		/// the Get/Set methods, so the design/run-time split applies to the designer as well.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public CYVEVIAStorageUnitManagerComponentUnit.TMEPStorageUnitManagerComponent StorageUnitManagerComponent
		{
			get
			{
				return GetStorageUnitManagerComponent();
			}

			set
			{
				SetStorageUnitManagerComponent(value);
			}
		}


		[System.ComponentModel.Browsable(true)]
		public DelfModelManagerComponentUnit.TDelfModelManagerComponent DelfModelManagerComponent
		{
			get
			{
				return GetDelfModelManagerComponent();
			}

			set
			{
				SetDelfModelManagerComponent(value);
			}
		}

		[return: Borland.Vcl.TComponentName]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}

		[System.Runtime.CompilerServices.SpecialName]
		[return: Borland.Vcl.TComponentName]
		public string get_Name()
		{
			return GetName();
		}

		/// <summary>
		/// Virtual, so a subclass can intercept renames; the explicit interface member and set_Name
		/// both route here rather than straight to the helper.
		/// </summary>
		protected internal virtual void SetName([System.Runtime.InteropServices.In][Borland.Vcl.TComponentName]string NewName)
		{
			TComponentHelper.SetName(this,NewName);
		}

		void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName)
		{
			this.SetName(NewName);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Name([System.Runtime.InteropServices.In][Borland.Vcl.TComponentName]string NewName)
		{
			SetName(NewName);
		}

		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}

		[return: Borland.Vcl.Variant]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}

    /// <summary>
    /// Declared as object with the Variant attribute. Reads and writes go through GetTag/SetTag,
    /// which hold no state of their own and leave storage to TComponentHelper.
    /// </summary>
    [Borland.Vcl.Variant()]
    [System.ComponentModel.Browsable(true)]
    public object Tag
		{
			[return: Borland.Vcl.Variant]
			get
			{
				return GetTag();
			}

			[param: Borland.Vcl.Variant]
			set
			{
				SetTag(value);
			}
		}

		protected internal void SetTag([Borland.Vcl.Variant]object Value)
		{
			TComponentHelper.SetTag(this,Value);
		}

		protected internal void ChangeName([System.Runtime.InteropServices.In][Borland.Vcl.TComponentName]string NewName)
		{
			TComponentHelper.ChangeName(this,NewName);
		}

		/// <summary>
		/// Pattern repeated through WriteState: each protected virtual method passes this to the
		/// matching TComponentHelper call, and the explicit Borland.Vcl interface member after it
		/// calls the virtual method. An override in a subclass is therefore also reached by code
		/// calling through the interface.
		/// </summary>
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			TComponentHelper.DefineProperties(this,Filer);
		}

		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc,System.ComponentModel.Component Root)
		{
			TComponentHelper.GetChildren(this,Proc,Root);
		}

		void Borland.Vcl.__n540d45434920155a96117943.GetChildren(Borland.Vcl.TGetChildProc Proc,System.ComponentModel.Component Root)
		{
			this.GetChildren(Proc,Root);
		}

		protected internal virtual System.ComponentModel.Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}

		System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildOwner()
		{
			return this.GetChildOwner();
		}

		protected internal virtual System.ComponentModel.Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}

		System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildParent()
		{
			return this.GetChildParent();
		}

		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}

		System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return this.GetOwner();
		}

		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}

    /// <summary>
    /// Has the object/EventArgs shape of an EventHandler delegate; the handling itself is left to
    /// TComponentHelper.HandleDisposed.
    /// </summary>
    protected internal void HandleDisposed(object Sender,EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this,Sender,Args);
		}

		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}

		void Borland.Vcl.__n540d45434920155a96117943.Loaded()
		{
			this.Loaded();
		}

		protected internal virtual void Notification(System.ComponentModel.Component AComponent,Borland.Vcl.TOperation Operation)
		{
			TComponentHelper.Notification(this,AComponent,Operation);
		}

		void Borland.Vcl.__n540d45434920155a96117943.Notification(System.ComponentModel.Component AComponent,Borland.Vcl.TOperation Operation)
		{
			this.Notification(AComponent,Operation);
		}

		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}

		void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated()
		{
			this.PaletteCreated();
		}

		protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
		{
			TComponentHelper.ReadState(this,Reader);
		}

		void Borland.Vcl.__n540d45434920155a96117943.ReadState(Borland.Vcl.TReader Reader)
		{
			this.ReadState(Reader);
		}

		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this,Value);
		}

		/// <summary>
		/// SetChildren carries true as DefaultParameterValue metadata; both flags are passed
		/// unchanged to TComponentHelper.SetDesigning.
		/// </summary>
		protected internal void SetDesigning(bool Value,[System.Runtime.InteropServices.DefaultParameterValue(true)]bool SetChildren)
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

		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child,int Order)
		{
			TComponentHelper.SetChildOrder(this,Child,Order);
		}

		void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(System.ComponentModel.Component Child,int Order)
		{
			this.SetChildOrder(Child,Order);
		}

		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}

		void Borland.Vcl.__n540d45434920155a96117943.Updating()
		{
			this.Updating();
		}

		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}

		void Borland.Vcl.__n540d45434920155a96117943.Updated()
		{
			this.Updated();
		}

		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent,[System.Runtime.InteropServices.In] string CurName,[System.Runtime.InteropServices.In] string NewName)
		{
			TComponentHelper.ValidateRename(this,AComponent,CurName,NewName);
		}

		void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(System.ComponentModel.Component AComponent,string CurName,string NewName)
		{
			this.ValidateRename(AComponent,CurName,NewName);
		}

		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateContainer(this,AComponent);
		}

		void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(System.ComponentModel.Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}

		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateInsert(this,AComponent);
		}

		void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(System.ComponentModel.Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}

		protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
		{
			TComponentHelper.WriteState(this,Writer);
		}

		void Borland.Vcl.__n540d45434920155a96117943.WriteState(Borland.Vcl.TWriter Writer)
		{
			this.WriteState(Writer);
		}

		/// <summary>
		/// Public members from here on are thin forwards to TComponentHelper; none of them touch
		/// Counter or the two manager fields.
		/// </summary>
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}

		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}

		public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this,Action);
		}

		public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.In] string AName)
		{
			return TComponentHelper.FindComponent(this,AName);
		}

		public void FreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.FreeNotification(this,AComponent);
		}

		public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this,AComponent);
		}

		public Borland.Vcl.TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}

    public virtual System.ComponentModel.Component GetParentComponent()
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

		public void InsertComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.InsertComponent(this,AComponent);
		}

		public void RemoveComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveComponent(this,AComponent);
		}

    public virtual void SetParentComponent(System.ComponentModel.Component Value)
		{
			TComponentHelper.SetParentComponent(this,Value);
		}

		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this,IsSubComponent);
		}

		public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this,Action);
		}

		public bool IsImplementorOf([System.Runtime.InteropServices.In][Borland.Delphi.IInterface] object I)
		{
			return TComponentHelper.IsImplementorOf(this,I);
		}

		public bool ReferenceInterface([System.Runtime.InteropServices.In][Borland.Delphi.IInterface] object I,Borland.Vcl.TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this,I,Operation);
		}

		/// <summary>
		/// Static, so it acts on the given Instance rather than on this component.
		/// </summary>
		public static void ChangeComponentName(System.ComponentModel.Component Instance,[System.Runtime.InteropServices.In] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance,NewName);
		}

		public static void SetComponentParent(System.ComponentModel.Component Instance,System.ComponentModel.Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance,Parent);
		}

		/// <summary>
		/// Assignment members delegate to TPersistentHelper rather than TComponentHelper; AssignTo
		/// is also reachable through the explicit __n55dcf512b8b3d981086a5e3e member below.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this,Dest);
		}

		void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this,Source);
		}

		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ComponentDescriptor))]
		public Borland.Delphi.ComponentDescriptor ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class ComponentClass : Borland.Delphi.ComponentDescriptor
		{
			/// <summary>
			/// Stores the type handle of TQueryGuideManagerComponent in FInstanceTypeHandle,
			/// linking this descriptor to the type it describes.
			/// </summary>
			public ComponentClass()
			{
				FInstanceTypeHandle = typeof(TQueryGuideManagerComponent).TypeHandle;
			}

			/// <summary>
			/// Publishes a descriptor in ClassObject, then forces TQueryGuideManagerComponent's own
			/// static constructor to run, so that type is initialized once the descriptor type is
			/// first used.
			/// </summary>
			static ComponentClass()
			{
				ClassObject = new TQueryGuideManagerComponent.ComponentClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQueryGuideManagerComponent).TypeHandle);
			}

			/// <summary>
			/// Goes through the normal constructor, so the Counter check applies: requesting a
			/// second instance while one is alive throws.
			/// </summary>
			public virtual object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TQueryGuideManagerComponent(AOwner);
			}

			/// <summary>
			/// Passes this descriptor, not a component instance, to TComponentHelper.UpdateRegistry
			/// along with the register flag and both identifiers.
			/// </summary>
			protected internal virtual void UpdateRegistry(bool Register,[System.Runtime.InteropServices.In] string ClassID,[System.Runtime.InteropServices.In] string ProgID)
			{
				TComponentHelper.UpdateRegistry(this,Register,ClassID,ProgID);
			}
		}

		/// <summary>
		/// Class-level queries take the descriptor as Self instead of an instance and forward it to
		/// TObjectHelper; the same shape repeats through MethodName.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static string ClassName(ComponentClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[Borland.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(ComponentClass Self,[System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self,Name);
		}

		[Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ComponentDescriptor))]
		public static Borland.Delphi.ComponentDescriptor ClassParent(ComponentClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Type ClassInfo(ComponentClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[Borland.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(ComponentClass Self,Borland.Delphi.ComponentDescriptor AClass)
		{
			return TObjectHelper.InheritsFrom(Self,AClass);
		}

		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(ComponentClass Self,[System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self,AName);
		}

		[Borland.Delphi.TMethodAttribute(4)]
		public static string MethodName(ComponentClass Self,System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self,ACode);
		}

		/// <summary>
		/// Instance-level counterparts forward this to TObjectHelper. Dispatch passes Message by
		/// reference, so the helper can replace the caller's object.
		/// </summary>
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this,AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this,ref Message);
		}
	}
}
