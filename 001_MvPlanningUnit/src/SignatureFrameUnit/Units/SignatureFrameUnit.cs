/*
 * Makes the signature frame's dependencies ready before SignatureFrameUnit is used. Its static
 * constructor runs, in the order written, the class constructors of the VCL runtime and control
 * units and then the model, storage, style, navigation, form, assignment-entry, sign-editing,
 * scaling, drawing and message-dialog units. It finally calls the empty dat. Each
 * RunClassConstructor call also initializes whatever that unit's own constructor pulls in, so
 * using this class can start a long chain, for example through MvUtilsUnit and EditSignFormUnit.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl; 
using MvAssignmentEntryUnit;
using MvModelViewControlsUnit;
using BaseAppStorageUnit;
using MvModelUnit;
using AuditStrings;
using ColorStyleUnit;
using MvUtilsUnit;
using MvNavigationTreeUnit;
using AuditFormMdUnit;
using AuditStorageUnit;
using EditSignFormUnit;
using AuditConstUnit;
using AuditAppUnit;
using AuditBasicUnit;
using ScaleUtilsUnit;
using DrawVectorImageUnit;
using AuditMessageDlg;
using CountrySpecificBaseUnit;

namespace SignatureFrameUnit.Units
{
	public sealed class SignatureFrameUnit
	{
		private class TypeReferences
		{
			public TAssignmentPerson TAssignmentPerson;
			public TSignatureFrame TSignatureFrame;
		}

		/// <summary>
		/// Runs last in the static constructor, after all listed units; its body is empty, so the
		/// call has no effect.
		/// </summary>
		public static void dat()
		{
		}

		static SignatureFrameUnit()
		{
			// Names this class, whose initializer is the one running, so the call returns at once.
			RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStrings.Units.AuditStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
			// Pulls in MvUtilsUnit and, through its constructor, the storage, navigation tree and
			// audit application units it lists. Some of those are listed again below and then
			// return at once.
			RuntimeHelpers.RunClassConstructor(typeof(global::MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
			// Initialization order follows these calls rather than the using directives. So
			// MvAssignmentEntryUnit, first among the usings, is initialized only after the
			// navigation and form units above.
			RuntimeHelpers.RunClassConstructor(typeof(global::MvAssignmentEntryUnit.Units.MvAssignmentEntryUnit).TypeHandle);
			// EditSignFormUnit's initializer does not call back into SignatureFrameUnit, so this
			// step starts no cycle between the two.
			RuntimeHelpers.RunClassConstructor(typeof(global::EditSignFormUnit.Units.EditSignFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditConstUnit.Units.AuditConstUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditAppUnit.Units.AuditAppUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ScaleUtilsUnit.Units.ScaleUtilsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::DrawVectorImageUnit.Units.DrawVectorImageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditMessageDlg.Units.AuditMessageDlg).TypeHandle);
			dat();
		}
	}
}
