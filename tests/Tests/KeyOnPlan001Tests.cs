using System.Collections.Generic;
using System.IO;
using System.Linq;
using Borland.Delphi;
using Borland.Vcl;
using CYVEVIAMessagesUnit;
using MvCompanyDescriptionUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 materiality: the materiality document's calculation button opens the (Swedish) ISA KeyOnPlan dialog, which sets
    /// the materiality and the sampling limits from the company's key figures (TMvMaterialityNumberFrame, TKeyOnPlanISAForm).</summary>
    [Collection("Licence")]
    public class KeyOnPlan001Tests
    {
        /// <summary>A file for 2023 whose key figures hold the profit after financial items (R12, in thousands: 1 234 567 kr), and its
        /// materiality document shown in its frame.</summary>
        static (TMvMaterialityNumberModel, MvPlanning_MaterialityNumberViewUnit.TMvMaterialityNumberFrame) Open()
        {
            var s = Audit001.FileWithKeyRatio("R12", "Resultat efter finansnetto", 1234.567);
            var md = (TMvMaterialityNumberModel)Audit001.Item(s, nameof(TMvMaterialityNumberModel)).FormDataNeeded();
            var frame = new MvPlanning_MaterialityNumberViewUnit.TMvMaterialityNumberFrame(null);
            frame.InitGui(null, s, md);
            return (md, frame);
        }

        static void Calculate(MvPlanning_MaterialityNumberViewUnit.TMvMaterialityNumberFrame frame)
        {
            TCustomForm.ShowModalHook = f => ((ISAKeyOnPlanUnit.TKeyOnPlanISAForm)f).OkButton.Click(); // the user accepts the calculation
            try { frame.TotalResultErrorCalculationSpeedButtonClick(null); }
            finally { TCustomForm.ShowModalHook = null; }
        }

        [Fact]
        public void IsaDialogSetsMaterialityAndSamplingLimitsFromTheKeyFigures()
        {
            var (md, frame) = Open();
            Calculate(frame);
            // 5 % of the profit, in whole thousands; working materiality 85 % of it, also the limit for a material item
            Assert.Equal(62000, md.GetModelWithAddress("total-result-error-in-qualified-opinion").ValueAsFloat());
            Assert.Equal(52700, md.GetModelWithAddress("overall-work-materiality").ValueAsFloat());
            Assert.Equal(52700, md.GetModelWithAddress("limit-balance-sheet-item").ValueAsFloat());
            // the transaction analysis' sampling limits: working materiality / 3, 10 and 50
            Assert.Equal(new[] { 17567.0, 5270, 1054 }, new[] { "max", "medium", "min" }.Select(n => md.GetModelWithAddress("isa-key-on-plan/" + n).ValueAsFloat()));
        }

        [Fact]
        public void ExistingMaterialityIsKeptWhenTheUserDeclinesTheTransfer()
        {
            var (md, frame) = Open();
            frame.FloatMvEdit1.Value = 50000; // the user's own materiality
            var no = new Answers { Answer = TAskMsgResult.No };
            TMEPMessages.SetInterface(no);
            try { Calculate(frame); }
            finally { TMEPMessages.SetInterface(null); }
            Assert.Equal(new[] { 1479 }, no.Codes);
            Assert.Equal(50000, md.GetModelWithAddress("total-result-error-in-qualified-opinion").ValueAsFloat());
            Assert.Equal(0, md.GetModelWithAddress("overall-work-materiality").ValueAsFloat());
        }
    }
}
