/*
 * Holds one operation's state in public fields that the constructor fills once and that stay
 * writable afterwards: an id, the checked, template and activated flags, a name, who closed and
 * who commented the operation with date strings, the comment and a tooltip. TBureauNotesFrame.Init
 * reads the id, the closed and commented fields and the comment to fill its labels and memo. The
 * other members pass Delphi object services on to TObjectHelper. The static constructor runs the
 * unit's class constructor first.
 */
namespace BureauCheckListFrameUnit {
	using Borland.Vcl;
	using Borland.Delphi;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using BureauServerTalkUnit;
	using BureauServerNetToComAPI;
	[Borland.Delphi.TUnitNameAttribute("BureauCheckListFrameUnit")]
	public partial class TOperationBase {
		
		public int Id;
		
		public bool IsChecked;
		
		public bool IsTemplate;
		
		public string Name;
		
		/// <summary>
		/// Null means the operation has not been closed. TBureauNotesFrame.Init then hides its
		/// closed-info group box, and it reads Name only when this field is set.
		/// </summary>
		public IBureauOperationAdministrator ClosedBy;
		
		/// <summary>
		/// Kept as text and shown exactly as given, so no date parsing or formatting happens here.
		/// </summary>
		public string ClosedDate;
		
		/// <summary>
		/// Null makes TBureauNotesFrame.Init hide its commented-info panel. When set, its Name is
		/// shown together with CommentedDate.
		/// </summary>
		public IBureauOperationAdministrator CommentedBy;
		
		public string CommentedDate;
		
		public string Comment;
		
		public string ToolTip;
		
		public bool IsActivated;
		
		/// <summary>
		/// Copies each argument into the field of the same name without any checks, so null strings
		/// and null administrators are stored as they are.
		/// </summary>
		public TOperationBase(int aId, bool aIsChecked, bool aIsTemplate, [System.Runtime.InteropServices.InAttribute()] string aName, [System.Runtime.InteropServices.InAttribute()] IBureauOperationAdministrator aClosedBy, [System.Runtime.InteropServices.InAttribute()] string aClosedDate, [System.Runtime.InteropServices.InAttribute()] IBureauOperationAdministrator aCommentedBy, [System.Runtime.InteropServices.InAttribute()] string aCommentedDate, [System.Runtime.InteropServices.InAttribute()] string aComment, [System.Runtime.InteropServices.InAttribute()] string aToolTip, bool aIsActivated) {
			Id = aId;
			IsChecked = aIsChecked;
			IsTemplate = aIsTemplate;
			Name = aName;
			ClosedBy = aClosedBy;
			ClosedDate = aClosedDate;
			CommentedBy = aCommentedBy;
			CommentedDate = aCommentedDate;
			Comment = aComment;
			ToolTip = aToolTip;
			IsActivated = aIsActivated;
		}
		
		/// <summary>
		/// Releases the object through TObjectHelper rather than through a destructor of its own.
		/// </summary>
		public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[TAliasTypeAttribute(typeof(System.Type))]
		public System.Type ClassType() {
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// The class-level methods take the metaclass object as Self and pass it to TObjectHelper,
		/// so they answer for the class rather than for an instance.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(MetaTOperationBase Self) {
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(MetaTOperationBase Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Borland.Delphi.TMethodAttribute(4u), TAliasTypeAttribute(typeof(System.Type))]
		public static System.Type ClassParent(MetaTOperationBase Self) {
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(MetaTOperationBase Self) {
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(MetaTOperationBase Self, System.Type AClass) {
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTOperationBase Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(MetaTOperationBase Self, System.Reflection.MemberInfo ACode) {
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute()] ref object Message) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Forces the unit's class constructor to run before this type is first used, so unit-level
		/// initialization is already done.
		/// </summary>
		static TOperationBase() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.BureauCheckListFrameUnit).TypeHandle);
		}
	}
}
