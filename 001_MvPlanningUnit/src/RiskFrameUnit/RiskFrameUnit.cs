/*
 * Collects risk entries under one caption and formats each for display. TFormRisks keeps the
 * entries in a TObjectList, in the order they were added. AddInherentRisk appends an inherent risk
 * carrying a special-risk flag and two connection strings. AddControlRisk appends a control risk
 * with an empty risk type. Entries are read back through RiskCount and the Risks indexer. Each
 * entry's Notation puts its risk type above its note when a type is set, and otherwise returns the
 * note alone. Dispose frees the list once.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace RiskFrameUnit
{
	
	[TUnitNameAttribute("RiskFrameUnit")]
	public partial class TFormRisks : System.IDisposable
	{
		
		internal System.String FCaption;
		
		internal TObjectList FList;
		protected internal bool Disposed_;
		
		/// <summary>
		/// Counts every stored entry, inherent and control alike.
		/// </summary>
		internal System.Int32 GetCount() {
			return this.FList.Count;
		}
		
		/// <summary>
		/// Uses as, so an item that is not a TRiskObj comes back as null instead of raising a cast
		/// error.
		/// </summary>
		internal TRiskObj GetRisk(System.Int32 I) {
			return this.FList.get_Items(I) as TRiskObj;
		}
		
		public TFormRisks([In]System.String Caption) {
			this.FCaption = Caption;
			this.FList = new TObjectList();
		}
		
		/// <summary>
		/// Guarded by Disposed_, so a second call does nothing.
		/// </summary>
		public virtual void Dispose() {
			if (!this.Disposed_) {
				this.FList.Free();
				this.Disposed_ = true;
			}
		}
		
		public void AddInherentRisk([In]System.String Note, System.Boolean SR, [In]System.String PostConnections, [In]System.String AccountClaimConnections) {
			this.FList.Add(new TInherentRiskObj(Note, SR, PostConnections, AccountClaimConnections));
		}
		
		public void AddControlRisk([In]System.String Note) {
			// The empty risk type means the Notation of a control risk is always just its note.
			this.FList.Add(new TControlRiskObj("", Note));
		}
		
		[BrowsableAttribute(false)]
		public System.String Caption {
			get {
				return this.FCaption;
			}
		}
		
		[BrowsableAttribute(false)]
		[IndexerNameAttribute("Risks")]
		public TRiskObj this[System.Int32 I] {
			get {
				return this.GetRisk(I);
			}
		}
		
		[BrowsableAttribute(false)]
		public System.Int32 RiskCount {
			get {
				return this.GetCount();
			}
		}
		
		public void Free() {TObjectHelper.Free(this);}
		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType() {return TObjectHelper.ClassType(this);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.String ClassName(TClass Self) {return TObjectHelper.ClassName(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Boolean ClassNameIs(TClass Self, [In]System.String Name) {return TObjectHelper.ClassNameIs(Self, Name);}
		[TMethodAttribute(MethodKind.Class)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(TClass Self) {return TObjectHelper.ClassParent(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Type ClassInfo(TClass Self) {return TObjectHelper.ClassInfo(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Boolean InheritsFrom(TClass Self, TClass AClass) {return TObjectHelper.InheritsFrom(Self, AClass);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In]System.String AName) {return TObjectHelper.MethodAddress(Self, AName);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.String MethodName(TClass Self, System.Reflection.MemberInfo ACode) {return TObjectHelper.MethodName(Self, ACode);}
		public System.Object FieldAddress([In]System.String AName) {return TObjectHelper.FieldAddress(this, AName);}
		public void Dispatch(ref System.Object Message) {TObjectHelper.Dispatch(this, ref Message);}
		
		static TFormRisks() {
			RuntimeHelpers.RunClassConstructor(typeof(RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
		}
	}

	[TUnitNameAttribute("RiskFrameUnit")]
	public partial class TRiskObj
	{
		
		internal System.String FTypeOfRisk;
		
		internal System.String FRiskNote;
		
		/// <summary>
		/// A non-empty type joins type and note with a CR LF, so type "A" and note "B" give
		/// "A\r\nB". A null or empty type yields only the note.
		/// </summary>
		internal System.String GetNotation() {
			if (!System.String.IsNullOrEmpty(this.FTypeOfRisk)) {
				return this.FTypeOfRisk + "\r\n" + this.FRiskNote;
			}
			else {
				return this.FRiskNote;
			}
		}
		
		public TRiskObj([In]System.String TypeOfRisk, [In]System.String RiskNote) {
			this.FTypeOfRisk = TypeOfRisk;
			this.FRiskNote = RiskNote;
		}
		
		[BrowsableAttribute(false)]
		public System.String TypeOfRisk {
			get {
				return this.FTypeOfRisk;
			}
		}
		
		[BrowsableAttribute(false)]
		public System.String RiskNote {
			get {
				return this.FRiskNote;
			}
		}
		
		[BrowsableAttribute(false)]
		public System.String Notation {
			get {
				return this.GetNotation();
			}
		}
		
		public void Free() {TObjectHelper.Free(this);}
		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType() {return TObjectHelper.ClassType(this);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.String ClassName(TClass Self) {return TObjectHelper.ClassName(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Boolean ClassNameIs(TClass Self, [In]System.String Name) {return TObjectHelper.ClassNameIs(Self, Name);}
		[TMethodAttribute(MethodKind.Class)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(TClass Self) {return TObjectHelper.ClassParent(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Type ClassInfo(TClass Self) {return TObjectHelper.ClassInfo(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Boolean InheritsFrom(TClass Self, TClass AClass) {return TObjectHelper.InheritsFrom(Self, AClass);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In]System.String AName) {return TObjectHelper.MethodAddress(Self, AName);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.String MethodName(TClass Self, System.Reflection.MemberInfo ACode) {return TObjectHelper.MethodName(Self, ACode);}
		public System.Object FieldAddress([In]System.String AName) {return TObjectHelper.FieldAddress(this, AName);}
		public void Dispatch(ref System.Object Message) {TObjectHelper.Dispatch(this, ref Message);}
		
		static TRiskObj() {
			RuntimeHelpers.RunClassConstructor(typeof(RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
		}
	}

	[TUnitNameAttribute("RiskFrameUnit")]
	public partial class TInherentRiskObj : TRiskObj
	{
		
		/// <summary>
		/// Flag set from the SR argument of AddInherentRisk.
		/// </summary>
		internal System.Boolean FSpecialRisk;
		
		/// <summary>
		/// Connection text passed unchanged from AddInherentRisk and exposed read-only.
		/// </summary>
		internal System.String FPostConnections;
		
		internal System.String FAccountClaimConnections;
		
		[BrowsableAttribute(false)]
		public System.Boolean SpecialRisk {
			get {
				return this.FSpecialRisk;
			}
		}
		
		[BrowsableAttribute(false)]
		public System.String PostConnections {
			get {
				return this.FPostConnections;
			}
		}
		
		[BrowsableAttribute(false)]
		public System.String AccountClaimConnections {
			get {
				return this.FAccountClaimConnections;
			}
		}
		
		static TInherentRiskObj() {
			RuntimeHelpers.RunClassConstructor(typeof(RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
		}
	}

	[TUnitNameAttribute("RiskFrameUnit")]
	public partial class TControlRiskObj : TRiskObj
	{
		
		/// <summary>
		/// Each risk class triggers the same RiskFrameUnit unit initializer, so it has run
		/// whichever class is used first.
		/// </summary>
		static TControlRiskObj() {
			RuntimeHelpers.RunClassConstructor(typeof(RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
		}
		
		/// <summary>
		/// Passes both values straight to TRiskObj; this class adds no state of its own.
		/// </summary>
		public TControlRiskObj([In]System.String TypeOfRisk, [In]System.String RiskNote) : 
				base(TypeOfRisk, RiskNote)
		{
		}
	}
}
