/*
 * Holds a fixed table of display names for company and personal roles, looked up by array
 * position; the class has no other data, and its Initialization hook does nothing.
 */
using System;

using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using tiCustomClientUnit.Units;

namespace TiCompanyRoleUnit.Units
{
    public sealed class TiCompanyRoleUnit
    {
        /// <summary>
        /// Index 0 is the unknown-type entry. Indexes 1–24 are Swedish terms, 25–44 Norwegian,
        /// 45–59 Danish and 60–61 Swedish church roles. Indexes 62–88 come in Swedish, Norwegian,
        /// Danish triples, one role per triple, and 89 is Swedish again. Texts repeat across slots,
        /// for example "Revisor" at 11 and 36 and "Advokat" at 83–85, so a text search such as
        /// Array.IndexOf returns only the first match and cannot recover the index. Inserting a
        /// name anywhere but the end shifts every later index.
        /// </summary>
        internal static readonly string[] cClientOfficialTypeNames = new String[] {"Okänd typ", 
        "Ordförande",
        "Vice ordförande",
        "Ledamot",
        "Suppleant",
        "Arbetstagarrep.",
        "VD",
        "Vice VD",
        "Firmatecknare",
        "Extern firmatecknare",
        "Särskild delg. mottag.",
        "Revisor",
        "Revisorssuppleant",
        "Huvudrevisor",
        "Lekmannarevisor",
        "Lekmannarevisorssup.",
        "Revisionsbolag",
        "Kontaktperson",
        "Likvidator",
        "Närstående",
        "Annan",
        "Aktieägare",
        "Bolagsman",
        "Kommanditdelägare",
        "Komplementär",
        "Styrets leder",
        "Styrets nestleder",
        "Styremedlem",
        "Varamedlem",
        "Daglig leder/administrerende direktør",
        "Viseadministrerende direktør",
        "Signaturinnehaver",
        "Prokurainnehaver",
        "Deltager",
        "Innehaver",
        "Aksjonærer",
        "Revisor",
        "Oppdragsansvarlig revisor",
        "Utførende revisor",
        "Kontaktperson",
        "Økonomisjef",
        "Regnskapssjef",
        "Regnskapsfører",
        "Forretningsfører",
        "Andre",
        "Bestyrelsesformand",
        "Bestyrelsesnæstformand",
        "Bestyrelsesmedlem",
        "Daglig leder/administrerende direktør",
        "Viceadministrerende direktør",
        "Indehaver",
        "Direktør",
        "Aktionær",
        "Underskrivende revisor",
        "Medrevisor",
        "Udførende revisor",
        "Kontaktperson",
        "Økonomichef",
        "Regnskabschef",
        "Andre",
        "Kyrkorådets ordförande",
        "Kyrkoherde",
        "Fakturareferens",
        "Fakturareferanse",
        "Fakturareference",
        "Dotterbolag",
        "Datterselskap",
        "Datterselskab",
        "Enskild näringsverksamhet",
        "Enkeltmannsforetak",
        "Enkeltmandsvirksomhed",
        "Make/maka",
        "Ektefelle",
        "Ægtefælle",
        "Sambo",
        "Samboer",
        "Samboende",
        "Annan parrelation",
        "Annen parrelasjon",
        "Anden parrelation",
        "Annan familjerelation",
        "Annen familierelasjon",
        "Anden familierelation",
        "Advokat",
        "Advokat",
        "Advokat",
        "Bankrådgivare",
        "Bankadvisor",
        "Bankrådgiver",
        "Verklig huvudman"};

      /// <summary>
      /// Empty, because the table is filled by its field initializer and nothing has to run first.
      /// </summary>
      public static void Initialization()
      { }
    }
}
