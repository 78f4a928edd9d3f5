/*
 * Supplies the Danish country-specific documentation settings. SetNotVisibleForAuditorMinimal
 * hides a fixed set of fourteen GUIDs unless the documentation level is "fullacc".
 * AmountOfDocumentationId serves eight documentation levels, each with a stored id and a display
 * caption. The auditor documentation option exists only while ShowAptaOption returns true.
 * AuditorDocumentationOptionCount, AuditorDocumentationOption and ShowAuditorDocumentationOptions
 * all rest on that one check, so they always agree with each other.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

using Borland.Delphi.NI;

using MvDocumentationGuideUnit;

using CountrySpecificBaseUnit;
using AuditAppRes.Properties;
using BaseAppStorageUnit;
using AuditStorageUnit;

namespace CountrySpecificDanUnit
{
  public partial class TDanCountrySpecific : TBaseCountrySpecific
  {
    /// <summary>
    /// Returns true only when Documentation is not exactly "fullacc" and GUID exactly matches one
    /// of the fourteen listed strings. The comparisons are case-sensitive, so a GUID in lowercase
    /// or without braces does not match and returns false. The default "" is not "fullacc", so a
    /// listed GUID passed without a level is hidden.
    /// </summary>
    public override bool SetNotVisibleForAuditorMinimal(string GUID, [DefaultParameterValue("")] string Documentation)
    {
      if (System.String.Compare(Documentation, "fullacc") != 0
        && (System.String.Compare(GUID, "{331D0140-0110-432F-9140-B44B06D00EAC}") == 0
        || System.String.Compare(GUID, "{40BD757D-4BAF-418D-AC65-8F3FBCFE8D67}") == 0
        || System.String.Compare(GUID, "{08924B40-C25F-4175-A0D5-FBD70D6F56C3}") == 0
        || System.String.Compare(GUID, "{D0DEFB63-C192-4046-9D14-A0E8EFCD52B2}") == 0
        || System.String.Compare(GUID, "{934C029C-EF26-4523-877C-C7BA5C6F0678}") == 0
        || System.String.Compare(GUID, "{29AB966B-F27A-4FE0-8FDD-62912AE772A1}") == 0
        || System.String.Compare(GUID, "{D6A63F78-17D6-4E17-8442-11E36AFD1960}") == 0
        || System.String.Compare(GUID, "{BDBCCD50-7954-4878-A88F-69C27EDBAD40}") == 0
        || System.String.Compare(GUID, "{1C181141-0CB8-4353-AC32-A0C12C1D445D}") == 0
        || System.String.Compare(GUID, "{DBD41EE1-AAF6-4123-BC41-88AEF6C465EE}") == 0
        || System.String.Compare(GUID, "{3AB16D50-8A8A-421A-8E5A-06BB0309A9AE}") == 0
        || System.String.Compare(GUID, "{BDF32ABE-249C-4F91-9408-7025FE970B72}") == 0
        || System.String.Compare(GUID, "{8B4F301B-8736-4BB4-A505-897B71739BE5}") == 0
        || System.String.Compare(GUID, "{1AFF1A04-82C9-40A7-835D-5DB8E7E65569}") == 0))
        return true;
      return false;
    }


    /// <summary>
    /// This count must match the eight cases in AmountOfDocumentationId, which covers indices 0 to
    /// 7.
    /// </summary>
    public override int AmountOfDocumentationCount()
    {
      return 8;
    }

    /// <summary>
    /// Keeps two parallel tables indexed alike: the stored id when LanguageIndependentText is true,
    /// otherwise the display caption. An index outside 0 to 7 returns "". For example, I = 7 gives
    /// "fullacc", the level that SetNotVisibleForAuditorMinimal exempts.
    /// </summary>
    public override string AmountOfDocumentationId(int I, bool LanguageIndependentText)
    {
      string Result = "";
      if (LanguageIndependentText)
      {
        switch (I)
        {
          case 0: Result = "minimal"; break;
          case 1: Result = "limited"; break;
          case 2: Result = "full"; break;
          case 3: Result = "fullmin"; break;	  // Avtalte kontrollhandlinger, ISRS 4400
          case 4: Result = "fulllim"; break;	  // Forenklet revisjonskontroll av regnskaper ISRE 2400
          case 5: Result = "fullfull"; break;	  // Revisjon av deler av regnskapet, ISA 805
          case 6: Result = "fulladd"; break;	  // Förbättrad analys...
          case 7: Result = "fullacc"; break;	  // Utarbeidelse av årsregnskap og ligningspapirer, ISRS 4410
        } // case
      }
      else
      {
        switch (I)
        {
          case 0: Result = "Revision - Minimal (uden særlig aktivitet)"; break;
          case 1: Result = "Revision - Normal (begrænset)"; break;
          case 2: Result = "Revision - Fuld"; break;
          case 3: Result = "Avtalte kontrollhandlinger, ISRS 4400"; break;	  // Avtalte kontrollhandlinger, ISRS 4400
          case 4: Result = "Forenklet revisjonskontroll av regnskaper ISRE 2400"; break;	  // Forenklet revisjonskontroll av regnskaper ISRE 2400
          case 5: Result = "Revisjon av deler av regnskapet, ISA 805"; break;	  // Revisjon av deler av regnskapet, ISA 805
          case 6: Result = "Förbättrad analys..."; break;	  // Förbättrad analys...
          case 7: Result = "Utarbeidelse av årsregnskap og ligningspapirer, ISRS 4410"; break;	  // Utarbeidelse av årsregnskap og ligningspapirer, ISRS 4410
        } // case
      }
      return Result;
    }

    /// <summary>
    /// Passes the call to the base class unchanged, so mapping an id back to an index follows the
    /// base rule.
    /// </summary>
    public override int AmountOfDocumentationIdToIndex(string LanguageIndependentText)
    {
      return base.AmountOfDocumentationIdToIndex(LanguageIndependentText);
    }

    /// <summary>
    /// The result is 0 or 1, depending only on ShowAptaOption.
    /// </summary>
    public override int AuditorDocumentationOptionCount()
    {
      if (ShowAptaOption())
        return 1;
      else
        return 0;
    }

    public override TDocumentationOption AuditorDocumentationOption(int I)
    {
      if (ShowAptaOption())
        if (I == 0)
          return TDocumentationOption.doUseAptaDocumentation;
        else
          throw new System.Exception("Internal error: TDanCountrySpecific.AuditorDocumentationOption");
      else
        throw new System.Exception("Internal error: TDanCountrySpecific.AuditorDocumentationOption");
    }

    /// <summary>
    /// Derived from the count, so this is true exactly when ShowAptaOption is true.
    /// </summary>
    public override bool ShowAuditorDocumentationOptions()
    {
      return (AuditorDocumentationOptionCount() > 0);
    }

    /// <summary>
    /// Passes the storage unit to the base constructor and adds no state of its own.
    /// </summary>
    public TDanCountrySpecific(TBaseAppStorageUnit AppStorageUnit) : 
      base(AppStorageUnit)
    {
    } // Create

  } // TDanCountrySpecific
}
