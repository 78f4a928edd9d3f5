/*
 * Shows the paragraph style dialog modally for a TXMLParagraphStyle and writes the user's edits
 * back only on confirmation. ShowXMLStyleParagraphForm builds an unowned form and fills it with
 * InitForm. It compares ShowModal's result with mrOk and then calls GetData on the same style
 * object, which is edited in place. The static constructor only forces the type initializers of
 * its dependent units and then calls an empty Init.
 */
namespace NjXMLStyleParagraphFormUnit.Units
{
	using NjXMLStyleManagerUnit;
	/// <summary>
	/// This class is translated from an interface section.
	/// </summary>
	public sealed class NjXMLStyleParagraphFormUnit
	{
		static NjXMLStyleParagraphFormUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleParagraphFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			Init();
		}

		private static class InterfaceSectionFields
		{
			public static TNjXMLStyleParagraphForm TNjXMLStyleParagraphForm;
		}

		/// <summary>
		/// This function is translated from the following original source code:
		/// <code>
		/// function ShowXMLStyleParagraphForm(aXMLStyle : TXMLParagraphStyle) : boolean;
		/// </code>
		/// </summary>
		public static bool ShowXMLStyleParagraphForm(TXMLParagraphStyle aXMLStyle)
		{
			// No owner is given, so nothing else releases the form; the finally block's Free is
			// the only release.
			TNjXMLStyleParagraphForm frm = new TNjXMLStyleParagraphForm(null);
			try
			{
				bool _TempResultFunction;
				// The form has to be loaded from the style before it is shown, or the dialog would
				// open without the style's values.
				frm.InitForm(aXMLStyle);
				// Only mrOk counts as acceptance; closing or cancelling the dialog gives false.
				_TempResultFunction = frm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
				if (_TempResultFunction)
				{
					// Edits are copied into the passed object only on acceptance, so on false the
					// caller's style is not touched by GetData.
					frm.GetData(aXMLStyle);
				}
				return _TempResultFunction;
			}
			finally
			{
				// Free runs whether the method returns or any call in the try block throws.
				frm.Free();
			}
		}

		// --- Startup/shutdown routines ---

		public static void Init()
		{
		}
	}
}
