/*
 * Starts, in the listed order, the static initializers of 40 units that this frame unit relies on,
 * then calls cvu. The list runs from the Borland VCL form and control libraries to template, Wp
 * and storage units. RunClassConstructor finishes a type's initializer before it returns, unless
 * that initializer already ran or is running on the current thread. So, barring cycles, an entry
 * lower in the list can count on the ones above it having finished.
 */
namespace TemplateFileListFrameUnit.Units;

using static global::System.Runtime.CompilerServices.RuntimeHelpers;
using Borland.Delphi;
using Borland.Delphi.Units;

public sealed class TemplateFileListFrameUnit
{
	/// <summary>
	/// C# allows the single private static field to share its type's name.
	/// </summary>
	private static class anp
	{
		private static TTemplateFileList_Frame TTemplateFileList_Frame;
	}
	/// <summary>
	/// If any listed initializer throws, the resulting TypeInitializationException escapes this
	/// constructor. After that, every later use of TemplateFileListFrameUnit rethrows it.
	/// </summary>
	static TemplateFileListFrameUnit()
	{
		// This is a self-reference, so it returns at once: this class's own initializer is the one
		// in progress.
		RunClassConstructor(typeof(TemplateFileListFrameUnit).TypeHandle);
		RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
		// TemplateGroupCheckListBoxUnit is requested before CheckLst, Contnrs,
		// TemplateComboBoxUnit and StdCtrls. If its initializer relies on any of those units, it
		// must trigger them itself, because this list only reaches them afterwards.
		RunClassConstructor(typeof(TemplateGroupCheckListBoxUnit.Units.TemplateGroupCheckListBoxUnit).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
		RunClassConstructor(typeof(TemplateComboBoxUnit.Units.TemplateComboBoxUnit).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
		RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
		RunClassConstructor(typeof(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit).TypeHandle);
		RunClassConstructor(typeof(AuditWpTemplateFunctionsUnit.Units.AuditWpTemplateFunctionsUnit).TypeHandle);
		RunClassConstructor(typeof(TemplateGuideTypeUnit.Units.TemplateGuideTypeUnit).TypeHandle);
		RunClassConstructor(typeof(VersionUnit.Units.VersionUnit).TypeHandle);
		RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
		RunClassConstructor(typeof(ReSimpleTypesUnit.Units.ReSimpleTypesUnit).TypeHandle);
		RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
		RunClassConstructor(typeof(TemplateMetadataUnit.Units.TemplateMetadataUnit).TypeHandle);
		RunClassConstructor(typeof(TemplateGroupUnit.Units.TemplateGroupUnit).TypeHandle);
		RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
		RunClassConstructor(typeof(AuditWpUtilsUnit.Units.AuditWpUtilsUnit).TypeHandle);
		RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
		RunClassConstructor(typeof(TemplateGuideFormUnit.Units.TemplateGuideFormUnit).TypeHandle);
		RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
		RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
		RunClassConstructor(typeof(AuditWpRoutinesUnit.Units.AuditWpRoutinesUnit).TypeHandle);
		RunClassConstructor(typeof(WpFileUnit.Units.WpFileUnit).TypeHandle);
		RunClassConstructor(typeof(WpSelectionListUnit.Units.WpSelectionListUnit).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
		RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
		RunClassConstructor(typeof(WpMetadataUnit.Units.WpMetadataUnit).TypeHandle);
		RunClassConstructor(typeof(WpTemplateFilesUnit.Units.WpTemplateFilesUnit).TypeHandle);
		// This line is reached only once all 40 calls above have returned, and the body of cvu is
		// empty.
		cvu();
	}
	public static void cvu()
	{
	}
}
