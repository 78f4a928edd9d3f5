// RiskFrameUnit (001): the risk groups of IFormRiskList as the printouts read them (FormRiskCount and the default indexer
// FormRisks), which the first commit's interface lacks; TFormRiskList keeps them behind get_FormRiskCount/get_FormRisks.
namespace RiskFrameUnit
{
  partial interface IFormRiskList
  {
    int FormRiskCount { get; }
    TFormRisks this[int I] { get; }
  }

  partial class TFormRiskList
  {
    int IFormRiskList.FormRiskCount => get_FormRiskCount();
    TFormRisks IFormRiskList.this[int I] => get_FormRisks(I);
  }
}
