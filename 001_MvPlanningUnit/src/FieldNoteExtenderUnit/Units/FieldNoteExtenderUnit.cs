/*
 * Runs the static setup of each unit type this class lists, in a fixed order, and then calls the
 * empty Initialization hook. It also holds a public message string and refers by name to the types
 * TFieldNoteExtender and TFieldNoteExtenderFactory.
 */
namespace FieldNoteExtenderUnit.Units
{
	public sealed class FieldNoteExtenderUnit
	{
		/// <summary>
		/// A const string is copied into each assembly that uses it when that assembly is built, so
		/// changing this text needs those callers rebuilt too.
		/// </summary>
		public const string cFieldNoteUpdated = "Field note updated";
		
		static FieldNoteExtenderUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldNoteExtenderUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			Initialization();
		}
		
		public static void Initialization()
		{
			
		}
		
		private class TypeReferences
		{
			
			private TFieldNoteExtender TFieldNoteExtender;
			
			private TFieldNoteExtenderFactory TFieldNoteExtenderFactory;
		}
	}
}
