/*
 * Offers one internal check, CheckMallName, which refuses a template name that is blank after
 * trimming and tells the user why through the shared error message service. It also has the static
 * constructor that starts the units this code and the template form type need. A caller gets false
 * only after the error message has already been shown, so it does not need to show one of its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Exceptions;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Variants;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ComCtrls;
using AuditWpTemplateFunctionsUnit.Units;
using ReSimpleTypesUnit.Units;
using SortedObjectListUnit.Units;
using CYVEVIAMessagesUnit.Units;
using AuditStrings.Units;
using CyveviaSystemTypes.Units;
using HelpSystemUnit.Units;
using AuditWpTemplateArchiveUnit.Units;
using AuditAppUnit.Units;
using AuditBasicUnit.Units;
using UiInput.Units;
using CustomerInfoUnit.Units;
using Borland.Vcl.StrUtils;

namespace OpenWpTemplateFormUnit.Units
{
	public sealed class OpenWpTemplateFormUnit
	{
		/// <summary>
		///  CheckMallName
		/// 
		/// <para>Check mall name before trying to connect an arbitrary file as a template</para>
		/// </summary>
		internal static bool CheckMallName([In] string TemplateName)
		{
			bool a;
			// Trim removes leading and trailing whitespace first, so a name made only of spaces is
			// compared as the empty string; the branch is chosen by whether the comparison with ""
			// returns 0.
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(TemplateName), "") == 0)
			{
				a = false;
				// Error kind 1, message number 2300 and text entry 77 from AuditBasic are passed
				// as they stand, along with two empty trailing arguments. For example, a call with
				// "   " reaches this line when the comparison gives 0 and then returns false.
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg((CYVEVIAMessagesUnit.TErrMsgKind)1, 2300, AuditBasicUnit.TAuditBasic.GetMsgText(77), "", "");
			}
			else
			{
				// Any other comparison result accepts the name; the caller's string is not trimmed
				// or otherwise changed.
				a = true;
			}
			return a;
		}
		/// <summary>
		/// Empty. It runs as the last step of the static constructor, and again on each outside
		/// call, the first of which fires that constructor before the body runs.
		/// </summary>
		public static void Initialize()
		{
		}
		private static class TypeReferences
		{
			private static TOpenWordProcessorTemplateForm TOpenWordProcessorTemplateForm;
		}
		/// <summary>
		/// The units this one depends on are started here, before Initialize. CheckMallName needs
		/// SysUtils, CYVEVIAMessages and AuditBasic to be ready.
		/// </summary>
		static OpenWpTemplateFormUnit()
		{
			// This class's own constructor is already in progress, so this call returns at once.
			RuntimeHelpers.RunClassConstructor(typeof(OpenWpTemplateFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ComCtrls).TypeHandle);
			// A throw from any of these constructors surfaces as TypeInitializationException at
			// the first call to CheckMallName, and later calls fail the same way.
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditWpTemplateFunctionsUnit.Units.AuditWpTemplateFunctionsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ReSimpleTypesUnit.Units.ReSimpleTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStrings.Units.AuditStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditAppUnit.Units.AuditAppUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::UiInput.Units.UiInput).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CustomerInfoUnit.Units.CustomerInfoUnit).TypeHandle);
			Initialize();
		}
	}
}
