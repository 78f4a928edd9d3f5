/*
 * Models one balance record as a Delphi-style VCL component. It stores an account identifier as
 * text, two Currency values for amount and quantity, a period string and two unique identifiers,
 * each exposed as a browsable property over an internal field. IntAccountId is the only computed
 * property: it reads and writes the same text field as AccountId, converting on each access. The
 * Borland region gives the class the component, persistent and object methods by forwarding each
 * call, with this or the class reference as the first argument, to TComponentHelper,
 * TPersistentHelper or TObjectHelper. The nested aa class is a class reference for TBalance that
 * can create instances through either constructor.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Microsoft.Win32;
using System.Reflection;

namespace SieModelPart2Unit
{
	[TUnitNameAttribute("SieModelPart2Unit")]
	public partial class TBalance : Component
	{
		/// <summary>
		/// Parses FAccountId on every call instead of caching it, so the result follows the latest
		/// AccountId. Text that is not a whole number, such as "12A", gives the default 0 rather
		/// than throwing, so a result of 0 cannot tell account 0 apart from unparseable text.
		/// </summary>
		internal int GetIntAccountId()
		{
            return SysUtils.StrToIntDef(FAccountId, 0);
		}
		/// <summary>
		/// Overwrites the text form, so a round trip normalises it: AccountId "01930" reads back as
		/// IntAccountId 1930, and writing 1930 stores "1930", which drops the leading zero.
		/// </summary>
		internal void SetIntAccountId(int AIntAccountId)
		{
            FAccountId = SysUtils.IntToStr(AIntAccountId);
		}
		/// <summary>
		/// Sets up component state through the helper, passing null as the owner. FUniqueId2 keeps
		/// its int default of 0 for instances built here.
		/// </summary>
		public TBalance(Component AOwner)
		{
			TComponentHelper.Create(this, null);
		}
		
		/// <summary>
		/// Filled by the CreateWithUniqueId constructor or the UniqueId2 setter; it has no link to
		/// the string FUniqueId, and the two are read and written independently.
		/// </summary>
		internal int FUniqueId2;
        /// <summary>
        /// Runs the same helper setup as the owner constructor and then records AUniqueId2, so
        /// UniqueId2 returns that value from the start.
        /// </summary>
        [TIdentifier("CreateWithUniqueId")]
		public TBalance(int AUniqueId2, [In] TIsGuaranteed AIsGuaranteed = default(TIsGuaranteed))
		{
			TComponentHelper.Create(this, null);
			FUniqueId2 = AUniqueId2;
		}
		
		/// <summary>
		/// Nothing in this class fills this field, so it stays null until UniqueId is assigned.
		/// </summary>
		internal string FUniqueId;
		[Browsable(true)]
		public string UniqueId
		{
			get
			{
				return FUniqueId;
			}
			set
			{
				FUniqueId = value;
			}
		}
		/// <summary>
		/// Browsable(true) lists the property in design-time property views; every data property
		/// below carries the same attribute.
		/// </summary>
		[Browsable(true)]
		public int UniqueId2
		{
			get
			{
				return FUniqueId2;
			}
			set
			{
				FUniqueId2 = value;
			}
		}
		
		/// <summary>
		/// Backing store for both AccountId and IntAccountId. Whichever of them is written last
		/// wins, because both write this single field.
		/// </summary>
		internal string FAccountId;
		[Browsable(true)]
		public string AccountId
		{
			get
			{
				return FAccountId;
			}
			set
			{
				FAccountId = value;
			}
		}
		/// <summary>
		/// Has no field of its own. After AccountId is set to "abc", this returns 0 while AccountId
		/// still returns "abc".
		/// </summary>
		[Browsable(true)]
		public int IntAccountId
		{
			get
			{
				return GetIntAccountId();
			}
			set
			{
				SetIntAccountId(value);
			}
		}
		
		/// <summary>
		/// Currency is a fixed-point type with four decimal places, so a value such as 1234.5678 is
		/// kept exactly, without binary floating-point rounding.
		/// </summary>
		internal Currency FAmount;
		[Browsable(true)]
		public Currency Amount
		{
			get
			{
				return FAmount;
			}
			set
			{
				FAmount = value;
			}
		}
		
		/// <summary>
		/// Uses the same Currency type as Amount, so a fractional quantity keeps up to four
		/// decimals.
		/// </summary>
		internal Currency FQuantity;
		[Browsable(true)]
		public Currency Quantity
		{
			get
			{
				return FQuantity;
			}
			set
			{
				FQuantity = value;
			}
		}
				
		/// <summary>
		/// Stored as free text; no format is checked or parsed here.
		/// </summary>
		internal string FPeriod;
		[Browsable(true)]
		public string Period
		{
			get
			{
				return FPeriod;
			}
			set
			{
				FPeriod = value;
			}
		}

		#region Borland Code
		    #region Component Method Mapping
            /// <summary>
            /// Each member in this region only forwards to TComponentHelper with this as the first
            /// argument, so its behaviour is the helper's. A subclass can override the virtual ones
            /// to change behaviour for its own instances.
            /// </summary>
            [return: TComponentName]
			protected internal string GetName()
			{
                return TComponentHelper.GetName(this);
			}
			public string Name
			{
				[return: TComponentName]
				get { return GetName(); }
				[param: TComponentName]
				set { SetName(value); }
			}
			protected internal virtual void SetName([TComponentName, In]string NewName)
			{
				TComponentHelper.SetName(this, NewName);
			}
            /// <summary>
            /// The new modifier hides an inherited member of the same name, so which version runs
            /// depends on the static type of the reference used.
            /// </summary>
            new public bool stored_Name()
            {
                return TComponentHelper.stored_Name(this);
            }

            [return: Variant]
			protected internal object GetTag()
			{
                return TComponentHelper.GetTag(this);
            }
            /// <summary>
            /// Redeclared with new as an object marked Variant and routed through GetTag and SetTag
            /// to the helper; it hides the inherited Tag only when accessed through a TBalance
            /// reference.
            /// </summary>
            [Variant]
            [Browsable(true)]
            new public object Tag
			{
                [return: Variant]
                get { return GetTag(); }
                [param: Variant]
                set { SetTag(value); }
			}
            protected internal void SetTag([Variant] object Value)
            {
                TComponentHelper.SetTag(this, Value);
            }
            /// <summary>
            /// Unlike SetName, this is not virtual, so subclasses cannot replace it.
            /// </summary>
            protected internal void ChangeName([TComponentName, In] string NewName)
            {
                TComponentHelper.ChangeName(this, NewName);
            }
            protected internal virtual void DefineProperties(TFiler Filer)
            {
                TComponentHelper.DefineProperties(this, Filer);
            }
            protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
            {
                TComponentHelper.GetChildren(this, Proc, Root);
            }
            protected internal virtual Component GetChildOwner()
            {
                return TComponentHelper.GetChildOwner(this);
            }
            protected internal virtual Component GetChildParent()
            {
                return TComponentHelper.GetChildParent(this);
            }
            protected internal virtual MarshalByRefObject GetOwner()
            {
                return TComponentHelper.GetOwner(this);
            }
            protected internal TComponentSite GetSiteObject()
            {
                return TComponentHelper.GetSiteObject(this);
            }
            protected internal void HandleDisposed(Object Sender, EventArgs Args)
            {
                TComponentHelper.HandleDisposed(this, Sender, Args);
            }
            protected internal virtual void Loaded()
            {
                TComponentHelper.Loaded(this);
            }
            protected internal virtual void Notification(Component AComponent, TOperation Operation)
            {
                TComponentHelper.Notification(this ,AComponent, Operation);
            }
            protected internal virtual void PaletteCreated()
            {
                TComponentHelper.PaletteCreated(this);
            }
            protected internal virtual void ReadState(TReader Reader)
            {
                TComponentHelper.ReadState(this, Reader);
            }
            protected internal void SetAncestor(bool Value)
            {
                TComponentHelper.SetAncestor(this, Value);
            }
            /// <summary>
            /// SetChildren carries a default value of true in its metadata; both flags reach the
            /// helper unchanged.
            /// </summary>
            protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)]bool SetChildren)
            {
                TComponentHelper.SetDesigning(this, Value, SetChildren);
            }
            protected internal void SetInline(bool Value)
            {
                TComponentHelper.SetInline(this, Value);
            }
            protected internal void SetDesignInstance(bool Value)
            {
                TComponentHelper.SetDesignInstance(this, Value);
            }
            protected internal virtual void SetChildOrder(Component Child, int Order)
            {
                TComponentHelper.SetChildOrder(this, Child, Order);
            }
            protected internal virtual void Updating()
            {
                TComponentHelper.Updating(this);
            }
            protected internal virtual void Updated()
            {
                TComponentHelper.Updated(this);
            }
            protected internal virtual void ValidateRename(Component AComponent, [In]string CurName, [In]string NewName)
            {
                TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
            }
            protected internal virtual void ValidateContainer(Component AComponent)
            {
                TComponentHelper.ValidateContainer(this, AComponent);
            }
            protected internal virtual void ValidateInsert(Component AComponent)
            {
                TComponentHelper.ValidateInsert(this, AComponent);
            }
            protected internal virtual void WriteState(TWriter Writer)
            {
                TComponentHelper.WriteState(this, Writer);
            }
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
                return TComponentHelper.ExecuteAction(this, Action);
            }
            public Component FindComponent([In]string AName)
            {
                return TComponentHelper.FindComponent(this, AName);
            }
            public void FreeNotification(Component AComponent)
			{
				TComponentHelper.FreeNotification(this, AComponent);
			}
			public void RemoveFreeNotification(Component AComponent)
			{
				TComponentHelper.RemoveFreeNotification(this, AComponent);
			}
			/// <summary>
			/// Because this public GetEnumerator exists, a C# foreach can iterate directly over a
			/// TBalance.
			/// </summary>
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
				TComponentHelper.InsertComponent(this, AComponent);
			}
			public void RemoveComponent(Component AComponent)
			{
				TComponentHelper.RemoveComponent(this, AComponent);
			}
            public virtual void SetParentComponent(Component Value)
            {
                TComponentHelper.SetParentComponent(this, Value);
            }
            public void SetSubComponent(bool IsSubComponent)
            {
                TComponentHelper.SetSubComponent(this, IsSubComponent);
            }
            public virtual bool UpdateAction(TBasicAction Action)
            {
                return TComponentHelper.UpdateAction(this, Action);
            }
            public bool IsImplementorOf([Borland.Delphi.IInterface, In]object I)
            {
                return TComponentHelper.IsImplementorOf(this, I);
            }
            public bool ReferenceInterface([Borland.Delphi.IInterface, In]object I, TOperation Operation)
            {
                return TComponentHelper.ReferenceInterface(this, I, Operation);
            }

            /// <summary>
            /// Static, so it acts on the given Instance rather than on this, and it accepts any
            /// Component, not only a TBalance.
            /// </summary>
            public static void ChangeComponentName(Component Instance, [In] string NewName)
            {
                TComponentHelper.ChangeComponentName(Instance, NewName);
            }
            public static void SetComponentParent(Component Instance, Component Parent)
            {
                TComponentHelper.SetComponentParent(Instance, Parent);
            }
			#endregion Component Method Mapping

            #region Persistent Methods Mapping
            /// <summary>
            /// AssignTo, Assign and GetRootDesigner forward to TPersistentHelper with this, the
            /// same way the component members use TComponentHelper.
            /// </summary>
            protected internal virtual void AssignTo(MarshalByRefObject Dest)
            {
                TPersistentHelper.AssignTo(this, Dest);
            }
            public virtual void Assign(MarshalByRefObject Source)
            {
                TPersistentHelper.Assign(this, Source);
            }
            public virtual IDesignerNotify GetRootDesigner()
            {
                return TPersistentHelper.GetRootDesigner(this);
            }
            #endregion Persistent Methods Mapping

            #region Object methods mapping

            /// <summary>
            /// Free and ClassType forward to TObjectHelper with this.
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
            [ComVisible(false)]
            [CLSCompliant(false)]
            public partial class aa : TClass
            {
                /// <summary>
                /// Records TBalance's type handle in FInstanceTypeHandle, tying every aa instance
                /// to TBalance.
                /// </summary>
                public aa() : base()
                {
                    FInstanceTypeHandle = typeof(TBalance).TypeHandle;
                }
                /// <summary>
                /// Runs once, before aa is first used, and builds one instance with the
                /// parameterless constructor.
                /// </summary>
                static aa()
                {
                    kc = new aa();
                }
                /// <summary>
                /// Creates a TBalance through the owner constructor, so code that holds only this
                /// class reference can build an instance without naming TBalance. The result is
                /// typed object and needs a cast.
                /// </summary>
                public virtual object __n44d8890f883820620ec58307(Component AOwner)
                {
                    return new TBalance(AOwner);
                }
                /// <summary>
                /// Does the same for the CreateWithUniqueId constructor, passing both arguments
                /// through unchanged.
                /// </summary>
                public virtual object __n4fd3c52c490aa2c3b917b198(int AUniqueId2, [DefaultParameterValue(default(TIsGuaranteed)), In]TIsGuaranteed AIsGuaranteed)
                {
                    return new TBalance(AUniqueId2, AIsGuaranteed);
                }
                /// <summary>
                /// Forwards to TComponentHelper with the class reference itself, not a TBalance
                /// instance, as the first argument.
                /// </summary>
                protected internal virtual void UpdateRegistry(bool Register, [In]string ClassID, [In]string ProgID)
                {
                    TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
                }
            }
            /// <summary>
            /// From here the class-level methods take the aa class reference as Self instead of an
            /// instance, so they can be called without creating a TBalance; each forwards to
            /// TObjectHelper.
            /// </summary>
            [TMethod(4)]
            public static string ClassName(aa Self)
            {
                return TObjectHelper.ClassName(Self);
            }
            [TMethod(4)]
            public static bool ClassNameIs(aa Self, [In]string Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }
            [TMethod(4)]
            [return: TAliasType(typeof(TClass))]
            public static TClass ClassParent(aa Self)
            {
                return TObjectHelper.ClassParent(Self);
            }
            [TMethod(4)]
            public static System.Type ClassInfo(aa Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }
            [TMethod(4)]
            public static bool InheritsFrom(aa Self, TClass AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }
            [TMethod(4)]
            public static MemberInfo MethodAddress(aa Self, [In]string AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }
            [TMethod(4)]
            public static string MethodName(aa Self, MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode);
            }
            /// <summary>
            /// FieldAddress and Dispatch are instance methods again and forward this to
            /// TObjectHelper.
            /// </summary>
            public object FieldAddress([In]string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }
            /// <summary>
            /// Message is passed by ref, so the helper can replace the object the caller holds.
            /// </summary>
            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }
	        #endregion Object methods mapping
			#endregion Borland Code
	}
}
