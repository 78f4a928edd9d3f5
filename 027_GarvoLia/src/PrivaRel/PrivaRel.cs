/*
 * Connects the Tellanex query manager to the storage layer. The creator returns a new
 * TTellanexQueryManager. For data index 0, the read entry obtains a manager from the
 * TMEPStorageUnit passed as aInfo through InsertModelManager and loads test questions from the
 * stream; it ignores other indexes. GetInputStream always returns a new, empty memory stream.
 */
using Borland.Delphi;
using Borland.Vcl;
using NorteTo;
using DataModelTypes;
using PelviZo;
using StorageTypes;
using StorageXmlIndexUnit;

namespace PrivaRel
{
	[TUnitName ("PrivaRel")]
	public class TTellanexQueryManagerStorageReadEntry : TStorageReadEntry
	{
		public override void ReadData (ref TStream aStream, int aIndex, object aInfo)
		{
			var Info = aInfo;
			switch (aIndex)
			{
				case 0: ReadTestQuestions (ref aStream, ref Info); break;
			}
		}
		public override TStream GetInputStream (int aIndex, object aInfo)
		{
			return new TMemoryStream ();
		}
		public TTellanexQueryManagerStorageReadEntry (IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base (aIndexNode, MetaData)
		{
		}

		private static void ReadTestQuestions (ref TStream aStream, ref object aInfo)
		{
			// aInfo must be a TMEPStorageUnit, or the cast throws before anything is loaded.
			var lResultSet = ((TMEPStorageUnit)aInfo).InsertModelManager<TTellanexQueryManager> (TTellanexQueryManager.sClass);
		   lResultSet.LoadTestQuestionsFromStream (aStream);
		}
	}

	[TUnitName ("PrivaRel")]
	public class TTellanexQueryManagerCreator : IMEPModelManagerCreator
	{
		public IMEPModelManager CreateModelManager ()
		{
			return new TTellanexQueryManager ();
		}
		public void Free ()
		{
			TObjectHelper.Free (this);
		}
		public TClass ClassType ()
		{
			return TObjectHelper.ClassType (this);
		}
	}
}
