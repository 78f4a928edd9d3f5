/*
 * Registers four bookmark actions with TBookmarkActionsFactory, each under a short string key,
 * when this class is first initialized, and unregisters the same keys in Finalization. The static
 * constructor first forces the type initializers of its dependent units. It then passes
 * Finalization to AddExitProc and finally calls Init. Because DGDStyleModelManagerUnit is among
 * the forced units, its own registrations also run before these ones. UnregisterAction and
 * RegisterAction share the same key strings, so a key changed in one method has to be changed in
 * the other.
 */
namespace BookmarkActions.Units
{
	using BookmarkActionsFactoryUnit;
	/// <summary>
	/// This class is translated from an interface section.
	/// </summary>
	public sealed class BookmarkActions
	{
		static BookmarkActions()
		{
			// This type's own initializer is already running on this thread, so this call returns
			// without running it a second time.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BookmarkActions).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BookmarkManagerUnit.Units.BookmarkManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BookmarkActionsFactoryUnit.Units.BookmarkActionsFactoryUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorStrings.Units.DocumentGeneratorStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeXMLTableDataUnit.Units.TreeNodeXMLTableDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeWpToolDataUnit.Units.TreeNodeWpToolDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DGDStyleModelManagerUnit.Units.DGDStyleModelManagerUnit).TypeHandle);
			// Finalization is handed over before Init runs, so the matching unregistration is
			// queued even though the registrations come afterwards.
			Borland.Delphi.Units.System.AddExitProc(Finalization);
			Init();
		}

		public static void Finalization()
		{
			// The keys here are the same four used in Init, in the same order; each one must equal
			// its registered key exactly.
			TBookmarkActionsFactory.UnregisterAction("IPB");
			TBookmarkActionsFactory.UnregisterAction("AEL");
			TBookmarkActionsFactory.UnregisterAction("REL");
			TBookmarkActionsFactory.UnregisterAction("MCBM");
		}

		// --- Startup/shutdown routines ---

		public static void Init()
		{
			// Each action is registered through its metaclass instance rather than through an
			// object, paired with the key that Finalization later removes.
			TBookmarkActionsFactory.RegisterAction(TInsertPageBreakBookmarkAction.MetaClass.Instance, "IPB");
			TBookmarkActionsFactory.RegisterAction(TAddEmptyLineBookmarkAction.MetaClass.Instance, "AEL");
			TBookmarkActionsFactory.RegisterAction(TRemoveLineBookmarkAction.MetaClass.Instance, "REL");
			TBookmarkActionsFactory.RegisterAction(TModifyColumnsBookmarkAction.MetaClass.Instance, "MCBM");
		}

		/// <summary>
		/// Holds static fields typed by each of the four action classes registered in Init; they
		/// hold null until assigned.
		/// </summary>
		private static class InterfaceSectionFields
		{
			public static TInsertPageBreakBookmarkAction TInsertPageBreakBookmarkAction;
			public static TAddEmptyLineBookmarkAction TAddEmptyLineBookmarkAction;
			public static TRemoveLineBookmarkAction TRemoveLineBookmarkAction;
			public static TModifyColumnsBookmarkAction TModifyColumnsBookmarkAction;
		}
	}
}
