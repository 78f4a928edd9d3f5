// WpReportUnit (001): the constructor that TWpReport's class reference calls (storage unit and the word-processor model whose
// pages the report renders); the first commit declares none. The report reads no data fields, so it runs on an empty data
// provider of its own (FDummyDataProvider).
namespace WpReportUnit
{
  partial class TWpReport
  {
    public TWpReport(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, WordProcessorModelUnit.TWordProcessorModel WordProcessorModel)
      : this(new DataProviderUnit.TDataProvider(), AppStorageUnit, WordProcessorModel) { }

    TWpReport(DataProviderInterfaceUnit.IDataProvider DataProvider, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, WordProcessorModelUnit.TWordProcessorModel WordProcessorModel)
      : base(DataProvider)
    {
      FDummyDataProvider = DataProvider; FAppStorageUnit = AppStorageUnit; FWordProcessorModel = WordProcessorModel;
    }
  }
}
