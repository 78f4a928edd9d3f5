/*
 * Has no startup behavior of its own. Its static constructor only ensures the System, PelviZo,
 * FieldNotesTypes, FieldNoteUnit and SysUtils units are initialized, in that order, before its
 * empty initialization section runs.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace QuaroDor.Units
{
	/// <summary>
	/// Unit QuaroDor
	/// </summary>
	public sealed class QuaroDor
	{
				
		// If this class has an initialization section, it will call the method
		// "initialization_section" during its static constructor.
		static QuaroDor()
		{
			// Running this type's own initializer returns at once, since it is already in progress
			// on this thread.
			RuntimeHelpers.RunClassConstructor(typeof(QuaroDor).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FieldNotesTypes.Units.FieldNotesTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FieldNoteUnit.Units.FieldNoteUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			initialization_section();
		}

		public static void initialization_section()
		{
		}
		
		private static class TDataStatics
		{
			 private static TGetFieldNoteGeographicTitle TGetFieldNoteGeographicTitle;
			 private static TGetUseFileValidation TGetUseFileValidation;
			 private static TDelfModelManagerSettings TDelfModelManagerSettings;

		}
	}
}
