/*
 * Shows the character style dialog modally for a TXMLFontStyle and copies the edited values back
 * only when the user confirms. ShowXMLStyleCharacterForm creates the form without an owner and
 * loads the style with InitForm. It then runs ShowModal and, on mrOk, calls GetData on the same
 * style object, so changes land in place. The static constructor only forces dependent units' type
 * initializers and calls an empty Init.
 */
namespace NjXMLStyleCharacterFormUnit.Units
{
	using NjXMLStyleManagerUnit;
	/// <summary>
	/// This class is translated from an interface section.
	/// </summary>
	public sealed class NjXMLStyleCharacterFormUnit
	{
		static NjXMLStyleCharacterFormUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleCharacterFormUnit).TypeHandle);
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			Init();
		}

		private static class InterfaceSectionFields
		{
			public static TNjXMLStyleCharacterForm TNjXMLStyleCharacterForm;
		}

		/// <summary>
		/// This function is translated from the following original source code:
		/// <code>
		/// function ShowXMLStyleCharacterForm(aXMLStyle : TXMLFontStyle) : boolean;
		/// </code>
		/// </summary>
		public static bool ShowXMLStyleCharacterForm(TXMLFontStyle aXMLStyle)
		{
			// With a null owner, no component frees the form, so the finally block has to call
			// Free.
			TNjXMLStyleCharacterForm frm = new TNjXMLStyleCharacterForm(null);
			try
			{
				bool _TempResultFunction;
				// InitForm must run before ShowModal so the dialog opens showing the style's
				// current values.
				frm.InitForm(aXMLStyle);
				// Any modal result other than mrOk, such as a cancel, yields false.
				_TempResultFunction = frm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
				if (_TempResultFunction)
				{
					// GetData writes into the caller's aXMLStyle object itself; when the result is
					// false, GetData is never called.
					frm.GetData(aXMLStyle);
				}
				return _TempResultFunction;
			}
			finally
			{
				// This runs on a normal return and also when InitForm, ShowModal or GetData
				// throws, so the form is freed on every path.
				frm.Free();
			}
		}

		// --- Startup/shutdown routines ---

		public static void Init()
		{
		}
	}
}
