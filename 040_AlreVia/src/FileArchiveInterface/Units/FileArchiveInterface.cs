/*
 * Forces nine runtime units to finish their static setup, in the order listed in the static
 * constructor, before this unit's own setup ends with the empty Initialize. It also exposes the
 * default archive and metadata file names as constants. The nested UnitTypes class only declares
 * private fields, one for each named type, and holds no logic.
 */
using Borland.Vcl;

using Borland.Vcl.Units;
using Vcl = Borland.Vcl.Units;

using Borland.Delphi.Units;
using Delphi = Borland.Delphi.Units;

namespace FileArchiveInterface.Units
{
	#region Classes

	public sealed class FileArchiveInterface
	{
		#region Entities

		/// <summary>
		/// C# puts a const value in at each place it is used, so reading these constants never runs
		/// the static constructor. A changed value reaches other assemblies only after they are
		/// rebuilt.
		/// </summary>
		public const string cDefaultArchiveName = "archive.zip";
		public const string cDefaultMetaDataFileName = "filearchive_metadata.xml";

		public const string cDefaultArchivePassWord = "";

		private class UnitTypes 
		{

#region TFileArchiveMetaDataItem

			private TFileArchiveMetaDataItem TFileArchiveMetaDataItem;

#endregion TFileArchiveMetaDataItem

#region TFileArchiveMetaData

			private TFileArchiveMetaData TFileArchiveMetaData;

#endregion TFileArchiveMetaData

#region TLoadObjectFromXmlEvent

			private TLoadObjectFromXmlEvent TLoadObjectFromXmlEvent;

#endregion TLoadObjectFromXmlEvent

#region TSaveObjectToXmlEvent

			private TSaveObjectToXmlEvent TSaveObjectToXmlEvent;

#endregion TSaveObjectToXmlEvent

#region IFileArchive

			private IFileArchive IFileArchive;

#endregion IFileArchive

		}

		#endregion Entities

		#region Unit Initialization

		/// <summary>
		/// RunClassConstructor does nothing for a type whose static constructor has already run, so
		/// the order below matters only for units that have not yet been initialized.
		/// </summary>
		static FileArchiveInterface()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDoc).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDom).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StrUtils).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// If a direct call is the first use of the class, the static constructor runs first and
		/// calls this once, and then the call itself runs it again.
		/// </summary>
		public static void Initialize()
		{
		}

		#endregion Unit Initialization
	}

	#endregion Classes

}
