/*
 * Shows the tab dialog modally for a TXMLParagraphStyle and applies the result only when the user
 * confirms. This is the same style type that the paragraph dialog edits. ShowXMLTabForm creates
 * the form without an owner, loads the style through InitForm, and runs ShowModal. On mrOk it
 * calls GetData on the same object, changing it in place. Besides the units forced by the other
 * dialog classes, the static constructor also forces ActnList and StrUtils before calling an empty
 * Init.
 */
namespace NjXMLTabFormUnit.Units
{
	using NjXMLStyleManagerUnit;
	/// <summary>
	/// This class is translated from an interface section.
	/// </summary>
	public sealed class NjXMLTabFormUnit
	{
		static NjXMLTabFormUnit()
		{
			// This type's initializer is already in progress on this thread, so this call returns
			// without re-running it.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLTabFormUnit).TypeHandle);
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			Init();
		}

		private static class InterfaceSectionFields
		{
			public static TNjXMLTabForm TNjXMLTabForm;
		}

		/// <summary>
		/// This function is translated from the following original source code:
		/// <code>
		/// function ShowXMLTabForm(aXMLStyle : TXMLParagraphStyle) : boolean;
		/// </code>
		/// </summary>
		public static bool ShowXMLTabForm(TXMLParagraphStyle aXMLStyle)
		{
			// Created with a null owner, so the form stays alive until the explicit Free in the
			// finally block.
			TNjXMLTabForm frm = new TNjXMLTabForm(null);
			try
			{
				bool _TempResultFunction;
				// InitForm receives the style before ShowModal so the dialog can show the style's
				// current values.
				frm.InitForm(aXMLStyle);
				// The result is true only when the modal result equals mrOk; every other close
				// gives false.
				_TempResultFunction = frm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
				if (_TempResultFunction)
				{
					// GetData runs only after acceptance and writes into the same object the
					// caller passed, so on false the caller's object is not touched by GetData.
					frm.GetData(aXMLStyle);
				}
				return _TempResultFunction;
			}
			finally
			{
				// The form is freed on every exit path, including an exception from InitForm,
				// ShowModal or GetData.
				frm.Free();
			}
		}

		// --- Startup/shutdown routines ---

		public static void Init()
		{
		}
	}
}
