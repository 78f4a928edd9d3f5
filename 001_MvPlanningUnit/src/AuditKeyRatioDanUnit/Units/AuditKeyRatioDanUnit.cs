/*
 * Holds the Danish captions for a set of audit key ratios as a fixed table of Id/Text pairs, plus
 * a private nested class with two fields typed after a Danish key-ratio class and a
 * ratio-calculation class. The table is the only data here, and nothing in the file computes a
 * ratio or reads the table, so a ratio is tied to its caption only through the Id string.
 */
using static Borland.Delphi.Units.System;
using static BaseAppStorageUnit.Units.BaseAppStorageUnit;
using static AuditKeyRatioUnit.Units.AuditKeyRatioUnit;
using static Borland.Vcl.Units.SysUtils;
using static CompDataUnit.Units.CompDataUnit;
using static AuditStorageUnit.Units.AuditStorageUnit;
using static KeyRatioModelManagerClassUnit.Units.KeyRatioModelManagerClassUnit;

namespace AuditKeyRatioDanUnit.Units {
  public static class AuditKeyRatioDanUnit {
    /// <summary>
    /// Ids are strings made of "A" plus a number, and they are listed in groups (income items, then
    /// balance items, then ratios) rather than in numeric order, so A2 comes first and A1 sits
    /// twelfth. Code that looks up a caption must match the Id string and cannot index by the
    /// number. The 42 entries cover A1 to A43 with no A7. Being readonly only stops the field from
    /// being reassigned; the array's slots can still be overwritten.
    /// </summary>
    internal static readonly TIdText[] KeyRatioArrayDan = {new TIdText {Id = "A2", Text = "Nettoomsætning"}, new TIdText {Id = "A39", Text = "Bruttoavance"}, new TIdText {Id = "A40", Text = "Dækningsbidrag I"}, new TIdText {Id = "A41", Text = "Dækningsbidrag II"}, new TIdText {Id = "A42", Text = "Dækningsgrad I"}, new TIdText {Id = "A43", Text = "Dækningsgrad II"}, new TIdText {Id = "A8", Text = "Bruttofortjeneste"}, new TIdText {Id = "A34", Text = "Materiale- og vareforbrug"}, new TIdText {Id = "A23", Text = "Lønomkostninger"}, new TIdText {Id = "A3", Text = "Resultat før afskrivninger"}, new TIdText {Id = "A24", Text = "Driftsresultat"}, new TIdText {Id = "A1", Text = "Resultat før skat og ekstraord. poster"}, new TIdText {Id = "A38", Text = "Årets resultat"}, new TIdText {Id = "A29", Text = "Anlægsaktiver i alt"}, new TIdText {Id = "A28", Text = "Råvarelager"}, new TIdText {Id = "A37", Text = "Varer under fremstilling"}, new TIdText {Id = "A13", Text = "Færdigvarelager"}, new TIdText {Id = "A10", Text = "Debitorer"}, new TIdText {Id = "A6", Text = "Omsætningsaktiver i alt"}, new TIdText {Id = "A5", Text = "Aktiver i alt"}, new TIdText {Id = "A4", Text = "Egenkapital i alt"}, new TIdText {Id = "A31", Text = "Kortfristede forpligtelser i alt"}, new TIdText {Id = "A32", Text = "Langfristede forpligtelser i alt"}, new TIdText {Id = "A30", Text = "Forpligtelser i alt"}, new TIdText {Id = "A33", Text = "Afkastningsgrad"}, new TIdText {Id = "A18", Text = "Aktivernes omsætningshastighed"}, new TIdText {Id = "A17", Text = "Debitorernes omsætningshastighed"}, new TIdText {Id = "A9", Text = "EBITDA-margin"}, new TIdText {Id = "A11", Text = "Egenkapitalandel (soliditet)"}, new TIdText {Id = "A12", Text = "Egenkapitalens forrentning"}, new TIdText {Id = "A14", Text = "Finansieringsgrad I"}, new TIdText {Id = "A15", Text = "Finansieringsgrad II"}, new TIdText {Id = "A16", Text = "Gearing"}, new TIdText {Id = "A19", Text = "Likvider"}, new TIdText {Id = "A20", Text = "Likviditetsgrad I"}, new TIdText {Id = "A21", Text = "Likviditetsgrad II"}, new TIdText {Id = "A22", Text = "Likviditetsgrad III"}, new TIdText {Id = "A25", Text = "Overskudsgrad"}, new TIdText {Id = "A27", Text = "Rentedækningsgrad"}, new TIdText {Id = "A26", Text = "Udbytteprocent"}, new TIdText {Id = "A35", Text = "Varelager i % af aktiver i alt"}, new TIdText {Id = "A36", Text = "Varelagerets omsætningshastighed"}};

    /// <summary>
    /// Nested private type declaring one field of TAuditKeyRatioDan and one of
    /// TCalcFromBasKeyRatio, each named after its own type; the class has no methods of its own.
    /// </summary>
    private class AuditKeyRatioDanUnitclscls {
      private TAuditKeyRatioDan TAuditKeyRatioDan;
      private TCalcFromBasKeyRatio TCalcFromBasKeyRatio;
    }

  }
}
