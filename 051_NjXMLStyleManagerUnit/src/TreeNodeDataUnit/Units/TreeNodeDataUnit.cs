/*
 * Sets up the shared state behind the tree-node data types: a static observer list, an updating
 * flag and the clipboard format id TTreeNodeData.CF_DGD. It also offers two helpers, one that
 * opens the excluded-kinds dialog and one that strips an address's enclosing square brackets. The
 * static constructor starts the dependent units and hands Finalization to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75. It then calls Initialization, which
 * creates OBSERVERS_LIST and registers the clipboard format. Finalization frees that list, so it
 * relies on Initialization having run.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace TreeNodeDataUnit.Units {
	public sealed class TreeNodeDataUnit {
		private sealed class UnitTypes {
			#pragma warning disable 169, 414
			private TNodeKind TNodeKind = default(TNodeKind);
			private TNodeCompareVersion TNodeCompareVersion = default(TNodeCompareVersion);
			private TOverrideSystemTemplate TOverrideSystemTemplate = default(TOverrideSystemTemplate);
			private ITreeNodeDataNotification ITreeNodeDataNotification = default(ITreeNodeDataNotification);
			private TTreeNodeDataType TTreeNodeDataType = default(TTreeNodeDataType);
			private TTreeNodeData TTreeNodeData = default(TTreeNodeData);
		}
		/// <summary>
		/// Shared by every user of the unit; the static constructor sets it to false again after
		/// this initializer has already done so.
		/// </summary>
		internal static bool IsUpdatingObservers = false;
		/// <summary>
		/// Null until Initialization runs. Code that runs during the class constructor before that
		/// point still sees null, including other units' constructors started from it.
		/// </summary>
		internal static TInterfaceList OBSERVERS_LIST = null;
		static TreeNodeDataUnit() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDataUnit).TypeHandle);
			IsUpdatingObservers = false;
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLPictureManagerUnit.Units.NjXMLPictureManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLFieldFormatManagerUnit.Units.NjXMLFieldFormatManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventObserverUnit.Units.EventObserverUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDocumentInfoDataUnit.Units.TreeNodeDocumentInfoDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeGroupDataUnit.Units.TreeNodeGroupDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeHeaderGroupDataUnit.Units.TreeNodeHeaderGroupDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeFooterGroupDataUnit.Units.TreeNodeFooterGroupDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeXMLTableDataUnit.Units.TreeNodeXMLTableDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeWpToolDataUnit.Units.TreeNodeWpToolDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeExternalGroupDataUnit.Units.TreeNodeExternalGroupDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeImportGroupDataUnit.Units.TreeNodeImportGroupDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeHeadFootGroupDataUnit.Units.TreeNodeHeadFootGroupDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExcludedDocumentKindsFormUnit.Units.ExcludedDocumentKindsFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorStrings.Units.DocumentGeneratorStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeTOCDataUnit.Units.TreeNodeTOCDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Clipbrd).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPXMLUnit.Units.WPXMLUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit).TypeHandle);
			// Finalization is handed over as a _FinalizeHandler before Initialization is called;
			// that handler only frees OBSERVERS_LIST, which stays null until Initialization has
			// run.
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			Initialization();
		}
		/// <summary>
		/// Passes straight through to TExcludedDocumentKindsForm.ShowDlg and returns its result.
		/// ExcludedKinds is by ref, so the dialog can replace the caller's string, while
		/// DocumentKinds is passed in only.
		/// </summary>
		public static bool ShowExcludedList(ref string ExcludedKinds, [System.Runtime.InteropServices.In] TStrings DocumentKinds) {
			return ExcludedDocumentKindsFormUnit.TExcludedDocumentKindsForm.ShowDlg(ref ExcludedKinds, DocumentKinds);
		}
		/// <summary>
		/// aAddressTrimmed reports whether enclosing brackets were found. Callers must read it,
		/// because an address without brackets comes back unchanged.
		/// </summary>
		public static string TrimAddress(string aAddress, ref bool aAddressTrimmed) {
			string _TrimAddress = aAddress;
			// The length must exceed 1, so a null or empty address, or a lone "[", takes the else
			// branch; "[]" passes the test and leaves nothing between the brackets.
			if ((_TrimAddress?.Length ?? 0) > 1 && _TrimAddress[0] == '[' && _TrimAddress[(_TrimAddress?.Length ?? 0) - 1] == ']') {
				aAddressTrimmed = true;
			} else {
				aAddressTrimmed = false;
			}
			if (aAddressTrimmed) {
				// For "[Street]" (length 8) the helper is called with 2 and 6, and for "[]" with 2
				// and 0; its result becomes the return value.
				_TrimAddress = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(_TrimAddress, 1 + 1, (_TrimAddress?.Length ?? 0) - 1 - 1);
			}
			// A null input comes back as null with the flag false.
			return _TrimAddress;
		}
		/// <summary>
		/// Frees the list that Initialization created; it expects Initialization to have run before
		/// it.
		/// </summary>
		public static void Finalization() {
			OBSERVERS_LIST.Free();
		}
		//****************************************
		// Initial
		//****************************************
		public static void Initialization() {
			// Each call creates a new list and assigns it, replacing any list already held here.
			OBSERVERS_LIST = new TInterfaceList();
			// RegisterClipboardFormat returns the same id for the same name in every process.
			// Registered ids lie from 0xC000 to 0xFFFF, and 0 means failure, so the ushort cast
			// keeps the whole value.
			TTreeNodeData.CF_DGD = (ushort)Borland.Vcl.Units.Windows.RegisterClipboardFormat("CYVEVIA DGD");
		}
	}
}
