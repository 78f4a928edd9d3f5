/*
 * Sets up audit post "13D" and its eleven audit steps. Each step's Swedish text concerns
 * receivables: reconciling to a specification, the ledger and the annual report; comparing with
 * the prior year; counterparty confirmation; interest and repayments; staff loans; provisions;
 * foreign-currency valuation; and promissory notes. cul stores the post in model.PostMd and passes
 * it with model.PostList to cue. It then fills model.Step once per step and passes it to cud with
 * the post code. model.Step is one shared field, so each cud call must follow its own assignment
 * before the next one overwrites it.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace MvAuditStep_Swe_Unit.Units
{
	#region MvAuditStep_Swe_Unit

	public sealed partial class MvAuditStep_Swe_Unit
	{
		/// <summary>
		/// model is passed by ref, so the PostMd and Step values assigned here are visible to the
		/// caller and to cue and cud, which are handed the same variable.
		/// </summary>
		internal static void cul([In] ref ay model) {
			model.PostMd   = new MvAuditStepModelsUnit.TPostMd( "13D",
				 "",
				 "p1" );

			// cue runs after PostMd is assigned, so it is given the new "13D" post rather than
			// whatever PostMd held before.
			cue(ref model,model.PostList,model.PostMd);
			
			// The GUID string gives the step a fixed identifier. The other string codes, the stage
			// and the three false flags are passed straight to the TStepMd constructor without
			// checks.
			model.Step = new MvAuditStepModelsUnit.TStepMd( "{01F17B06-FB92-4DC8-BA49-E046175083CE}",
				 "",
				 "Stäm av mot specifikation",
				 "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.",
				 MvAuditStepModelsUnit.TActiveStages.P2,
				 "d1",
				 "t2",
				 "o",
				 false,
				 false,
				 false );

			// The "13D" passed here matches the code given to TPostMd above, and each of the
			// eleven cud calls repeats it, so renaming the post means changing every one.
			cud(ref model,"13D",model.Step,"w2");
			model.Step = new MvAuditStepModelsUnit.TStepMd( "{7BB7DD44-1E29-4DFB-8F00-EFFD1E21591A}",
				 "",
				 "Rimlighetsbedöm mot tidigare år",
				 "Rimlighetsbedöm posten genom jämförelse med föregående år. Följ upp och kommentera större avvikelser.",
				 MvAuditStepModelsUnit.TActiveStages.P2,
				 "d1",
				 "t2",
				 "o",
				 false,
				 false,
				 false );

			cud(ref model,"13D",model.Step,"w2");
			model.Step = new MvAuditStepModelsUnit.TStepMd( "{E28F0D09-1979-417A-80FB-9146B9D062D9}",
				 "",
				 "Stäm av mot underlag",
				 "Stäm av större delposter mot underlag t ex fakturor, kontrakt, avtal, reverser eller inbetalning efter bokslutsdagen.",
				 MvAuditStepModelsUnit.TActiveStages.P2,
				 "d1,d2",
				 "t2",
				 "o",
				 false,
				 false,
				 false );

			cud(ref model,"13D",model.Step,"w2");
			// Unlike the three steps before it, this one uses TActiveStages.P1 and "m". Stage and
			// codes differ from step to step, so a block copied from a neighbour needs each value
			// checked.
			model.Step = new MvAuditStepModelsUnit.TStepMd( "{559BAD8A-153C-4A11-9A36-F49FF49D66A1}",
				 "",
				 "Bekräftelse från motpart",
				 "Begär efter bedömning bekräftelse (saldoförfrågan) från motpart på företagets fordran.",
				 MvAuditStepModelsUnit.TActiveStages.P1,
				 "d1,d2",
				 "t2",
				 "m",
				 false,
				 false,
				 false );

			cud(ref model,"13D",model.Step,"w2");
			model.Step = new MvAuditStepModelsUnit.TStepMd( "{83C12C6B-E2C7-448E-A4D3-6D9FD65B955F}",
				 "",
				 "Amortering och räntor",
				 "(Löp) Kontrollera räntebetalningar och amorteringar för företagets lånefordringar.",
				 MvAuditStepModelsUnit.TActiveStages.P2,
				 "d4",
				 "t2",
				 "e",
				 false,
				 false,
				 false );

			// This is the only cud call in the file that passes "w1" instead of "w2".
			cud(ref model,"13D",model.Step,"w1");
			model.Step = new MvAuditStepModelsUnit.TStepMd( "{353AE69D-DED9-49B8-A866-3B55A0C2BADE}",
				 "",
				 "Lån till anställda?",
				 "Förekommer lån till anställda med \"låg\" ränta? Kontrollera redovisade räntor mot lämnade kontrolluppgifter.",
				 MvAuditStepModelsUnit.TActiveStages.P2,
				 "d4",
				 "t2",
				 "e",
				 false,
				 false,
				 false );

			cud(ref model,"13D",model.Step,"w2");
			model.Step = new MvAuditStepModelsUnit.TStepMd( "{7B566698-8FCF-4E9B-B4CB-B8A7800AC983}",
				 "",
				 "Beslutade investeringar",
				 "Finns samtliga beslutade investeringar i fordringar med i bokslutet? Läs styrelseprotokoll etc.",
				 MvAuditStepModelsUnit.TActiveStages.P1,
				 "d4",
				 "t2",
				 "m",
				 false,
				 false,
				 false );

			cud(ref model,"13D",model.Step,"w2");
			model.Step = new MvAuditStepModelsUnit.TStepMd( "{D97DCEE4-0E08-4003-A738-0B16BEFFDC9E}",
				 "",
				 "Reserveringsbehov?",
				 "Finns förfallna eller tvistiga fordringar? Bedöm säkerhet/förlustrisk och eventuellt reserveringsbehov.",
				 MvAuditStepModelsUnit.TActiveStages.P2,
				 "d4,d5",
				 "t2",
				 "e",
				 false,
				 false,
				 false );

			cud(ref model,"13D",model.Step,"w2");
			model.Step = new MvAuditStepModelsUnit.TStepMd( "{AFA51658-9786-4790-A5AA-871442CD27C5}",
				 "",
				 "Värdering av tillgångar i utländsk valuta",
				 "Kontrollera värderingen av fordringar i utländsk valuta. (RR 8)",
				 MvAuditStepModelsUnit.TActiveStages.P1,
				 "d5",
				 "t2",
				 "m",
				 false,
				 false,
				 false );

			cud(ref model,"13D",model.Step,"w2");
			model.Step = new MvAuditStepModelsUnit.TStepMd( "{7F8C4FD9-AF8B-4794-AD58-B4278FF15183}",
				 "",
				 "Upplupna räntor",
				 "Kontrollera att eventuell upplupen ränteintäkt har beaktats.",
				 MvAuditStepModelsUnit.TActiveStages.P2,
				 "d5",
				 "t2",
				 "e",
				 false,
				 false,
				 false );

			cud(ref model,"13D",model.Step,"w2");
			model.Step = new MvAuditStepModelsUnit.TStepMd( "{5A71A4A2-36A2-4A05-8D26-8494B101B0D3}",
				 "",
				 "Reversfordringar",
				 "Kontrollera att företagets utlåning sker enligt företagsledningens intentioner. (Se även revisionsåtgärder under Kortfristiga placeringar.)",
				 MvAuditStepModelsUnit.TActiveStages.P1,
				 "d4",
				 "t2",
				 "m",
				 false,
				 false,
				 false );

			// This is the last step. Nothing follows it, so model.Step still holds this step when
			// cul returns.
			cud(ref model,"13D",model.Step,"w2");
		}
	}
	#endregion
}
