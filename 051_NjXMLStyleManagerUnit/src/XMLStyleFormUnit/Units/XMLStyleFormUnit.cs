/*
 * Shows the main XML style dialog modally, given a style manager and a style passed by reference,
 * and hands the edited style back only when the user confirms. ShowXMLStyleForm creates an unowned
 * form and passes both the manager and the style to InitForm. After ShowModal returns mrOk, it
 * calls GetData with the same ref variable, so the caller's variable can be reassigned, not just
 * edited. The static constructor forces the character, paragraph and tab form units among its
 * dependencies, so their initializers have run before this class's Init.
 */
namespace XMLStyleFormUnit.Units
{
	using NjXMLStyleManagerUnit;
	/// <summary>
	/// This class is translated from an interface section.
	/// </summary>
	public sealed class XMLStyleFormUnit
	{
		static XMLStyleFormUnit()
		{
			// The initializer for this type is already running on this thread, so this call is a
			// no-op here.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XMLStyleFormUnit).TypeHandle);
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleCharacterFormUnit.Units.NjXMLStyleCharacterFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleParagraphFormUnit.Units.NjXMLStyleParagraphFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLTabFormUnit.Units.NjXMLTabFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			// Init is empty; it runs only after every unit listed above has been initialized.
			Init();
		}

		private static class InterfaceSectionFields
		{
			public static TXMLStyleForm TXMLStyleForm;
		}

		/// <summary>
		/// This function is translated from the following original source code:
		/// <code>
		/// function ShowXMLStyleForm(aXMLStyleManager : TNjXMLStyleManager; var aXMLStyle : TXMLStyle) : boolean;
		/// </code>
		/// </summary>
		public static bool ShowXMLStyleForm(TNjXMLStyleManager aXMLStyleManager, ref TXMLStyle aXMLStyle)
		{
			// A null owner leaves freeing the form to the finally block.
			TXMLStyleForm frm = new TXMLStyleForm(null);
			try
			{
				bool _TempResultFunction;
				// Unlike the other dialogs, InitForm takes the style manager as well as the style,
				// and both must be ready before ShowModal.
				frm.InitForm(aXMLStyleManager, aXMLStyle);
				// Only mrOk counts as acceptance; any other modal result makes the method return
				// false.
				_TempResultFunction = frm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
				if (_TempResultFunction)
				{
					// GetData takes aXMLStyle by ref, so on acceptance it may replace the
					// reference held by the caller's variable; on false the variable keeps the
					// value that was passed in.
					frm.GetData(ref aXMLStyle);
				}
				return _TempResultFunction;
			}
			finally
			{
				// Free runs whether the method returns normally or an exception escapes the try
				// block.
				frm.Free();
			}
		}

		// --- Startup/shutdown routines ---

		public static void Init()
		{
		}
	}
}
