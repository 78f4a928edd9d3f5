/*
 * Forces the type initializers of the VCL units, NjXMLStyleManagerUnit, CyveviaSystemTypes and
 * HelpSystemUnit, then calls an empty Init. Unlike the bookmark and model manager classes, it
 * registers nothing and passes no Finalization to AddExitProc, so nothing needs undoing at
 * shutdown. Its only state is a single static field typed TNjXMLCellStyleForm.
 */
namespace NjXMLCellStyleFormUnit.Units
{
	/// <summary>
	/// This class is translated from an interface section.
	/// </summary>
	public sealed class NjXMLCellStyleFormUnit
	{
		static NjXMLCellStyleFormUnit()
		{
			// This type's initializer is already running on this thread, so this call has no
			// further effect.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLCellStyleFormUnit).TypeHandle);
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			// Init is called last, after every listed unit has been initialized; it does nothing.
			Init();
		}

		private static class InterfaceSectionFields
		{
			/// <summary>
			/// Static field typed as the cell style form; it holds null until assigned.
			/// </summary>
			public static TNjXMLCellStyleForm TNjXMLCellStyleForm;
		}

		// --- Startup/shutdown routines ---

		public static void Init()
		{
		}
	}
}
