/*
 * Shows and edits the notes of one operation. Init takes a TOperationBase and remembers its id. It
 * fills the closed and commented labels, or hides their containers when no administrator is set,
 * and then loads the comment into the memo. SaveValues sends the memo text for that remembered id
 * to the server facade and reports the outcome as a boolean, so Init has to run first.
 * TOperationAdministrator is a small holder of a signature and a name.
 */
namespace BureauNotesFrameUnit {
	using Borland.Vcl;
	using Borland.Delphi;
	using System.Reflection;
	using BureauServerTalkUnit;
	using BureauCheckListFrameUnit;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using tiPersonLightListUnit;
	[Borland.Delphi.TUnitNameAttribute("BureauNotesFrameUnit")]
	public partial class TOperationAdministrator {
		
		public string Signature;
		
		public string Name;
		
		/// <summary>
		/// Stores both strings without checks. Like TOperationBase, it passes object services on to
		/// TObjectHelper through the members below.
		/// </summary>
		public TOperationAdministrator([System.Runtime.InteropServices.InAttribute()] string aSignature, [System.Runtime.InteropServices.InAttribute()] string aName) {
			Signature = aSignature;
			Name = aName;
		}
		
		public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[TAliasTypeAttribute(typeof(System.Type))]
		public System.Type ClassType() {
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(MetaTOperationAdministrator Self) {
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(MetaTOperationAdministrator Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Borland.Delphi.TMethodAttribute(4u), TAliasTypeAttribute(typeof(System.Type))]
		public static System.Type ClassParent(MetaTOperationAdministrator Self) {
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(MetaTOperationAdministrator Self) {
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(MetaTOperationAdministrator Self, System.Type AClass) {
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTOperationAdministrator Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(MetaTOperationAdministrator Self, System.Reflection.MemberInfo ACode) {
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute()] ref object Message) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TOperationAdministrator() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.BureauNotesFrameUnit).TypeHandle);
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("BureauNotesFrameUnit")]
	public class TBureauNotesFrame : Borland.Vcl.TFrame {
		
		public Borland.Vcl.TGroupBox GroupBoxClosedInfo;
		
		public Borland.Vcl.TLabel LabelClosedBy;
		
		public Borland.Vcl.TLabel LabelClosingDate;
		
		public Borland.Vcl.TPanel PanelCommentedInfo;
		
		public Borland.Vcl.TPanel PanelComment;
		
		public Borland.Vcl.TLabel LabelCommentedBy;
		
		public Borland.Vcl.TLabel LabelCommentedDate;
		
		public Borland.Vcl.TLabel LabelComment;
		
		public Borland.Vcl.TMemo NotesMemo;
		
		/// <summary>
		/// Only Init sets this. Until then it stays 0, and SaveValues would send 0 as the operation
		/// id.
		/// </summary>
		internal int FOperationId;
		
		/// <summary>
		/// Joins label and value with a colon and two spaces; for example ("Kommentar av", "abc")
		/// gives "Kommentar av:  abc".
		/// </summary>
		internal string GetLabelString([System.Runtime.InteropServices.InAttribute()] string LabelName, [System.Runtime.InteropServices.InAttribute()] string ValueStr) {
			return LabelName + ":  " + ValueStr;
		}
		
		internal string GetComment() {
			return NotesMemo.Text;
		}
		
		public void Init(BureauCheckListFrameUnit.TOperationBase Operation) {
			FOperationId = Operation.Id;
			// With no closing administrator there is nothing to show, so the whole closed-info
			// group box is hidden instead of showing empty labels.
			if (Operation.ClosedBy != null) {
				LabelClosedBy.Caption = GetLabelString("Slutförd av", Operation.ClosedBy.Name);
				LabelClosingDate.Caption = GetLabelString("Slutförd", Operation.ClosedDate);
			}
			else GroupBoxClosedInfo.Visible = false;
			// Comments follow the same rule: the date label is filled only together with the
			// commenter's name, otherwise PanelCommentedInfo is hidden.
			if (Operation.CommentedBy != null) {
				LabelCommentedBy.Caption = GetLabelString("Kommentar av", Operation.CommentedBy.Name);
				LabelCommentedDate.Caption = GetLabelString("Kommenterad", Operation.CommentedDate);
			}
			else PanelCommentedInfo.Visible = false;
			// The memo starts with the stored comment. Edits made there are what Comment and
			// SaveValues read back.
			NotesMemo.Text = Operation.Comment;
		}
		
		public bool SaveValues() {
			// Gets the shared TBureauOperationStatusFacadeTalk instance and treats any nonzero
			// return from SetOperationAdditionalInfo as success and zero as failure.
			return BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.GetInstance(BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.MetaTBureauOperationStatusFacadeTalk.Instance).SetOperationAdditionalInfo(FOperationId, NotesMemo.Text) != 0;
		}
		
		/// <summary>
		/// Read-only and hidden from the designer. It returns the current memo text, which may
		/// differ from the TOperationBase.Comment passed to Init.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string Comment {
			get {
				return GetComment();
			}
		}
		
		/// <summary>
		/// Forces the unit's class constructor to run before the frame type is first used.
		/// </summary>
		static TBureauNotesFrame() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.BureauNotesFrameUnit).TypeHandle);
		}
		
		public TBureauNotesFrame(System.ComponentModel.Component AOwner) : 
				base(AOwner) {
		}
	}
}
