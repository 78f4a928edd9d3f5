using Borland.Vcl;
using MvAuditStepModelsUnit;
using MvModelUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 audit steps: a step template loaded into the file (TAuditStepHandler.LoadTemplateStream) gets the country's step bank (MvAuditStep_Swe).</summary>
    [Collection("Licence")]
    public class AuditStep001Tests
    {
        /// <summary>An empty step template (no areas yet, the law its file names), written as the model manager writes it.</summary>
        internal static TStream Template()
        {
            var t = new TMd("audit-template");
            foreach (var id in new[] { "metadata", "post-type-list", "audit-programme-list" }) t.AddModel(new TMd(id), true);
            t.GetModel(0).AddModel(new TStrMd("law-type", ""), true);
            var s = new TMemoryStream();
            new TModelManager(null).SaveModel(t, "", s, null);
            s.Position = 0;
            return s;
        }

        [Fact]
        public void SwedishStepBankFillsAnEmptyTemplateLoadedIntoTheFile()
        {
            var s = Audit001.NewFile();
            TAuditStepHandler.LoadTemplateStream(s, Template());
            TPostMd area = TAuditStepHandler.FindAuditPostModel(s, "10");
            Assert.NotNull(area);
            Assert.Contains("Stäm av mot specifikation", ((TStepMd)TAuditStepHandler.FindAuditStepListModelUnderPost(s, "10").GetModel(0)).Header);
            Assert.Equal(7, TAuditStepHandler.FindPostTypeModelFromRef(s, "p1").ModelCount());
        }

        [Fact]
        public void StepBankIsNotAddedTwiceToAFilledTemplate()
        {
            var s = Audit001.NewFile();
            TAuditStepHandler.LoadTemplateStream(s, Template());
            int areas = TAuditStepHandler.FindAuditPostList(s).ModelCount(), steps = TAuditStepHandler.FindAuditStepListModelUnderPost(s, "10").ModelCount();
            AuditStepStructureBaseUnit.TAuditStepStructureHandler.AddAuditStepStructure(s);
            Assert.Equal(areas, TAuditStepHandler.FindAuditPostList(s).ModelCount());
            Assert.Equal(steps, TAuditStepHandler.FindAuditStepListModelUnderPost(s, "10").ModelCount());
        }

        [Fact]
        public void NorwegianAndUnknownLanguagesAddNoStepsOutsideTheIde()
        {
            var s = Audit001.NewFile();
            var t = new TModelManager(null);
            t.LoadFromStream("", Template());
            MvUtilsUnit.TMvUtil.AddModel(s, "/root/years[1]/", t.GetAndRemoveModel()); // the template without the Swedish bank
            AuditStepStructureBaseUnit.TAuditStepStructureHandler.AddLanguageDependentAuditStepStructure("nor", s);
            AuditStepStructureBaseUnit.TAuditStepStructureHandler.AddLanguageDependentAuditStepStructure("fin", s);
            Assert.Equal(0, TAuditStepHandler.FindAuditPostList(s).ModelCount());
        }
    }
}
