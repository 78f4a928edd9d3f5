/*
 * Provides the Swedish captions for the audit key ratios as a fixed Id/Text table, together with a
 * private nested class holding one field of a Swedish key-ratio class and one of a
 * ratio-calculation class. Unlike the Danish and Norwegian counterparts, this file also imports
 * the AuditAppUnit members. As in those files, the code here only stores data, and a ratio is
 * linked to its caption through the Id string alone.
 */
using static Borland.Delphi.Units.System;
using static BaseAppStorageUnit.Units.BaseAppStorageUnit;
using static AuditKeyRatioUnit.Units.AuditKeyRatioUnit;
using static Borland.Vcl.Units.SysUtils;
using static CompDataUnit.Units.CompDataUnit;
using static AuditStorageUnit.Units.AuditStorageUnit;
using static AuditAppUnit.Units.AuditAppUnit;
using static KeyRatioModelManagerClassUnit.Units.KeyRatioModelManagerClassUnit;

namespace AuditKeyRatioSveUnit.Units {
  public static class AuditKeyRatioSveUnit {
    /// <summary>
    /// Not all Ids here are "A" plus an integer: A9 is split into "A9.1" (gross profit for trading
    /// companies) and "A9.2" (value added for manufacturing companies). Parsing the part after "A"
    /// as an integer would therefore fail or merge these two. The order is mostly numeric, but A35
    /// is placed right after A4, and A36 and A37 follow A34, so the 38 entries cover A1 to A37.
    /// Many labels give their unit in parentheses, such as tkr, ggr, dagar or %.
    /// </summary>
    internal static readonly TIdText[] KeyRatioArraySve = {new TIdText {Id = "A1", Text = "Bruttovinstmarginal (%)"}, new TIdText {Id = "A2", Text = "Resultat efter finansnetto (tkr)"}, new TIdText {Id = "A3", Text = "Balansomslutning (tkr)"}, new TIdText {Id = "A4", Text = "Eget kapital (tkr)"}, new TIdText {Id = "A35", Text = "Justerat eget kapital (tkr)"}, new TIdText {Id = "A5", Text = "Lämnad kredittid till kunder (oms)(dagar)"}, new TIdText {Id = "A6", Text = "Varulagrets oms.hastighet (oms)(ggr)"}, new TIdText {Id = "A7", Text = "Varulagrets omsättningshastighet (ggr)"}, new TIdText {Id = "A8", Text = "Nettoomsättning (tkr)"}, new TIdText {Id = "A9.1", Text = "Bruttovinst (Handelsföretag)(tkr)"}, new TIdText {Id = "A9.2", Text = "Förädlingsvärde (Tillverkande företag)(tkr)"}, new TIdText {Id = "A10", Text = "Antal anställda"}, new TIdText {Id = "A11", Text = "Tillgångar (tkr)"}, new TIdText {Id = "A12", Text = "Forsknings- och utvecklingskostnader (tkr)"}, new TIdText {Id = "A13", Text = "Kassa och bank i % av oms"}, new TIdText {Id = "A14", Text = "Kundfordringar i % av oms"}, new TIdText {Id = "A15", Text = "Övr kortf fordr i % av oms"}, new TIdText {Id = "A16", Text = "Lager och påg arb i % av oms"}, new TIdText {Id = "A17", Text = "Omsättningstillgångar i % av oms"}, new TIdText {Id = "A18", Text = "Korta skulder i % av oms"}, new TIdText {Id = "A19", Text = "Rörelsekapital i relation till oms"}, new TIdText {Id = "A20", Text = "Kassalikviditet %"}, new TIdText {Id = "A21", Text = "Soliditet %"}, new TIdText {Id = "A22", Text = "Skuldsättningsgrad (ggr)"}, new TIdText {Id = "A23", Text = "Låneränta (%)"}, new TIdText {Id = "A24", Text = "Räntetäckningsgrad (ggr)"}, new TIdText {Id = "A25", Text = "Kapitalets omsättningshastighet (ggr)"}, new TIdText {Id = "A26", Text = "Nettoomsättning per anställd (tkr)"}, new TIdText {Id = "A27", Text = "Personalkostnader i relation till oms (%)"}, new TIdText {Id = "A28", Text = "Nettoresultat per anställd (tkr)"}, new TIdText {Id = "A29", Text = "Förädlingsvärde per anställd (tkr)"}, new TIdText {Id = "A30", Text = "Avkastning på totalt kapital (%)"}, new TIdText {Id = "A31", Text = "Avkastning på eget kapital (%)"}, new TIdText {Id = "A32", Text = "Rörelsemarginal (%)"}, new TIdText {Id = "A33", Text = "Vinstprocent (%)"}, new TIdText {Id = "A34", Text = "Nettomarginal (%)"}, new TIdText {Id = "A36", Text = "Resultat före skatt (tkr)"}, new TIdText {Id = "A37", Text = "Total omsättning (tkr)"}};

    /// <summary>
    /// Same shape as the Danish and Norwegian nested classes: two private fields, each named after
    /// its type, with no methods in the class.
    /// </summary>
    private class AuditKeyRatioSveUnitclscls {
      private TAuditKeyRatioSve TAuditKeyRatioSve;
      private TCalcFromBasKeyRatio TCalcFromBasKeyRatio;
    }

  }
}
