/*
 * Populates an audit template model with Swedish audit steps for two balance-sheet posts, "10" and
 * "11", and can scan the stored template for steps that share a GUID. Every routine works on the
 * same ay record passed by ref: its AuditStorageUnit is the storage searched, PostList receives
 * new posts, and PostMd and Step hold the post and step currently being built. The Add...Steps
 * methods create a post through AddPost first and then attach each step through AddStep, which
 * finds the post again by its code string. CheckDuplicatedGuids walks every post and every step in
 * storage and reports repeated step GUIDs, but only when the application runs from the IDE.
 */
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using System;
using System.Windows.Forms;
namespace MvAuditStep_Swe_Unit.Units
{
  public sealed partial class MvAuditStep_Swe_Unit
  {
    /// <summary>
    /// Passed as the active-stage argument for steps built with no stage set; the other constant
    /// below is the value 1 cast to the same type.
    /// </summary>
    private const MvAuditStepModelsUnit.TActiveStages NoActiveStages = 0;
    private const MvAuditStepModelsUnit.TActiveStages FirstActiveStage = (MvAuditStepModelsUnit.TActiveStages)1;

    /// <summary>
    /// Forces the type initializers of every unit this code depends on to run, in the listed order,
    /// before cvp is called, so their static state exists before anything here uses it.
    /// </summary>
    static MvAuditStep_Swe_Unit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStep_Swe_Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
      // Runs last, after all the dependent units above have been initialised.
      MvAuditStep_Swe_Unit.cvp();
    }

    /// <summary>
    /// Collects every step GUID across all posts into a sorted list and records each GUID seen more
    /// than once, exactly once, in a second list. For example, GUIDs A, B, A, A leave known = {A,
    /// B} and duplicated = {A}. PostsAreInserted only selects the suffix of the warning message; it
    /// does not change the scan.
    /// </summary>
    internal static void CheckDuplicatedGuids(ref global::MvAuditStep_Swe_Unit.Units.ay a, bool PostsAreInserted)
    {
      int stepHigh, stepIndex;

      Borland.Vcl.TStringList knownGuids;
      MvModelUnit.TMd stepList, postList;
      int postIndex, foundIndex = default(int);
      // The whole check, including writing the report file, is skipped unless the application is
      // running from the IDE.
      if (AuditBasicUnit.TAuditBasic.AppIsExecutedFromIde())
      {
        postList = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(a.AuditStorageUnit,1);
        knownGuids = new Borland.Vcl.TStringList();
        // Sorted must be true before any Find call, because TStringList.Find does a binary search
        // that is only valid on a sorted list.
        knownGuids.Sorted = true;
        string guid, postId;
        Borland.Vcl.TStringList duplicatedGuids = new Borland.Vcl.TStringList();
        duplicatedGuids.Sorted = true;
        int firstPost = 0;
        // Delphi-style counted loop: the upper bound is Count - 1, the body is skipped when that
        // is below the start index, and otherwise the bound is raised by one so the do-while stops
        // after the last index. With 3 posts, postHigh goes 2 → 3 and postIndex visits 0, 1, 2;
        // with 0 posts, postHigh is -1 and the loop never runs.
        int postHigh = (postList.ModelCount() - 1);
        postIndex = firstPost;
        if (postHigh >= (postIndex))
        {
          postHigh++;
          do
          {
            postId = postList.GetModel(postIndex).Id;
            // The step list is looked up per post by the post's Id, the same kind of key AddStep
            // receives as its Post argument.
            stepList = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(a.AuditStorageUnit,postId,1);
            int firstStep = 0;
            // Same counted-loop pattern as the post loop, applied to the steps under the current
            // post.
            stepHigh = (stepList.ModelCount() - 1);
            stepIndex = firstStep;
            if (stepHigh >= (stepIndex))
            {
              stepHigh++;
              do
              {
                // Each model in the step list must be a TStepMd, or this cast throws
                // InvalidCastException.
                guid = (((MvAuditStepModelsUnit.TStepMd)(stepList.GetModel(stepIndex)))).Guid;
                // Find returns true when the GUID is already in the sorted known list and also
                // writes its position into foundIndex, which is not used afterwards.
                if (knownGuids.Find(guid, ref foundIndex))
                {
                  // Checking the duplicate list first keeps a GUID that appears three or more
                  // times from being listed more than once.
                  if ((!duplicatedGuids.Find(guid, ref foundIndex)))
                  {
                    duplicatedGuids.Add(guid);
                  }

                }
                else
                {
                  knownGuids.Add(guid);
                }

                stepIndex = (stepIndex + 1);
              }
              while ((stepIndex != stepHigh));
            }

            postIndex = (postIndex + 1);
          }
          while ((postIndex != postHigh));
        }

        // The report is written next to the executable whether or not duplicates were found, so an
        // empty file means the last scan found none.
        duplicatedGuids.SaveToFile(Borland.Vcl.Units.SysUtils.ExtractFilePath(Borland.Vcl.Units.Forms.Application.ExeName) + (@"DuplicatedGuids.txt"));
        // The message box appears only when at least one duplicate was recorded.
        if (duplicatedGuids.Count > 0)
        {

          Borland.Vcl.Units.Dialogs.ShowMessage((@"Duplicated guid in atgbank (DuplicatedGuids.txt, found in MvAuditStep_NO_Unit)")
            + (Borland.Vcl.Units.StrUtils.IfThen(PostsAreInserted, @". Added norway posts", @" Error in orginal template")));
        }

        // Both string lists are created inside this method, so they are freed here once the report
        // is written.
        duplicatedGuids.Free();
        knownGuids.Free();
      }

    }

    /// <summary>
    /// Attaches StepMd to the step list of the post whose code is Post and then gives the step its
    /// "when" entries. The step list is fetched from storage first; if the post has none yet, one
    /// named "audit-step-list" is created under the post model. A WRef that begins with "w1w2"
    /// expands into two entries, "w1" and "w2"; any other value becomes a single entry with that
    /// exact text.
    /// </summary>
    internal static void AddStep(ref global::MvAuditStep_Swe_Unit.Units.ay a, string Post, MvAuditStepModelsUnit.TStepMd StepMd, string WRef)
    {
      MvModelUnit.TMd stepList;
      MvAuditStepModelsUnit.TPostMd postMd;
      string whenRef = WRef;
      // The post is found by its code string, so it must already have been added to storage, as
      // AddPost does before the Add...Steps methods call this.
      stepList = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(a.AuditStorageUnit,Post,1);
      // Only reached when the post has no step list; AddPost normally creates one, so this branch
      // covers posts that were added without it.
      if (stepList == null)
      {
        postMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostModel(a.AuditStorageUnit,Post,1);
        if (postMd != null)
        {
          // AddModel returns the added model, so stepList now refers to the new, empty list.
          stepList = postMd.AddModel(new MvModelUnit.TIndLstMd(@"audit-step-list"), true);
        }

      }

      stepList.AddModel(StepMd, true);
      // IndexOf returns 0 only when "w1w2" is at the very start of whenRef. Every call in this
      // file passes "w1" or "w2", so this branch, which adds one entry with that text, is the one
      // they take.
      if (whenRef.IndexOf(@"w1w2")!=0)
      {
        StepMd.AddWhen(new MvAuditStepModelsUnit.TWhen(StepMd, whenRef, @"", @"", @"", 0, @"", false));
      }
      else
      {
        // The "w1w2" form expands to the two single references, one TWhen each, with all other
        // constructor arguments left empty, 0 or false.
        StepMd.AddWhen(new MvAuditStepModelsUnit.TWhen(StepMd, @"w1", @"", @"", @"", 0, @"", false));
        StepMd.AddWhen(new MvAuditStepModelsUnit.TWhen(StepMd, @"w2", @"", @"", @"", 0, @"", false));
      }

    }

    /// <summary>
    /// Appends PostMd to the given post list and then makes sure it has an "audit-step-list" child.
    /// This lets AddStep find a step list for the post without taking its fallback branch.
    /// </summary>
    internal static void AddPost(ref global::MvAuditStep_Swe_Unit.Units.ay a, MvModelUnit.TMd PostListMd, MvAuditStepModelsUnit.TPostMd PostMd)
    {
      PostListMd.AddModel(PostMd,true);
      // Runs after the post is inserted into the list, with the same storage that AddStep later
      // searches.
      PostMd.UpdateAccountClaimList(a.AuditStorageUnit,1);
      // The step list is added only when FindModel returns null, so a post that already has one
      // does not get a second.
      if (PostMd.FindModel(@"audit-step-list",false) == null)
      {
        PostMd.AddModel(new MvModelUnit.TIndLstMd(@"audit-step-list"),true);
      }

    }

    /// <summary>
    /// Creates post "10" and adds 18 steps to it in the order written. a.Step is overwritten after
    /// each AddStep call; the model added just before stays in the step list.
    /// </summary>
    internal static void AddIntangibleAssetSteps(ref global::MvAuditStep_Swe_Unit.Units.ay a)
    {
      // The first argument "10" is the code that every AddStep call below passes, so both values
      // must be changed together.
      a.PostMd = new MvAuditStepModelsUnit.TPostMd(@"10", @"", @"p1");
      AddPost(ref a,a.PostList,a.PostMd);
      // Each step carries a fixed GUID string. CheckDuplicatedGuids reports any GUID used twice in
      // storage, so a new step needs a GUID that is not used by any other step.
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{93D119DD-A087-44D3-AA1D-6CC355E2844D}", @"", @"Stäm av mot specifikation", @"Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.", FirstActiveStage, @"d1", @"t2", @"o", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{D4D8EE6E-F690-4375-A084-D38CF8E5BD78}", @"", @"Rimlighetsbedöm mot tidigare år", @"Rimlighetsbedöm posten genom jämförelse mot föregående år.", FirstActiveStage, @"d1", @"t2", @"o", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      // Steps whose description starts with "(Löp)" are the ones given "w1" in this method and in
      // AddBuildingAndLandSteps; every other step is given "w2".
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{FBBF6910-7347-4448-BBD0-1123E30D5716}", @"", @"Kontrollera mot underlag", @"(Löp) Kontrollera immateriella tillgångar mot fakturor, avtal eller liknande. Bedöm om aktiveringar under året är balansgilla.", FirstActiveStage, @"d1,d2", @"t2", @"o", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w1");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{E4B56D49-B7B6-4A9A-BAA5-A932D10926BF}", @"", @"Redovisning av reavinst/-förlust", @"Kontrollera att eventuella realisationsvinster/-förluster och utrangeringar redovisats korrekt. Har rätt belopp tagits bort ur redovisningen?", FirstActiveStage, @"d1,d2", @"t2", @"e", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{0635631F-8487-4F58-9B38-EE1D79C0AE11}", @"", @"Intäkts-/kostnadsredovisning", @"Har samtliga typer av immateriella tillgångar beaktats? - balanserade utgifter för utvecklingsarbeten och liknande arbeten - koncessioner, patent, licenser, varumärken samt liknande rättigheter - hyresrätter och liknande rättigheter - goodwill - förskott avseende immateriella anläggningstillgångar", FirstActiveStage, @"d4", @"t2", @"e", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{8A4A4728-8BF4-41D1-A62A-783AEBCA0E00}", @"", @"Periodisering intäkter/kostnader", @"Har alla intäkter och kostnader som hänger ihop med tillgångarna redovisats i rätt period och med rätt belopp?", FirstActiveStage, @"d4", @"t2", @"o", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      // NoActiveStages is 0, so this step is created with no active stage set, while steps given
      // FirstActiveStage pass the value 1.
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{559CCA2F-3962-4BB0-8864-8657581B1A4C}", @"", @"Tag del av protokoll/avtal. Avyttring", @"(Löp) Har det vid genomgång av styrelseprotokoll, avtal, korrespondens etc framkommit att de immateriella tillgångarna har avyttrats?", NoActiveStages, @"d4", @"t2", @"m", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w1");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{51B73942-7C16-4987-A2A4-107D466B9480}", @"", @"Tag del av protokoll/avtal. Förskott", @"Har det vid genomgång av styrelseprotokoll, avtal etc, framkommit uppgörelser som avser förskott?", NoActiveStages, @"d4", @"t2", @"m", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{DB51E4A8-110E-49B0-A146-2130FF2B63BB}", @"", @"Aktivering/värdering/nedskrivning/uppskrivning", @"(BFNAR 2001:3) Är det sannolikt att framtida ekonomiska fördelar som kan hänföras till tillgången kommer att tillfalla företaget? Kan anskaffningsvärdet beräknas på tillförlitligt sätt? (ÅRL 4 kap 3 §) Diskutera frågor om innehav och värdering med företagsledningen. Väsentligt värde för rörelsen under kommande år? Nedskrivningsbehov? (ÅRL 4 kap 5 §) Uppskrivning? (ÅRL 4 kap 6-8 §§)", NoActiveStages, @"d5", @"t2", @"m", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{1C53DFC5-1C61-4BAE-8F23-BEF501DDD89F}", @"", @"Intäkter", @"Erhålls intäkter i form av royalty eller liknande?", NoActiveStages, @"d4", @"t2", @"m", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{C7B290D3-D45C-4B52-A26A-5584C4B7A604}", @"", @"Utvecklingskostnader", @"Kontrollera att redovisning av utvecklingskostnader sker enligt BFN R1 och ÅRL 4 kap 2 §.", NoActiveStages, @"d5", @"t2", @"m", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{CC2DDBD5-FA66-4FD3-A8FF-B55822C38835}", @"", @"Avskrivningar", @"Kontrollera företagets beräkning av avskrivningar. Skall vara systematisk avskrivning över nyttjandeperioden. Avskrivningsmetod skall avspegla hur tillgångens värde förbrukas. (ÅRL 4 kap 4 §, BFNAR 2001:3)", FirstActiveStage, @"d5", @"t2", @"o", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{BD3EC7D9-6B53-4E7A-AE9C-3139CB8762AD}", @"", @"Reglering av förskott", @"Har förskottet reglerats på nya året? Kan motparten betala tillbaka förskottet eller leverera prestationen? Bedöm om någon del av förskottet bör redovisas som kostnad under innevarande räkenskapsår.", NoActiveStages, @"d5", @"t2", @"m", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{0F47CE09-C86A-4403-8A51-5D0A24826A35}", @"", @"Värdering av tillgångar i utländsk valuta", @"Kontrollera värderingen av immateriella tillgångar i utländsk valuta. (RR 8)", NoActiveStages, @"d5", @"t2", @"m", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{7E054FE4-9C21-4B17-B19C-D297371FCB9B}", @"", @"Godkända underlag", @"Kontrollera att redovisning av immateriella tillgångar sker enligt företagsledningens intentioner. Bevakas att immateriella tillgångar förvärvas eller avyttras endast efter godkännande från företagsledningen?", NoActiveStages, @"d4", @"t2", @"m", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{97FEDD16-2240-461D-9154-2BEFFFE78DAA}", @"", @"Finns ej bokförda immateriella tillgångar?", @"Finns det andra immateriella tillgångar som inte redovisas i balansräkningen?", NoActiveStages, @"d4", @"t2", @"m", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{C3DCBEF3-565C-48EC-A19D-EEA68F9D7BA3}", @"", @"Förvaring och sekretess", @"Kontrollera att värdefulla handlingar patent, formler, ritningar, etc förvaras betryggande. Vilka personer har tillgång till dessa handlingar?", NoActiveStages, @"d4", @"t2", @"m", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{3E1F7A3D-DBAF-4961-87D3-5A69A77F0E84}", @"", @"Anläggningsregister", @"Finns register eller dylikt över immateriella tillgångar, inklusive sådana som inte är upptagna som tillgångar? (BFNAR 2003:1)", NoActiveStages, @"d4", @"t2", @"m", false, false, false);
      AddStep(ref a,@"10",a.Step,@"w2");
    }

    /// <summary>
    /// Same pattern as AddIntangibleAssetSteps, for post "11" with 27 steps. Only the post code,
    /// the GUIDs, the step texts and the per-step arguments differ.
    /// </summary>
    internal static void AddBuildingAndLandSteps(ref global::MvAuditStep_Swe_Unit.Units.ay a)
    {
      // The code "11" here must match the Post argument of every AddStep call in this method,
      // because AddStep locates the post by that string.
      a.PostMd = new MvAuditStepModelsUnit.TPostMd(@"11", @"", @"p1");
      AddPost(ref a,a.PostList,a.PostMd);
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{A4BC090A-991C-4D4D-A2C5-9C9418A24320}", @"", @"Stäm av mot specifikation", @"Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.", FirstActiveStage, @"d1", @"t2", @"o", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{461F5D53-B186-41F3-B0BA-29F1E63D3790}", @"", @"Rimlighetsbedöm mot tidigare år", @"Följ upp och kommentera årets förändring. Är förändringen rimlig?", FirstActiveStage, @"d1", @"t2", @"o", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      // A "(Löp)" step, so its "when" reference is "w1", as in the other method.
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{F62895BC-3BD6-4100-A54F-477173DCFDB8}", @"", @"Fastighetsregistret", @"(Löp) Kontrollera äganderätt mot fastighetsregistret eller aktuellt lagfartsbevis/gravationsbevis.", FirstActiveStage, @"d1,d2", @"t2", @"e", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w1");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{DFF9E924-D732-4A69-A76A-E9CC9DFD89D5}", @"", @"Taxeringsvärde", @"Stämmer uppgift om taxeringsvärden med taxeringsbevis?", FirstActiveStage, @"d1,d2", @"t2", @"o", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{17403C8B-7146-4687-8DA9-A140F4A7275C}", @"", @"Kontrollera mot underlag", @"(Löp) Granska investeringar mot leverantörsfakturor, köpeavtal samt styrelseprotokoll.", FirstActiveStage, @"d1,d2", @"t2", @"e", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w1");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{FD90B3BD-BE69-48FF-AB33-8778B7FC9B53}", @"", @"Reavinst/förlust beräkning", @"(Löp) Vid försäljning av fastighet: Kontrollera företagets beräkning av realisationsvinst/förlust. (Behöver företaget hjälp med beräkning av bästa skattemässiga alternativ?)", FirstActiveStage, @"d1,d2", @"t2", @"e", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w1");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{0B3783B2-7106-48F1-81BA-F5E3E77924D1}", @"", @"Fastighetsinventering", @"(Löp) Bedöm om inventering av fastigheter bör göras.", NoActiveStages, @"d1,d2", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w1");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{D1335397-6F1A-46B8-A7D0-09105FE48880}", @"", @"Årets förändring", @"(Löp) Följ upp förändringar i fastighetsinnehavet. Är formalia korrekt? Pågår om- eller tillbyggnader? Begär underlag inför bokslutet.", FirstActiveStage, @"d4", @"t2", @"o", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w1");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{83C898DE-8234-4D56-96DD-D87BCA12961B}", @"", @"Pågående nyanläggning. Förskott", @"Kontrollera att pågående nyanläggning samt förskott avseende materiella anläggningstillgångar endast har redovisats tillfälligtvis.", NoActiveStages, @"d4", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{BE85C540-EAF1-4A8D-A7AB-0200226DF762}", @"", @"Uthyrda fastigheter", @"Kontrollera hyresinkomster för uthyrda fastigheter mot hyresavtal. Stämmer redovisade hyror överens med avtalade hyror?", NoActiveStages, @"d4", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{9CB03CF5-1733-4D73-A8AC-F426C6441D7C}", @"", @"Periodisering intäkter", @"Är intäkterna bokförda på rätt år?", NoActiveStages, @"d4", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{D93A153F-0457-4D8D-AC31-414A475042AF}", @"", @"Analysera specificerad resultaträkning", @"(Löp) Kontrollera genom analys av underhåll och reparationer att om- eller tillbyggnad inte har kostnadsförts. Gör ett urval och följ upp ""intressanta"" poster mot underlag.", FirstActiveStage, @"d4", @"t2", @"e", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w1");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{03AA1CF5-4E8B-4CFA-AC71-E59F3869BBBF}", @"", @"Ta del av protokoll/avtal", @"Finns samtliga beslutade tillgångar med bland tillgångarna?", NoActiveStages, @"d4", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{2715E211-50AA-4C60-B625-77A674450982}", @"", @"Förskott. Ta del av protokoll/avtal", @"Har det vid genomgång av styrelseprotokoll, avtal, etc framkommit uppgörelser som avser förskott?", NoActiveStages, @"d4", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{77D9B518-34F5-4EA0-B7E9-5B7E29F5F80E}", @"", @"Leasade tillgångar?", @"Finns leasade tillgångar som enligt RR 6:99 ska redovisas som anläggningstillgångar i koncernredovisningen? Har leasade tillgångar redovisats enligt BFNAR 2000:4?", NoActiveStages, @"d4", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{6CCB98D4-FEA7-4C82-A656-16083BB96192}", @"", @"Aktiverbara kostnader", @"Är nedlagda kostnader på byggnad och mark aktiverbara? (BFNAR 2001:3, ÅRL 4 kap3§)", NoActiveStages, @"d5", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{1926B324-6E60-438C-AE8D-DBE4F7794597}", @"", @"Proportionering byggnad/mark", @"Kontrollera företagets underlag för avskrivningar på byggnad. Följ upp proportionering mellan byggnad och mark.", NoActiveStages, @"d5", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{42984FB8-2A4C-4C5E-9422-202CBD92F96B}", @"", @"Planenliga avskrivningar", @"Kontrollera företagets beräkning av avskrivningar och att avskrivning skett enligt lämpliga planer m.h.t. tillgångarnas ekonomiska livslängd. (ÅRL 4 kap 4§)", FirstActiveStage, @"d5", @"t2", @"o", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{6650B013-5D83-4E68-AE7E-FE448F5BED29}", @"", @"Förändrade avskrivningsprinciper?", @"Har förändringar av avskrivningstiderna gjorts? I så fall, med vilken motivering?", NoActiveStages, @"d5", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{9C6E4C21-6FDC-4B1E-9BEC-EE74CFE99324}", @"", @"Nedskrivning?", @"Har erforderlig nedskrivning gjorts vid bestående nedgång? (BFNAR 2001:3, ÅRL 4 kap 5§) Har återföring av nedskrivning gjorts på ett korrekt sätt: *  har anskaffningsvärdet ökat? *  har ackumulerade avskrivningar justerats?", NoActiveStages, @"d5", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      // The description is a single string that holds the whole checklist inline. Its items are
      // separated by "*" and "-" markers inside the text.
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{AF10DCBD-7F54-47A1-A87E-66A4B235F885}", @"", @"Förekommer uppskrivning?", @"Kontrollera att uppskrivningar av fastigheter och uppskrivningsfonder redovisas på ett korrekt sätt. (BFNAR 2001:3, ÅRL 4 kap 6-8 §§) *  Finns dokumentation som styrker värdet vid uppskrivning av tillgång? Hur har det verkliga värdet beräknats? Finns en oberoende värdering? Hur godkänns uppskrivningen? *  Har uppskrivningen redovisats som bundet eget kapital (aktiekapital eller uppskrivningsfond), dvs ej påverkat årets resultat? *  Utgör även uppskrivningsbeloppet underlag för avskrivningen? *  Har återföring av uppskrivning gjorts på ett korrekt sätt: -  har tillgångens anskaffningsvärde minskats? -  har ackumulerade avskrivningar minskats? -  har återstående del av uppskrivet belopp minskat uppskrivningsfonden?", NoActiveStages, @"d5", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{2F06E1FA-DB8A-4F8A-9C21-446E5DE42BC4}", @"", @"Reglering av förskott", @"Har förskottet reglerats på nya året?", NoActiveStages, @"d5", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{A3C9051C-FF4B-4F3F-8655-B004D00A7F86}", @"", @"Värdering av tillgångar i utländsk valuta", @"Kontrollera värderingen av anläggningstillgångar i utländsk valuta. (RR 8)", NoActiveStages, @"d5", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{06AFEACC-440C-4538-B0E6-652BD5A1324F}", @"", @"Statliga bidrag?", @"Har statliga bidrag etc minskat anskaffningsvärdet (BFN R5 och RR 28) eller redovisats som en periodiseringspost (RR 28)?", NoActiveStages, @"d5", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{534F3187-BBA7-4AE1-8F8F-CDC1697D6974}", @"", @"Fastighetsförvaltning", @"Kontrollera att investeringar sker enligt företagsledningens intentioner och grundas på kalkylunderlag.", NoActiveStages, @"d4", @"t2", @"m", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{DD93B54F-0FA5-4726-B9C7-4672011A000A}", @"", @"Försäkringsskydd", @"Bedöm företagets försäkringsskydd. Tag del av gällande försäkringsbrev. Gör företaget, själva eller med hjälp av försäkringsmäklare, årlig genomgång att försäkringsskyddet är tillräckligt? Har företaget betalat försäkringspremierna i tid?", FirstActiveStage, @"d4", @"t2", @"o", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
      // The final step of the post. Its "Anläggningsregister" title is also used by the last step
      // of post "10", but the two steps keep separate GUIDs.
      a.Step = new MvAuditStepModelsUnit.TStepMd(@"{6F7C5F8B-AC32-40A1-A7D2-63A9E303981D}", @"", @"Anläggningsregister", @"Finns anläggningsregister eller dylikt? (BFNAR 2003:1)", FirstActiveStage, @"d4", @"t2", @"e", false, false, false);
      AddStep(ref a,@"11",a.Step,@"w2");
    }
  }
}
