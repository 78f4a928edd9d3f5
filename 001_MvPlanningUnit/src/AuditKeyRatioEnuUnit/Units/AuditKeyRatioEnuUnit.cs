/*
 * Holds a fixed table of 38 Norwegian key-ratio labels. Each label is paired with a short id, and
 * the table is kept in one internal static array.
 */
using AuditKeyRatioUnit;

namespace AuditKeyRatioEnuUnit.Units
{
	/// <summary>
	/// The class holds only a static table and has no per-instance state.
	/// </summary>
	public sealed class AuditKeyRatioEnuUnit
	{
		#region Internal Static Variables

		/// <summary>
		/// Ids run from A1 to A38 without gaps, so the entry at index i has the id "A" followed by
		/// i+1. For example, index 0 holds A1 and index 37 holds A38 (Årsresultat). There is no map
		/// keyed by Id, so finding a label by its id means scanning the array. readonly only stops
		/// the field from being reassigned. The array's elements, and the TIdText entries they
		/// refer to, can still be changed by any code in the assembly.
		/// </summary>
		internal static readonly TIdText[] KeyRatioArrayNor = new TIdText[]
		{
			new TIdText { Id = "A1", Text = "Ord. resultat før skattekostnad" },
			new TIdText { Id = "A2", Text = "Salgsinntekter" },
			new TIdText { Id = "A3", Text = "Brutto driftsresultat" },
			new TIdText { Id = "A4", Text = "Sum egenkapital" },
			new TIdText { Id = "A5", Text = "Sum eiendeler (totalkapitalen)" },
			new TIdText { Id = "A6", Text = "Sum omløpsmidler" },
			new TIdText { Id = "A7", Text = "Arbeidskapital" },
			new TIdText { Id = "A8", Text = "Bruttofortjeneste (%)" },
			new TIdText { Id = "A9", Text = "Brutto resultatgrad" },
			new TIdText { Id = "A10", Text = "Debitorer" },
			new TIdText { Id = "A11", Text = "Egenkapitalandel" },
			new TIdText { Id = "A12", Text = "Egenkapitalrentabilitet" },
			new TIdText { Id = "A13", Text = "Ferdigvarer" },
			new TIdText { Id = "A14", Text = "Finansieringsgrad I" },
			new TIdText { Id = "A15", Text = "Finansieringsgrad II" },
			new TIdText { Id = "A16", Text = "Gjeldsgrad" },
			new TIdText { Id = "A17", Text = "Gjennomsnitt kredittid debitorer" },
			new TIdText { Id = "A18", Text = "Kapitalens omløpshastighet" },
			new TIdText { Id = "A19", Text = "Kasse og bank" },
			new TIdText { Id = "A20", Text = "Likviditetsgrad I" },
			new TIdText { Id = "A21", Text = "Likviditetsgrad II" },
			new TIdText { Id = "A22", Text = "Likviditetsgrad III" },
			new TIdText { Id = "A23", Text = "Lønninger, folketr.avg. og pensjonskostnader" },
			new TIdText { Id = "A24", Text = "Netto driftsresultat" },
			new TIdText { Id = "A25", Text = "Netto resultatgrad" },
			new TIdText { Id = "A26", Text = "Nominell avkastning på aksjene" },
			new TIdText { Id = "A27", Text = "Rentedekningsgrad" },
			new TIdText { Id = "A28", Text = "Råvarer" },
			new TIdText { Id = "A29", Text = "Sum anleggsmidler" },
			new TIdText { Id = "A30", Text = "Sum gjeld" },
			new TIdText { Id = "A31", Text = "Sum kortsiktig gjeld" },
			new TIdText { Id = "A32", Text = "Sum langsiktig gjeld" },
			new TIdText { Id = "A33", Text = "Totalrentabilitet" },
			new TIdText { Id = "A34", Text = "Vareforbruk" },
			new TIdText { Id = "A35", Text = "Varelager i % av totalkapital" },
			new TIdText { Id = "A36", Text = "Varelagerets omløpshastighet" },
			new TIdText { Id = "A37", Text = "Varer under tilvirkning" },
			new TIdText { Id = "A38", Text = "Årsresultat" }
		};

		#endregion Internal Static Variables
	}
}
