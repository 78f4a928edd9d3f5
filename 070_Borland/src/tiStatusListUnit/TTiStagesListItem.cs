/*
 * Pairs a stage id with a file name in a small item object whose two properties read and write the
 * backing fields directly. Both properties are hidden from the designer's property browser. The
 * other members pass Delphi object services, such as Free and the class-name queries, on to
 * TObjectHelper. The static constructor makes sure the tiStatusListUnit class constructor has run
 * first.
 */
namespace tiStatusListUnit {
	using Borland.Vcl;
	using Borland.Delphi;
	using System.Reflection;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	[Borland.Delphi.TUnitNameAttribute("tiStatusListUnit")]
	public partial class TTiStagesListItem {
		
		internal int fstageId;
		
		internal string fFilename;
		
		/// <summary>
		/// Stores both values without checks, so a null file name is kept as it is.
		/// </summary>
		public TTiStagesListItem(int aStageId, [System.Runtime.InteropServices.InAttribute()] string aFilename) {
			fstageId = aStageId;
			fFilename = aFilename;
		}
		
		/// <summary>
		/// Passes straight through to fFilename with no validation and no change notification, so
		/// setting it only replaces the stored string.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string Filename {
			get {
				return fFilename;
			}
			set {
				fFilename = value;
			}
		}
		
		/// <summary>
		/// Passes straight through to fstageId in the same way and accepts any int, including
		/// negative values.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int StageId {
			get {
				return fstageId;
			}
			set {
				fstageId = value;
			}
		}
		
		public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[TAliasTypeAttribute(typeof(System.Type))]
		public System.Type ClassType() {
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// The class-level methods receive the metaclass as Self and answer for the class, not for
		/// an instance.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(MetaTTiStagesListItem Self) {
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(MetaTTiStagesListItem Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Borland.Delphi.TMethodAttribute(4u), TAliasTypeAttribute(typeof(System.Type))]
		public static System.Type ClassParent(MetaTTiStagesListItem Self) {
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(MetaTTiStagesListItem Self) {
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(MetaTTiStagesListItem Self, System.Type AClass) {
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTTiStagesListItem Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(MetaTTiStagesListItem Self, System.Reflection.MemberInfo ACode) {
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute()] ref object Message) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Runs the unit's class constructor before this type is first used.
		/// </summary>
		static TTiStagesListItem() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.tiStatusListUnit).TypeHandle);
		}
	}
}
