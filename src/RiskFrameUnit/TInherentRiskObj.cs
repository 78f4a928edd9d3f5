// RiskFrameUnit (001): the inherent risk's constructor that TFormRisks.AddInherentRisk and its class reference call
// (the first commit declares the fields and properties only): the note with no risk type, as AddControlRisk stores it.
namespace RiskFrameUnit
{
  partial class TInherentRiskObj
  {
    public TInherentRiskObj(string Note, bool SpecialRisk, string PostConnections, string AccountClaimConnections) : base("", Note)
    {
      FSpecialRisk = SpecialRisk;
      FPostConnections = PostConnections;
      FAccountClaimConnections = AccountClaimConnections;
    }
  }
}
