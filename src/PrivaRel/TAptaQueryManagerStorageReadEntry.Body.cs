// 027: the body of TAptaQueryManagerStorageReadEntry (its .2.cs is the factory shell): the same reading as PrivaRel.cs's
// TTellanexQueryManagerStorageReadEntry, for the manager that PrivaRel's unit initialisation registers.
using Borland.Vcl;
using PelviZo;
using StorageTypes;
using StorageXmlIndexUnit;

namespace PrivaRel
{
	public partial class TAptaQueryManagerStorageReadEntry
	{
		public TAptaQueryManagerStorageReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode, MetaData) { }

		public override void ReadData(ref TStream aStream, int aIndex, object aInfo)
		{
			if (aIndex == 0) ((TMEPStorageUnit)aInfo).InsertModelManager<TAptaQueryManager>(TAptaQueryManager.e.ak).LoadTestQuestionsFromStream(aStream);
		}

		public override TStream GetInputStream(int aIndex, object aInfo) => new TMemoryStream();
	}
}
