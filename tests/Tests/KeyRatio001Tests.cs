using SimpleObjects;
using Xunit;

namespace Tests
{
    /// <summary>001 key ratios: the Swedish key ratios (TAuditKeyRatioManager with TAuditKeyRatioSve) computed from the file's accounts.</summary>
    [Collection("Licence")]
    public class KeyRatio001Tests
    {

        [Theory]
        [InlineData("2021-12-31", 20.6)]
        [InlineData("2019-12-31", 21.4)]
        [InlineData("2015-12-31", 22.0)]
        [InlineData("2010-12-31", 26.3)]
        public void TaxRateFollowsTheEndOfTheYear(string yearEnd, double rate)
        {
            var s = Audit001.NewFile();
            CompDataUnit.TCompData.SetFinancialYear(s, yearEnd.Substring(0, 4) + "-01-01", yearEnd);
            var value = new TDoubleObject(0);
            var answered = new TBooleanObject(false);
            s.AuditKeyRatioManager.BasKeyRatioEvent("LS", 0, value, answered);
            Assert.True(answered.Value);
            Assert.Equal(rate, value.Value, 3);
        }

        [Fact]
        public void OtherTermsAndAnsweredTermsAreLeftAlone()
        {
            var s = Audit001.NewFile();
            var value = new TDoubleObject(7);
            var answered = new TBooleanObject(false);
            s.AuditKeyRatioManager.BasKeyRatioEvent("R1", 0, value, answered);
            Assert.False(answered.Value);
            answered.Value = true;
            s.AuditKeyRatioManager.BasKeyRatioEvent("LS", 0, value, answered);
            Assert.Equal(7, value.Value);
        }
    }
}
