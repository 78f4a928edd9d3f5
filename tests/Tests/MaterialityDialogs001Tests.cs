using System.Linq;
using Borland.Vcl;
using MvCompanyDescriptionUnit;
using MvPlanning_MaterialityNumberViewUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's materiality calculation dialogs, opened from the materiality page as the program opens them, their Mv controls
    /// bound by the dialogs' .dfm texts (src/ZalteVan, src/KeyOnPlanDlg, src/KeyOnPlanDlg2): each shows the page's model, and
    /// what the user types and accepts reaches the page.</summary>
    [Collection("Licence")]
    public class MaterialityDialogs001Tests
    {
        static double Value(TMvMaterialityNumberModel md, string id) => md.GetModelWithAddress(id).ValueAsFloat();

        /// <summary>Runs the page's action while the user works in the dialog it shows (the dialog must be of type T).</summary>
        static void WithDialog<T>(System.Action open, System.Action<T> user) where T : TCustomForm
        {
            bool shown = false;
            TCustomForm.ShowModalHook = f => { shown = true; user((T)f); };
            try { open(); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.True(shown);
        }

        /// <summary>A Swedish file from a version that used the APTA calculation (its materiality document holds the calculation's
        /// "apta" node, as the dialog made it when first opened): the page's calculation button opens the APTA dialog; the user types
        /// the equity, the contribution to profit and the balance sheet total and presses OK; the page shows the materiality
        /// (the lower of 20 % of the equity and 4 % of the contribution, rounded to ten thousands) and the limit for a material item
        /// (10 % of the balance sheet total, rounded to ten thousands), and the calculation's inputs stay in the file.</summary>
        [Fact]
        public void AptaCalculation_InputsTypedAndAccepted_GiveThePagesMaterialityAndLimit()
        {
            var s = Audit001.NewAppFile();
            var md = (TMvMaterialityNumberModel)Audit001.Item(s, nameof(TMvMaterialityNumberModel)).FormDataNeeded();
            ZalteVan.TAptaForm.EstablishBasicMd(ZalteVan.TAptaForm.MetaTAptaForm.Instance, s, md);
            var view = MvPages001Tests.Open(s, nameof(TMvMaterialityNumberModel));
            var page = (TMvMaterialityNumberFrame)view.Gui;

            WithDialog<ZalteVan.TAptaForm>(page.TotalResultErrorCalculationSpeedButton.Click, apta =>
            {
                Assert.Empty(MvPages001Tests.Unbound(apta));
                Assert.Equal("2081", apta.ShareCapitalAccountsStrMvEdit.Text); // the stored share-capital account is shown
                MvPages001Tests.Type(apta.FloatMvEdit1, "2000000"); // equity
                MvPages001Tests.Type(apta.FloatMvEdit7, "5000000"); // contribution to profit
                MvPages001Tests.Type(apta.FloatMvEdit23, "8650000"); // balance sheet total
                Assert.Equal(200000, apta.FloatMvEdit16.Value); // the materiality, recalculated as the user types
                DialogAcceptTests.Press(apta, "OkButton");
            });

            Assert.Equal(200000, Value(md, "total-result-error-in-qualified-opinion"));
            Assert.Equal(860000, Value(md, "limit-balance-sheet-item"));
            Assert.Equal(200000, page.FloatMvEdit1.Value);
            Assert.Equal(new[] { 2000000.0, 5000000, 8650000 }, new[] { "equity", "contribution-to-profit", "balance-sheet-total" }.Select(n => Value(md, "apta/" + n)));
            MvPages001Tests.Close(view);
        }

        /// <summary>A Norwegian file: the page's calculation button opens the key-on-plan dialog, which shows the page's materiality
        /// as the amount its limits are taken of; the user types the amount, ticks the first limit's "use calculated" box and closes
        /// the dialog; the page shows the amount and the limit (60 % of it). The page's limit dialog shows the same model: the user
        /// types 25 % and closes it, and the limit for a material item is 25 % of the materiality.</summary>
        [Fact]
        public void KeyOnPlanDialogs_OnANorwegianFile_ShowAndSetThePagesMaterialityAndLimit()
        {
            var s = Audit001.NewAppFile();
            ((MvModelUnit.TIntMd)s.ModelManager.GetModelWithAddress("/root/language-id")).Value = 1044; // the file's language: Norwegian
            var md = (TMvMaterialityNumberModel)Audit001.Item(s, nameof(TMvMaterialityNumberModel)).FormDataNeeded();
            var view = MvPages001Tests.Open(s, nameof(TMvMaterialityNumberModel));
            var page = (TMvMaterialityNumberFrame)view.Gui;

            WithDialog<KeyOnPlanDlg.TKeyOnPlanDlgForm>(page.TotalResultErrorCalculationSpeedButton.Click, dlg =>
            {
                Assert.Empty(MvPages001Tests.Unbound(dlg));
                MvPages001Tests.Type(dlg.TransferAmountFloatMvEdit, "500000");
                Assert.Contains("500", dlg.totalResultErro_MvLabel.Caption);
                dlg.totalResultError_MvCheckBox.Toggle();
                DialogAcceptTests.Press(dlg, "CloseButton");
            });
            Assert.Equal(500000, Value(md, "total-result-error-in-qualified-opinion"));
            Assert.Equal(300000, Value(md, "limit-balance-sheet-item"));

            WithDialog<KeyOnPlanDlg2.TKeyOnPlanDlgForm2>(() => page.LimitSpeedButtonClick(null), dlg =>
            {
                Assert.Empty(MvPages001Tests.Unbound(dlg));
                Assert.Equal(500000, dlg.TransferredFloatMvEdit.Value);
                MvPages001Tests.Type(dlg.PercentFloatMvEdit, "25");
                DialogAcceptTests.Press(dlg, "CloseButton");
            });
            Assert.Equal(125000, Value(md, "limit-balance-sheet-item"));
            Assert.Equal(25, Value(md, "percent-float-edit"));
            MvPages001Tests.Close(view);
        }
    }
}
