/*
 * Seeds the Swedish audit post list once: if the post list found in the audit storage is empty, it
 * rebuilds the post-type template with one assertion type and its seven assertions, then runs a
 * fixed chain of builder calls that add posts and their audit steps. All builders share one ay
 * value passed by ref. Its PostMd and Step fields are overwritten for every post and step, so each
 * object has to be handed to cue or cud before the next assignment. The final cuc call runs
 * whether or not seeding happened.
 */
using System.Windows.Forms;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using MvAuditStepModelsUnit;
using MvAuditStepModelsUnit.Units;
using AuditStrings.Units;
using ReTypes.Units;
using AuditStorageUnit;
using AuditStorageUnit.Units;
using BaseAppStorageUnit;
using MvModelUnit;
using MvModelUnit.Units;

namespace MvAuditStep_Swe_Unit.Units
{
    public sealed partial class MvAuditStep_Swe_Unit
    {
        /// <summary>
        /// Builds post 89A with post type p1 and attaches one step. cue gets the post before cud
        /// attaches any step to it, and cud names the post by the id string "89A", which must match
        /// the id given to TPostMd.
        /// </summary>
        internal static void AddPost89A(ref ay p)
        {
            {
                p.PostMd = new TPostMd("89A", "", "p1");
                cue(ref p, p.PostList, p.PostMd);
                // The list d3,d4,d6 uses assertion ids created in AddSwePosts (Inträffande,
                // Fullständighet, Mätning), so these ids have to stay in step with that list.
                p.Step = new TStepMd("{9C58A571-C9E0-4772-9BD0-2D670CAF9943}", "", "Analytisk kontroll av skattekostnader", "Analysera eller kontrollberäkna skattekostnader. Jämför mot skatteskuld/-fordran. Kontrollera om posten innehåller justering av tidigare års skatt. Avstäm mot huvudbok.", TActiveStages.st1only, "d3,d4,d6", "t2", "o", false, false, false);
                cud(ref p, "89A", p.Step, "w2");
            };
        }

        /// <summary>
        /// Builds post 89B the same way, with five steps attached in the order written. The stage
        /// and assertion arguments are the same for every step; only the last cud argument differs
        /// (w1, w2 or w1w2).
        /// </summary>
        internal static void AddPost89B(ref ay p)
        {
            {
                p.PostMd = new TPostMd("89B", "", "p1");
                cue(ref p, p.PostList, p.PostMd);
                p.Step = new TStepMd("{B4100D0B-08D3-46E5-ABC1-1069E1AA8B21}", "", "Tag del av periodbokslut", "(Löp) Tag del av eventuellt periodbokslut och analysera utfall mot budget och motsvarande period föregående år.", TActiveStages.st1only, "d3,d4,d6", "t2", "e", false, false, false);
                cud(ref p, "89B", p.Step, "w1");
                // The previous step has already been passed to cud, so reassigning p.Step here
                // does not lose it.
                p.Step = new TStepMd("{7BC92EA7-3425-423A-AFD4-CFE41DAEA0B2}", "", "Jämför mot föregående år", "Analysera preliminär resultat- och balansräkning genom jämförelse mot föregående år. Notera oväntade förändringar för vidare uppföljning.", TActiveStages.st1only, "d3,d4,d6", "t2", "o", false, false, false);
                cud(ref p, "89B", p.Step, "w1w2");
                p.Step = new TStepMd("{293EAEB2-733B-42CC-902E-63473E003471}", "", "Oväntade belopp?", "Finns det oväntat stora eller små intäkter/kostnader? Jämför mot specificerad resultaträkning och gör kontoanalyser.", TActiveStages.st1only, "d3,d4,d6", "t2", "o", false, false, false);
                cud(ref p, "89B", p.Step, "w2");
                p.Step = new TStepMd("{B45743F3-0385-4FF4-B4A5-A27C4DF36147}", "", "Vad visar nyckeltalen?", "Beräkna (tag del av och analysera) lämpliga nyckeltal: - rörelseresultat i förhållande till omsättningen - varulagrets omsättningshastighet - genomsnittlig kredittid för kundfordringar - lämpliga soliditets- och likviditetsmått.", TActiveStages.st1only, "d3,d4,d6", "t2", "o", false, false, false);
                cud(ref p, "89B", p.Step, "w1w2");
                p.Step = new TStepMd("{DDB509D7-1433-4334-9397-DB3395295011}", "", "Rimlighet i resultatposter", "Rimlighetsbedöm resultaträkningen genom att analysera olika relationstal t ex: - sociala kostnader i förhållande till löner - semesterlöner i förhållande till löner - leasingintäkter jämfört med avskrivningar - bonusbaserad försäljning jämfört med bonuskostnad.", TActiveStages.st1only, "d3,d4,d6", "t2", "o", false, false, false);
                cud(ref p, "89B", p.Step, "w1w2");
            };
        }

        /// <summary>
        /// AppStorageUnit must actually be a TAuditStorageUnit, or the cast below throws
        /// InvalidCastException.
        /// </summary>
        public static void AddSwePosts(TBaseAppStorageUnit AppStorageUnit)
        {
            {
                ay p = new ay();
                p.AuditStorageUnit = ((TAuditStorageUnit)(AppStorageUnit));
                p.PostList = TAuditStepHandler.FindAuditPostList(p.AuditStorageUnit, 1);
                // Taken before seeding, so cuc is told the state the list had on entry and not the
                // state after the builders ran.
                var postListWasEmpty = (p.PostList.ModelCount() == 0);
                if (p.PostList.ModelCount() == 0)
                {
                    TMd postTypeList = TAuditStepHandler.FindAuditStepTemplate(p.AuditStorageUnit).FindModel("post-type-list", false);
                    // Empties the template's existing post types, so after seeding p1 is the only
                    // type in the list.
                    postTypeList.RemoveModels(true);
                    // Post type p1 groups the assertions d1 to d7, and the posts built below name
                    // p1 as their type and cite assertion ids from this set.
                    var assertionType = ((TMd)new TPostTypeMd("p1", "Räkenskapspåståenden", "{7575EAF2-7960-4FF9-BBA8-6B06217F86A8}", false, true));
                    postTypeList.AddModel(assertionType, true);
                    assertionType.AddModel(new TShortStrMd("d1", "Existens", "E"), true);
                    assertionType.AddModel(new TShortStrMd("d2", "Rättigheter och förpliktelser", "RF"), true);
                    assertionType.AddModel(new TShortStrMd("d3", "Inträffande", "I"), true);
                    assertionType.AddModel(new TShortStrMd("d4", "Fullständighet", "F"), true);
                    assertionType.AddModel(new TShortStrMd("d5", "Värdering", "V"), true);
                    assertionType.AddModel(new TShortStrMd("d6", "Mätning", "M"), true);
                    assertionType.AddModel(new TShortStrMd("d7", "Presentation och upplysning", "PU"), true);
                    // The builders run in this fixed order, each working on p as the previous call
                    // left it, and 89A and 89B come last.
                    cuf(ref p);
                    cug(ref p);
                    cuh(ref p);
                    cui(ref p);
                    cuj(ref p);
                    cuk(ref p);
                    cul(ref p);
                    cum(ref p);
                    cun(ref p);
                    cuo(ref p);
                    cup(ref p);
                    cuq(ref p);
                    cur(ref p);
                    cus(ref p);
                    cut(ref p);
                    cuu(ref p);
                    cuv(ref p);
                    cuw(ref p);
                    cux(ref p);
                    cuy(ref p);
                    cuz(ref p);
                    cva(ref p);
                    cvb(ref p);
                    cvc(ref p);
                    cvd(ref p);
                    cve(ref p);
                    cvf(ref p);
                    cvg(ref p);
                    cvh(ref p);
                    cvi(ref p);
                    cvj(ref p);
                    cvk(ref p);
                    cvl(ref p);
                    cvm(ref p);
                    AddPost89A(ref p);
                    AddPost89B(ref p);
                }
                // Runs on both paths and receives the emptiness flag taken on entry.
                cuc(ref p, postListWasEmpty);
            };
        }
    }
}
