// 017: the transaction-analysis query manager keeps each query's XML in the company archive (GetQueryDOMDocument /
// SaveQueryDOMDocument), and registers itself with the model-manager and storage-entry factories at start-up.
using Borland.Vcl;
using TaQueryManagerUnit;
using TransactionAnalysisTypes;
using Xunit;

public class TaQueryManagerTests
{
	[Fact]
	public void QueryDocumentIsSavedInTheCompanyArchiveAndReadBack()
	{
		var qm = new TTaQueryManager();
		IXMLDocument doc = qm.GetQueryDOMDocument(TQueryAccessLevel.qalCompany, "");
		XmlUnit.TXml.AddStringAttr(XmlUnit.TXml.MetaTXml.Instance, doc.GetDocumentElement(), "Version", "1");
		qm.SaveQueryDOMDocument(TQueryAccessLevel.qalCompany, "Q1", doc);
		IXMLDocument back = qm.GetQueryDOMDocument(TQueryAccessLevel.qalCompany, "Q1");
		Assert.Equal("1", XmlUnit.TXml.StringAttr(XmlUnit.TXml.MetaTXml.Instance, back.GetDocumentElement(), "Version"));
	}

	[Fact]
	public void ManagerAndItsStorageEntryAreRegisteredAtStart()
	{
		AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
		Assert.IsType<TTaQueryManager>(NorteTo.TMEPModelManagerFactory.CreateModelManager(typeof(TTaQueryManager)));
		// the entry type is taken: a second registration is refused
		Assert.ThrowsAny<System.Exception>(() => StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("ta-query-manager", typeof(TTaQueryManagerStorageReadEntry)));
	}
}
