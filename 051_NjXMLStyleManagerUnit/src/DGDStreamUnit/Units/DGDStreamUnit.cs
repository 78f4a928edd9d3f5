/*
 * Starts, in a fixed order, the class constructors of the VCL units, the XML manager units, the
 * tree-node units and the form unit this stream unit depends on, then calls its empty
 * Initialization. UnitTypes names the event types, TDataProviderEventList, TDGDStream and the two
 * precompile types as private fields set to their defaults. Several listed units, such as
 * TreeNodeDataUnit and ChangeFormAddressesFormUnit, run this unit's constructor in turn. The unit
 * touched first decides which constructor body finishes first.
 */
namespace DGDStreamUnit.Units {
	public sealed class DGDStreamUnit {
		private sealed class UnitTypes {
			#pragma warning disable 169, 414
			private TOnGetImportGroupSettings TOnGetImportGroupSettings = default(TOnGetImportGroupSettings);
			private TOnGetExternalGroupSettings TOnGetExternalGroupSettings = default(TOnGetExternalGroupSettings);
			private TOnGetTemplateDgdFile TOnGetTemplateDgdFile = default(TOnGetTemplateDgdFile);
			private TOnHasTemplateDgdFile TOnHasTemplateDgdFile = default(TOnHasTemplateDgdFile);
			private TGetDataProviderEvent TGetDataProviderEvent = default(TGetDataProviderEvent);
			private TDataProviderEventList TDataProviderEventList = default(TDataProviderEventList);
			private TDGDStream TDGDStream = default(TDGDStream);
			private TPreCompilePageStyle TPreCompilePageStyle = default(TPreCompilePageStyle);
			private TPreCompileData TPreCompileData = default(TPreCompileData);
		}
		/// <summary>
		/// The runtime runs this body once, before the first use of any static member of
		/// DGDStreamUnit.
		/// </summary>
		static DGDStreamUnit() {
			// The class is already initializing on this thread at this point, so this call returns
			// without running the body again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			// NjXMLStyleManagerUnit is started before XmlDom and the other manager units;
			// reordering these calls changes which class constructors have finished when a later
			// one runs.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLFieldFormatManagerUnit.Units.NjXMLFieldFormatManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPXMLUnit.Units.WPXMLUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLPictureManagerUnit.Units.NjXMLPictureManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BookmarkManagerUnit.Units.BookmarkManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
			// If TreeNodeDataUnit is the unit touched first, it started this constructor from its
			// own. This call then returns before TreeNodeDataUnit's Initialization has run, so its
			// OBSERVERS_LIST is still null here.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDocumentInfoDataUnit.Units.TreeNodeDocumentInfoDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			// ChangeFormAddressesFormUnit runs this constructor from its own. The two return to
			// each other without looping, because a constructor already in progress on this thread
			// is not started again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChangeFormAddressesFormUnit.Units.ChangeFormAddressesFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			Initialization();
		}
		//****************************************
		// Initial
		//****************************************
		public static void Initialization() {
		}
	}
}
