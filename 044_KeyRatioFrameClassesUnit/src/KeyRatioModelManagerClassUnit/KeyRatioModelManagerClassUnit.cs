/*
 * Hooks key-ratio model managers into storage. The creator returns a new TKeyRatioModelManager.
 * The read entry, when storage reads its data, has the storage unit passed as aInfo insert a
 * manager and then has that manager load itself from the given stream.
 */
using System;
using Borland.Vcl;
using DataModelTypes;
using NorteTo;
using StorageXmlIndexUnit;
using StorageTypes;
using PelviZo;

namespace KeyRatioModelManagerClassUnit
{
	internal class TKeyRatioModelManagerCreator : IMEPModelManagerCreator
	{
		public IMEPModelManager CreateModelManager()
		{
			return new TKeyRatioModelManager();
		}
	}
	internal class TKeyRatioModelManagerReadEntry : TStorageReadEntry
	{
		public TKeyRatioModelManagerReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode, MetaData)
		{
		}

		public override void ReadData(ref TStream aStream, int aIndex, object aInfo) //Original Line: ReadData(var aStream:TStream; const aIndex:Int32; aInfo:TObject);
		{
			TKeyRatioModelManager KeyRatioModelManager1 = default(TKeyRatioModelManager);
			// aInfo must be a TMEPStorageUnit and the inserted manager a TKeyRatioModelManager,
			// otherwise the casts throw before any loading.
			KeyRatioModelManager1 = (TKeyRatioModelManager)((TMEPStorageUnit)(aInfo)).InsertModelManager(TKeyRatioModelManager.ai.fb);
			KeyRatioModelManager1.LoadFromStream(aStream);
		}
	}
}
