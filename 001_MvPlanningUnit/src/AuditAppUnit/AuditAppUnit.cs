using System;

using CompDataUnit;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
namespace AuditAppUnit { //file: AuditAppUnit.pas
	/// <summary>
	/// <para>This unit is the unit that controls the "behavior" of the complete audit application. It holds the code for handling and controlling the error messages, document storage unit, active navigator plus many others.</para>
	/// </summary>
	[TUnitName("AuditAppUnit")]
	[Serializable]
	[Flags]
	[TSetElementTypeAttribute(typeof(TAppStatus))]
	public enum TAppStatusSet: ushort {
		/// <summary>
		/// <para>Indicates that the application is busy loading the currently selected document in the Document Storage Unit</para>
		/// </summary>
		asLoadingStorageUnit = 1,
		/// <summary>
		/// <para>Indicates that there are one or several transfers of extenal documents saved in another document storage unit which are waiting to be sent in email to a client contact.</para>
		/// </summary>
		asFileShare = 2,
		/// <summary>
		/// Each value is a single bit, 1 shl n, matching TAppStatus position n. For example,
		/// asSieImport is position 5, so its value is 32.
		/// </summary>
		asKlientFileTransfer = 4,
		/// <summary>
		/// <para>Indicates that the audit application is busy opening a document list dialog</para>
		/// </summary>
		asDocumentListDialog = 8,
		/// <summary>
		/// <para>Indicates that the audit application is busy converting an audit created in the Symevik edition 2006/2007 audit program</para>
		/// </summary>
		asVersion2006To2008Conv = 16,
		asSieImport = 32,
		/// <summary>
		/// <para>Indicates that the audit application is currently starting the main parts of the audit program</para>
		/// </summary>
		asAppUpStarting = 64,
		/// <summary>
		/// asDeleteAll (128) and asDestroying (256) follow the same bit-per-position rule; these
		/// two need the ushort base because 256 does not fit in a byte.
		/// </summary>
		asDeleteAll = 128,
		asDestroying = 256,
		/// <summary>
		/// <para>Indicates that the application is currently creating a new template or document</para>
		/// </summary>
		asNewDocument = 512,
		/// <summary>
		/// <para>Indicates that one or several errors occurred while the application was busy doing its job</para>
		/// </summary>
		asError = 1024,
		UnHandledException = 2048, AutoExecuting = 4096, SuppCallThreadAbort = 8192, IsTemplateSave = 16384, noUI = 32768, ApplicationStatus2 = asKlientFileTransfer, ApplicationStatus3 = asDocumentListDialog, ErrorMessageActive = asError, App_Closing = asDestroying, FileHandlingNotAllowed = asDestroying, WaitingForIdle = asLoadingStorageUnit, // the shell's (073) states: five of its own (bits 11-15) and its names of these
	}
	
	/// <summary>
	/// The order of these members must match the bit values in TAppStatusSet; inserting or
	/// reordering a member shifts every later bit.
	/// </summary>
	[TUnitName("AuditAppUnit")]
	public enum TAppStatus: byte {
		asLoadingStorageUnit,
		asFileShare,
		asKlientFileTransfer,
		asDocumentListDialog,
		asVersion2006To2008Conv,
		asSieImport,
		asAppUpStarting,
		asDeleteAll,
		asDestroying,
		asNewDocument,
		asError,
		asUnHandledException, asAutoExecuting, asSuppCallThreadAbort, asIsTemplateSave, noUI, // the shell's (073) states, at the positions of their TAppStatusSet bits
	}
	
	/// <summary>
	/// <para>Enumerate the different resources and resource strings that are placed in the application resource files</para>
	/// </summary>
	[TUnitName("AuditAppUnit")]
	public enum TResourceId: byte {
		ridAuditStepViewCaption,
		AuditStepView_Caption = ridAuditStepViewCaption, // the shell's (073) name
	}
	
	/// <summary>
	/// actNone is the first member, so its value is zero, the default for this type.
	/// </summary>
	[TUnitName("AuditAppUnit")]
	public enum TAppConnectionType: byte {
		actNone,
		actKlient,
		actBureau,
	}
	
	
	
	[TUnitName("AuditAppUnit")]
	public enum TMenuState: byte {
		msNormalFileActive,
		msTemplateFileActive,
	}
	
	/// <summary>
	/// <para>Enumerates the different types of enabled functions for the primary documents that are managed by the whole audit application</para>
	/// </summary>
	[TUnitName("AuditAppUnit")]
	public enum TExtededFunction: byte {
		efMultiUser,
		/// <summary>
		/// <para>Used to enable the KTA function during the installed 90 days test period</para>
		/// </summary>
		efTransactionAnalysis,
	}
}
