/*
 * Declares the frame's columns two ways: as an ordinal enum and as a flags enum whose bit values
 * let several columns be combined. It also declares a metaclass for TRecentUsedFilesFrame and the
 * TColumnWidths persistent object. TColumnWidths stores three integer widths and forwards its
 * persistence and class-query members to TPersistentHelper and TObjectHelper. Its static
 * constructor runs the RecentUsedFilesFrameUnit class constructor, so the unit is set up before
 * TColumnWidths is first used.
 */
namespace RecentUsedFilesFrameUnit {
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using CYVEVIAEventUnit;
	[TUnitName("RecentUsedFilesFrameUnit")]
	public enum TRecentUsedFilesFrameColumn : byte {
		rffcDate,
		rffcFileName,
		rffcDescription}
	;
	/// <summary>
	/// Each flag is 1 shifted left by the matching ordinal: rffcDate 0 gives 1, rffcFileName 1
	/// gives 2, and rffcDescription 2 gives 4. A set of date and description is 1 | 4 = 5, and the
	/// empty set is 0.
	/// </summary>
	[Serializable, TSetElementType(typeof(TRecentUsedFilesFrameColumn)), TUnitName("RecentUsedFilesFrameUnit"), Flags]
	public enum TRecentUsedFilesFrameColumns : byte {
		rffcDate = 1,
		rffcFileName = 2,
		rffcDescription = 4
	}
	;
}
namespace RecentUsedFilesFrameUnit {
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using CYVEVIAEventUnit;
	using RecentUsedFilesFrameUnit.Units;
	[TUnitName("RecentUsedFilesFrameUnit")]
	public partial class TRecentUsedFilesFrame : TFrame, IMEPEventListener {
		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		new public class MetaClass : TFrame.__nfdc455896f880c51fe8dffc6 {
			public MetaClass() {
				FInstanceTypeHandle = typeof(TRecentUsedFilesFrame).TypeHandle;
				FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			static MetaClass() {
				// Assigned before TRecentUsedFilesFrame's class constructor runs, so that
				// constructor sees MetaClassInstance set.
				MetaClassInstance = new TRecentUsedFilesFrame.MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRecentUsedFilesFrame).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
				return new TRecentUsedFilesFrame(AOwner);
			}
		}
	}
}
namespace RecentUsedFilesFrameUnit {
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using CYVEVIAEventUnit;
	using RecentUsedFilesFrameUnit;
	[TUnitName("RecentUsedFilesFrameUnit")]
	public partial class TColumnWidths : MarshalByRefObject, __n55dcf512b8b3d981086a5e3e {
		/// <summary>
		/// Runs TPersistentHelper.Create first and then stores the widths exactly as given; zero or
		/// negative values are kept as they are.
		/// </summary>
		public TColumnWidths(int DateWidth, int FileNameWidth, int DescriptionWidth) {
			TPersistentHelper.Create(this);
			FDateWidth = DateWidth;
			FFileNameWidth = FileNameWidth;
			FDescriptionWidth = DescriptionWidth;
		}
		[Browsable(true)]
		public System.Int32 DateWidth {
			get {
				return FDateWidth;
			}
			set {
				FDateWidth = value;
			}
		}
		[Browsable(true)]
		public System.Int32 FileNameWidth {
			get {
				return FFileNameWidth;
			}
			set {
				FFileNameWidth = value;
			}
		}
		[Browsable(true)]
		public System.Int32 DescriptionWidth {
			get {
				return FDescriptionWidth;
			}
			set {
				FDescriptionWidth = value;
			}
		}
		/// <summary>
		/// The protected virtual members hold the real calls. The explicit
		/// __n55dcf512b8b3d981086a5e3e implementations below only forward to them, so a subclass
		/// override also takes effect when the member is called through that interface.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
			TPersistentHelper.AssignTo(this, Dest);
		}
		void __n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest) {
			this.AssignTo(Dest);
		}
		protected internal virtual void DefineProperties(TFiler Filer) {
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer) {
			this.DefineProperties(Filer);
		}
		protected internal virtual System.MarshalByRefObject GetOwner() {
			return TPersistentHelper.GetOwner(this);
		}
		System.MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner() {
			return this.GetOwner();
		}
		public virtual void Assign(System.MarshalByRefObject Source) {
			TPersistentHelper.Assign(this, Source);
		}
		public virtual string GetNamePath() {
			return TPersistentHelper.GetNamePath(this);
		}
		public virtual IDesignerNotify GetRootDesigner() {
			return TPersistentHelper.GetRootDesigner(this);
		}
		public void Free() {
			TObjectHelper.Free(this);
		}
		[return : TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			return TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// Each TMethod(4)-marked static member takes the MetaClass as Self in place of an instance
		/// and passes it to the matching TObjectHelper call.
		/// </summary>
		[TMethod(4)]
		public static string ClassName(MetaClass Self) {
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4)]
		[return : TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4)]
		public static Type ClassInfo(MetaClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4)]
		public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TColumnWidths() {
			// Makes sure the unit's class constructor has run before any TColumnWidths member is
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RecentUsedFilesFrameUnit.Units.RecentUsedFilesFrameUnit).TypeHandle);
		}
		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		new public class MetaClass : __na21253d601aa31a4612b438b {
			public MetaClass() {
				// Sets only the instance type handle; unlike the frame and form metaclasses, it
				// assigns no class parent here.
				FInstanceTypeHandle = typeof(TColumnWidths).TypeHandle;
			}
			static MetaClass() {
				MetaClassInstance = new TColumnWidths.MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TColumnWidths).TypeHandle);
			}
			/// <summary>
			/// Declared virtual rather than override, it builds a TColumnWidths from the three
			/// widths, passed unchanged to the constructor.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(int DateWidth, int FileNameWidth, int DescriptionWidth) {
				return new TColumnWidths(DateWidth, FileNameWidth, DescriptionWidth);
			}
		}
	}
}
