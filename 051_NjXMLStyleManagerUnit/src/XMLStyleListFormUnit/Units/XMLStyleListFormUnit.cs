/*
 * Forces the type initializers of the units that the XML style list form depends on, then calls an
 * empty Init. Those units include DGDStyleModelManagerUnit, XMLStyleFormUnit and
 * NjXMLCellStyleFormUnit. Because DGDStyleModelManagerUnit is forced here, first use of this class
 * also triggers its model manager and storage entry registrations. It passes nothing to
 * AddExitProc. Its only state is a single static field typed TXMLStyleListForm.
 */
namespace XMLStyleListFormUnit.Units
{
	/// <summary>
	/// This class is translated from an interface section.
	/// </summary>
	public sealed class XMLStyleListFormUnit
	{
		static XMLStyleListFormUnit()
		{
			// This type's initializer is already running on this thread, so this call returns
			// without effect.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XMLStyleListFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			// Forcing this unit runs its static constructor, which registers the DGD style model
			// manager and queues its Finalization.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DGDStyleModelManagerUnit.Units.DGDStyleModelManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XMLStyleFormUnit.Units.XMLStyleFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLCellStyleFormUnit.Units.NjXMLCellStyleFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			// Called after every listed unit is initialized; Init itself does nothing.
			Init();
		}

		/// <summary>
		/// Holds a single static field typed as the style list form; it stays null until assigned.
		/// </summary>
		private static class InterfaceSectionFields
		{
			public static TXMLStyleListForm TXMLStyleListForm;
		}

		// --- Startup/shutdown routines ---

		public static void Init()
		{
		}
	}
}
