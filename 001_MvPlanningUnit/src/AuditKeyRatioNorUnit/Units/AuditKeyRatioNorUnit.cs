/*
 * Supplies the Norwegian captions for the audit key ratios as a fixed Id/Text table, alongside a
 * private nested class with two fields typed after a Norwegian key-ratio class and a
 * ratio-calculation class. Ids such as A1 also appear in the Danish and Swedish tables but name
 * different items there: A1 is a pre-tax result here and a gross margin in the Swedish table. An
 * Id therefore only has meaning together with the table it came from.
 */
using static Borland.Delphi.Units.System;
using static BaseAppStorageUnit.Units.BaseAppStorageUnit;
using static AuditKeyRatioUnit.Units.AuditKeyRatioUnit;
using static Borland.Vcl.Units.SysUtils;
using static CompDataUnit.Units.CompDataUnit;
using static AuditStorageUnit.Units.AuditStorageUnit;
using static KeyRatioModelManagerClassUnit.Units.KeyRatioModelManagerClassUnit;

namespace AuditKeyRatioNorUnit.Units {
  public static class AuditKeyRatioNorUnit {
    /// <summary>
    /// Unlike the Danish table, these entries run in ascending numeric Id order from A1 to A42 with
    /// A26 left out, giving 41 entries. Because of that gap, a lookup that assumed Id An sits at
    /// index n-1 would hold only up to A25. From A27 onward it would be one off, since A27 sits at
    /// index 25. Ids are compared as strings, and the readonly modifier guards only the field, not
    /// the array slots.
    /// </summary>
    internal static readonly TIdText[] KeyRatioArrayNor = {new TIdText {Id = "A1", Text = "Ord. resultat før skattekostnad"}, new TIdText {Id = "A2", Text = "Salgsinntekter"}, new TIdText {Id = "A3", Text = "Driftsresultat uten avskrivninger"}, new TIdText {Id = "A4", Text = "Sum egenkapital"}, new TIdText {Id = "A5", Text = "Sum eiendeler (totalkapitalen)"}, new TIdText {Id = "A6", Text = "Sum omløpsmidler"}, new TIdText {Id = "A7", Text = "Arbeidskapital"}, new TIdText {Id = "A8", Text = "Bruttofortjeneste i %"}, new TIdText {Id = "A9", Text = "Brutto resultatgrad"}, new TIdText {Id = "A10", Text = "Debitorer og andre fordringer"}, new TIdText {Id = "A11", Text = "Egenkapitalandel"}, new TIdText {Id = "A12", Text = "Egenkapitalrentabilitet"}, new TIdText {Id = "A13", Text = "Ferdigvarer"}, new TIdText {Id = "A14", Text = "Finansieringsgrad I"}, new TIdText {Id = "A15", Text = "Finansieringsgrad II"}, new TIdText {Id = "A16", Text = "Gjeldsgrad"}, new TIdText {Id = "A17", Text = "Gjennomsnitt kredittid debitorer"}, new TIdText {Id = "A18", Text = "Kapitalens omløpshastighet"}, new TIdText {Id = "A19", Text = "Bankinnskudd, kontanter og andre kortsiktige inv."}, new TIdText {Id = "A20", Text = "Likviditetsgrad I"}, new TIdText {Id = "A21", Text = "Likviditetsgrad II"}, new TIdText {Id = "A22", Text = "Likviditetsgrad III"}, new TIdText {Id = "A23", Text = "Lønninger, folketr.avg. og pensjonskostnader"}, new TIdText {Id = "A24", Text = "Netto driftsresultat"}, new TIdText {Id = "A25", Text = "Netto resultatgrad"}, new TIdText {Id = "A27", Text = "Rentedekningsgrad"}, new TIdText {Id = "A28", Text = "Råvarer"}, new TIdText {Id = "A29", Text = "Sum anleggsmidler"}, new TIdText {Id = "A30", Text = "Sum gjeld"}, new TIdText {Id = "A31", Text = "Sum kortsiktig gjeld"}, new TIdText {Id = "A32", Text = "Sum langsiktig gjeld"}, new TIdText {Id = "A33", Text = "Totalrentabilitet"}, new TIdText {Id = "A34", Text = "Vareforbruk"}, new TIdText {Id = "A35", Text = "Varelager i % av totalkapital"}, new TIdText {Id = "A36", Text = "Varelagerets omløpshastighet"}, new TIdText {Id = "A37", Text = "Varer under tilvirkning"}, new TIdText {Id = "A38", Text = "Årsresultat"}, new TIdText {Id = "A39", Text = "Kortsiktige plasseringer"}, new TIdText {Id = "A40", Text = "Personalkostnad i % av salg"}, new TIdText {Id = "A41", Text = "Sum varelager"}, new TIdText {Id = "A42", Text = "Sum driftsinntekter"}};

    /// <summary>
    /// Nested private type with one field of TAuditKeyRatioNor and one of TCalcFromBasKeyRatio,
    /// each named after its type, and no methods of its own.
    /// </summary>
    private class AuditKeyRatioNorUnitclscls {
      private TAuditKeyRatioNor TAuditKeyRatioNor;
      private TCalcFromBasKeyRatio TCalcFromBasKeyRatio;
    }

  }
}
