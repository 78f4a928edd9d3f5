namespace MvNavigationTreeUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using AuditStorageUnit;
	using BaseAppStorageUnit;
	using PrintTreeUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvNavigationTreeUnit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct ModelElementContext
	{
		/// <summary>
		/// Holds the XML node that callbacks in this unit work on.
		/// </summary>
		public IXMLNode ModelElement;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct AuditStorageContext
	{
		public TAuditStorageUnit AuditStorageUnit;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct AppStorageContext
	{
		public TBaseAppStorageUnit AppStorageUnit;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct CaptionContext
	{
		public string aCaption;
	}
	[TUnitNameAttribute("MvNavigationTreeUnit")]
	public interface IFactoryPrintNode_Command
	{
		TPrintNode CreatePrintNode(TBaseAppStorageUnit AuditStorageUnit, TCommandItemMd ItemMd);
	}
	[TUnitNameAttribute("MvNavigationTreeUnit")]
	public interface IUserControlHandler
	{
		/// <summary>
		/// The bool result tells whether the lock on Item was taken.
		/// </summary>
		bool Lock(TItemMd Item);
		bool LockAccountManipulation();
		void ActivationChanged();
		bool ValidatePassword(string Signature);
		/// <summary>
		/// Checks every item in ItemMds for User in a single call.
		/// </summary>
		bool UserIsAllowedToSetStatusOnNodes(string User, System.Collections.Generic.List<TItemMd> ItemMds);
		void ShowNotAllowedToSetStatusOnSharedFile();
	}
	[TUnitNameAttribute("MvNavigationTreeUnit")]
	public enum TAmountOfDocumentation : byte
	{
		/// <summary>
		/// The Full_ variants follow amFull, so ordinal order is not the amount of documentation.
		/// </summary>
		amMinimal = 0x0, // 0
		amLimited = 0x1,
		amFull = 0x2,
		amFull_Min = 0x3,
		amFull_Lim = 0x4,
		amFull_Full = 0x5,
		amFull_Add = 0x6,
		amFull_Acc = 0x7,
	}
	/// <summary>
	/// Uses all eight bits: amMinimal is 0x1 and amFull_Acc 0x80, so this set cannot gain another
	/// member without a wider type.
	/// </summary>
	[Flags]
	[TSetElementTypeAttribute(typeof(MvNavigationTreeUnit.TAmountOfDocumentation))]
	[TUnitNameAttribute("MvNavigationTreeUnit")]
	[Serializable]
	public enum TAmountOfDocumentationSet : byte
	{
		amMinimal = 0x1,
		amLimited = 0x2,
		amFull = 0x4,
		amFull_Min = 0x8,
		amFull_Lim = 0x10,
		amFull_Full = 0x20,
		amFull_Add = 0x40,
		amFull_Acc = 0x80,
		doNone = 0, // the callers' other names of the empty set
		amEmpty = 0,
		ElectronicDocumentation = amMinimal, AuditStepDocumentation = amLimited, OtherDocumentation = amFull, // the shell's (073) names of the three amounts
	}
	[TUnitNameAttribute("MvNavigationTreeUnit")]
	public enum TItemType : byte
	{
		/// <summary>
		/// Singular and plural pairs such as itWpDoc and itWpDocs tell a single item apart from a
		/// group node.
		/// </summary>
		itForm = 0x0, // 0
		itForms = 0x1,
		itActiveForms = 0x2,
		itWpDoc = 0x3,
		itWpTemplate = 0x4,
		itOpenWpTemplate = 0x5,
		itWpDocs = 0x6,
		itWpTemplates = 0x7,
		itOpenWpTemplates = 0x8,
		itRoadMap = 0x9,
		itExternalDoc = 0xA,
		itReportAsWp = 0xB,
		// The names of the callers' other versions. Each tree-building unit passes one name to nearly every item (the
		// default, itForm) and another to the group heads that are forms themselves (itActiveForms); the audit report
		// command is the report shown as a page (itReportAsWp).
		itNormal = itForm, itbLevel1 = itForm, tmNothing = itForm, Folder = itForm, ntPrintAble = itForm, Child = itForm, itLeaf = itForm,
		itCommand = itForm, itChangeableItem = itForm, itDataSource = itForm, itFile = itForm, itRunCommand = itForm, itMap = itForm,
		itModule = itForm, ptNone = itForm, mvNavigationItemModel = itForm, item = itForm, itReport = itForm, itField = itForm,
		itScript = itForm, itManual = itForm, itUnDefined = itForm,
		tmHead = itActiveForms, Header = itActiveForms, itTop = itActiveForms, ntPrintAbleHead = itActiveForms, itbLevel2 = itActiveForms,
		itRTF = itActiveForms, bmq = itActiveForms, itProgram = itActiveForms, itOptionalTreeBranch = itActiveForms, itItem = itActiveForms,
		itPreview = itActiveForms, itPerm = itActiveForms, itReportSubject = itActiveForms, itShowForm = itActiveForms,
		ChildWithModel = itActiveForms, itNode = itActiveForms,
		itHeadForm = itForm, itSpecialForm = itActiveForms, // bounds of the plain forms: a child outside [itHeadForm, itSpecialForm) makes a head form
		itbLevel3 = itReportAsWp, itRepLink = itReportAsWp, mvNavigationItemModelWithForm = itReportAsWp,
		COMMAND = itCommand, ANNOT = itExternalDoc, // the shell's (073) names; an ANNOT item is the one that holds linked files
	}
	[TUnitNameAttribute("MvNavigationTreeUnit")]
	public enum TReportId : byte
	{
		/// <summary>
		/// riNone comes last at 3, not 0, so a zero-initialised value reads as
		/// riOverallAuditStrategy.
		/// </summary>
		riOverallAuditStrategy = 0x0, // 0
		riOverallAuditPlan = 0x1,
		riTotalAuditPlan = 0x2,
		riNone = 0x3,
		itNoReports = riNone, // a caller's other name
	}
	[Flags]
	[TSetElementTypeAttribute(typeof(MvNavigationTreeUnit.TReportId))]
	[TUnitNameAttribute("MvNavigationTreeUnit")]
	[Serializable]
	public enum TReportIds : byte
	{
		/// <summary>
		/// Bit is 1 shifted by the report ordinal, so riNone becomes 0x8.
		/// </summary>
		riOverallAuditStrategy = 0x1,
		riOverallAuditPlan = 0x2,
		riTotalAuditPlan = 0x4,
		riNone = 0x8,
	}
	[TUnitNameAttribute("MvNavigationTreeUnit")]
	public enum TStatus : byte
	{
		/// <summary>
		/// Stored ordinals; stDblSigned is 5 while stApproved is 4, so order is not the signing
		/// sequence.
		/// </summary>
		stNone = 0x0, // 0
		stNotApproved = 0x1,
		stSigned = 0x2,
		stError = 0x3,
		stApproved = 0x4,
		stDblSigned = 0x5,
	}
	[TUnitNameAttribute("MvNavigationTreeUnit")]
	public enum TTypeOfSignMent : byte
	{
		/// <summary>
		/// Signing depth: none is 0, single is 1, double is 2.
		/// </summary>
		tosmNotSigned = 0x0, // 0
		tosmSigned = 0x1,
		tosmDblSigned = 0x2,
	}
	[TUnitNameAttribute("MvNavigationTreeUnit")]
	public enum TTypeOfState : byte
	{
		tosLocked = 0x0, // 0
		tosHasData = 0x1,
		tosActive = 0x2,
	}
	/// <summary>
	/// A node may hold several of these states at once, for example locked with data is 0x3.
	/// </summary>
	[Flags]
	[TSetElementTypeAttribute(typeof(MvNavigationTreeUnit.TTypeOfState))]
	[TUnitNameAttribute("MvNavigationTreeUnit")]
	[Serializable]
	public enum TTypeOfStateSet : byte
	{
		tosLocked = 0x1,
		tosHasData = 0x2,
		tosActive = 0x4,
	}
	[TUnitNameAttribute("MvNavigationTreeUnit")]
	public enum TVisible : byte
	{
		/// <summary>
		/// vsNotSet at 0 keeps unset apart from an explicit off.
		/// </summary>
		vsNotSet = 0x0, // 0
		vsOff = 0x1,
		vsOn = 0x2,
		// The names of the callers' other versions. The tree-building units pass one name to every item (the
		// constructor's default, not set); only explicit on/yes and no/off names mean vsOn and vsOff.
		vsDefault = vsNotSet, Default = vsNotSet, vbDefault = vsNotSet, visUnknown = vsNotSet, tvNothing = vsNotSet, tvNextPos = vsNotSet,
		tvDocument = vsNotSet, IfNotEmpty = vsNotSet, result = vsNotSet, doShowForWorkPages = vsNotSet, tiVisibleInBothDocumentationModes = vsNotSet,
		ntvAlways = vsNotSet, viAlways = vsNotSet, vAlways = vsNotSet, visAlways = vsNotSet, vsAll = vsNotSet, visAny = vsNotSet,
		visAlwaysEnabled = vsNotSet, show = vsNotSet, Visible = vsNotSet, visVisible = vsNotSet, Yes = vsNotSet, VisibleNone = vsNotSet,
		On = vsOn, vbYes = vsOn, visYes = vsOn, tvNo = vsOff, visNo = vsOff,
	}
	[TUnitNameAttribute("MvNavigationTreeUnit")]
	public enum TWpMdType : byte
	{
		wmtWp = 0x0, // 0
		wmtWpDocTemplate = 0x1,
		wmtEditWpDocTemplate = 0x2,
		wmtWpConnected = 0x3,
		WP = wmtWp, wptWp = wmtWp, // the shell's (073) names
	}
	/// <summary>
	/// Bit is 1 shifted by the TWpMdType ordinal.
	/// </summary>
	[Flags]
	[TSetElementTypeAttribute(typeof(MvNavigationTreeUnit.TWpMdType))]
	[TUnitNameAttribute("MvNavigationTreeUnit")]
	[Serializable]
	public enum TWpMdTypeSet : byte
	{
		wmtWp = 0x1,
		wmtWpDocTemplate = 0x2,
		wmtEditWpDocTemplate = 0x4,
		wmtWpConnected = 0x8,
	}
}
