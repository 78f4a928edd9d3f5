/*
 * TNaAddr answers typed value requests for addresses made by TNaCyveviaAddressFactory. It strips
 * an optional "[n]" index from the address text, then matches the remaining name against fixed
 * names or name prefixes. ValueType tells the caller which ValueAs* method has an answer for a
 * name. The values come from company data, the modified audit report handler, customer info, the
 * application version, the clock, or float nodes in the materiality model. Every lookup reads
 * through the one storage unit passed to the constructor.
 */
namespace NaAddressHandlerUnit {
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using static Borland.Delphi.Units.System;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.StrUtils;
using static Borland.Vcl.Units.DateUtils;
using static AuditAppUnit.Units.AuditAppUnit;
using CyveviaSystemTypes;
using NaNorteRen;
using LoopIteratorStackUnit;
using ProviderDefaultListUnit;
using IxreVo;
using BaseAppStorageUnit;
using LoopIteratorInterfaceUnit;
using CompDataUnit;
using AuditStorageUnit;
using MvModelUnit;
using ModifyedAuditReportHandlerUnit;
using QualifiedOpininionHandlerUnit;
using DataProviderItemInterfaceUnit;
using DataProviderInterfaceUnit;
using NaJalreRix;
/// <summary>
/// Data provider for a fixed set of names; it supplies no loop iterators and reports every address
/// as holding something.
/// </summary>
[TUnitName("NaAddressHandlerUnit")] public class TNaAddr : IDataProviderItem {
/// <summary>
/// Storage passed to every TCompData and TModifyedAuditReportHandler call; the model helpers cast
/// it to TAuditStorageUnit, so the apta lookups need that subtype or the cast throws
/// InvalidCastException.
/// </summary>
internal TBaseAppStorageUnit FAppStorageUnit;
  public TNaAddr( TBaseAppStorageUnit AppStorageUnit ) {
    FAppStorageUnit = AppStorageUnit;
  }
  /// <summary>
  /// Splits "name[n]" into AddrStr = name and Index = n, and returns true only when a whole integer
  /// index was read. Example "user-info[2]": "[" is at 10, so AddrStr = "user-info"; the delete
  /// leaves "2]", "]" is at 2, and Index = 2. With no "[", AddrStr is the whole address, Index is
  /// 0, and the result is false. Text after "]" is ignored.
  /// </summary>
  public     bool RemoveIndexFromAddress( TNaCyveviaAddress Address, out string AddrStr, out int Index ) {
    int p;
    bool result = false;
    Index = 0;
    string Addr = Address.Address;
    p = Pos( "[", Addr );
    if ( p > 0 ) {
      AddrStr = Copy( Addr, 1, p - 1 );
      // Removes everything up to and including "[", so the next search finds the "]" of the index
      // and not one in the name.
      Delete( ref Addr, 1, p );
      p = Pos( "]", Addr );
      if ( p > 0 ) {
// StrToInt throws on text such as "[x]" or "[]"; the exception is swallowed, so Index stays 0 and
// the method returns false, while AddrStr still holds the name before "[".
try {
        Index = StrToInt( Copy( Addr, 1, p - 1 ) );
        result = true;
      }
catch(Exception E) {
}
      }
    }
    else {
      AddrStr = Addr;
    }
    return result;
  }
  public     void NA_PatchAddress( TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, TNaCyveviaAddress Address ) {
  }
  /// <summary>
  /// Returns the instance itself, so a caller holding only the interface can cast back to TNaAddr.
  /// </summary>
  public     object GetAsObject()
  {
    object result;
    object _ref = this;
    result = _ref;
  return result;
  }
  /// <summary>
  /// Returns false whatever SectionData holds; DoneSectionData below does the same.
  /// </summary>
  public     bool InitSectionData( [In] string SectionData )
  {
    bool result;
    {
      result = false;
    }
  return result;
  }
  public     bool DoneSectionData( [In] string SectionData )
  {
    bool result;
    {
      result = false;
    }
  return result;
  }
  public     bool HandleFactoryId( [In] string FactoryId )
  {
    bool result;
    // Claims only addresses produced by TNaCyveviaAddressFactory.
    result = ( NaJalreRix.TNaCyveviaAddressFactory.FactoryId() == FactoryId );
  return result;
  }
  /// <summary>
  /// Classifies the name with the index removed. Callers use the result to pick ValueAsString,
  /// ValueAsDateTime, ValueAsFloat or ValueAsBoolean. The index is not checked here, so
  /// "user-info[9]" is reported as atString even though ValueAsString returns "" for it. Names that
  /// match no list give atNoType.
  /// </summary>
  public     TAddressType ValueType( TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address )
  {
    TAddressType result;
    string AddrStr;
    int Index;
    this.NA_PatchAddress(PrevLoopIterators, ProviderDefaultList, ((TNaCyveviaAddress)(Address.GetAsObject())));
        RemoveIndexFromAddress(((TNaCyveviaAddress)(Address.GetAsObject())), out AddrStr, out Index);
        // SameText compares whole names without regard to case, while AnsiContainsStr looks for
        // the prefix anywhere in the name and is case sensitive. This list matches the branches of
        // ValueAsString.
        if(SameText(AddrStr, "version") || SameText(AddrStr, "application") || SameText(AddrStr, "user-clientno") || SameText(AddrStr, "user-info") || SameText(AddrStr, "financial-year") || SameText(AddrStr, "financial-year-or-year") || SameText(AddrStr, "company-type") || SameText(AddrStr, "name") || SameText(AddrStr, "clientno") || SameText(AddrStr, "ssn") || SameText(AddrStr, "street") || SameText(AddrStr, "street2") || SameText(AddrStr, "town") || SameText(AddrStr, "zipcode") || SameText(AddrStr, "country") || SameText(AddrStr, "parent-ssn") || SameText(AddrStr, "e-mail") || SameText(AddrStr, "web-address") || SameText(AddrStr, "client-responsible") || SameText(AddrStr, "audit-responsible") || SameText(AddrStr, "mobile-phone") || SameText(AddrStr, "firm-phone") || SameText(AddrStr, "firm-fax") || SameText(AddrStr, "financial-year-start") || SameText(AddrStr, "financial-year-end") || AnsiContainsStr(AddrStr, "modauditreport-text-") || AnsiContainsStr(AddrStr, "modauditreport-category-") || AnsiContainsStr(AddrStr, "modauditreport-category-nice-") || AnsiContainsStr(AddrStr, "modauditreport-caption-"))
        {
          result = TAddressType.atString;
        }
        else if(SameText(((TNaCyveviaAddress)(Address.GetAsObject())).Address, "today") || SameText(((TNaCyveviaAddress)(Address.GetAsObject())).Address, "now"))
        {
          result = TAddressType.atDateTime;
        }
        else if(SameText(AddrStr, "apta-max") || SameText(AddrStr, "apta-medel") || SameText(AddrStr, "apta-min"))
        {
          result = TAddressType.atFloat;
        }
        else if(SameText(AddrStr, "insert-qualified-opinion") || SameText(AddrStr, "use-modifyed-auditreport") || SameText(AddrStr, "conclusion-with-reservation") || SameText(AddrStr, "offensive-conclusion") || SameText(AddrStr, "lack-of-conclusion") || SameText(AddrStr, "conclusion-with-reservation2") || SameText(AddrStr, "offensive-conclusion2") || SameText(AddrStr, "lack-of-conclusion2") || SameText(AddrStr, "conclusion-with-reservation3") || SameText(AddrStr, "offensive-conclusion3") || SameText(AddrStr, "lack-of-conclusion3") || AnsiContainsStr(AddrStr, "modauditreport-selected-") || AnsiContainsStr(AddrStr, "modauditreport-high-light-") || AnsiContainsStr(AddrStr, "modauditreport-equal-to-one-in-category-") || AnsiContainsStr(AddrStr, "modauditreport-more-then-one-in-category-"))
        {
          result = TAddressType.atBoolean;
        }
        else
        {
          result = TAddressType.atNoType;
        }
  return result;
  }
  /// <summary>
  /// Returns false for any name not listed. For the prefix names, the text after the prefix is a
  /// key passed to the handler. The Copy start positions count from 1 and assume the name begins
  /// with the prefix: "modauditreport-selected-" is 24 characters, so the key starts at 25.
  /// </summary>
  public     bool ValueAsBoolean( TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address )
  {
    bool result = false;
    string AddrStr;
    int Index;
    string S = "";
    this.NA_PatchAddress(PrevLoopIterators, ProviderDefaultList, ((TNaCyveviaAddress)(Address.GetAsObject())));
    RemoveIndexFromAddress(((TNaCyveviaAddress)(Address.GetAsObject())), out AddrStr, out Index);
    if (SameText(AddrStr, "insert-qualified-opinion")) {
    result = TQualifiedOpininionHandler.UseQualifiedOpinion(TQualifiedOpininionHandler.lc.bse) ;
  }
  else     if (SameText(AddrStr, "use-modifyed-auditreport")) {
    // True when any one of the nine conclusion flags, across the three numbered sets, is set.
    result = TModifyedAuditReportHandler.GetConclusionWithReservation(FAppStorageUnit) || TModifyedAuditReportHandler.GetOffensiveConclusion(FAppStorageUnit) || TModifyedAuditReportHandler.GetLackOfConclusion(FAppStorageUnit) || TModifyedAuditReportHandler.GetConclusionWithReservation2(FAppStorageUnit) || TModifyedAuditReportHandler.GetOffensiveConclusion2(FAppStorageUnit) || TModifyedAuditReportHandler.GetLackOfConclusion2(FAppStorageUnit) || TModifyedAuditReportHandler.GetConclusionWithReservation3(FAppStorageUnit) || TModifyedAuditReportHandler.GetOffensiveConclusion3(FAppStorageUnit) || TModifyedAuditReportHandler.GetLackOfConclusion3(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "conclusion-with-reservation")) {
    result = TModifyedAuditReportHandler.GetConclusionWithReservation(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "offensive-conclusion")) {
    result = TModifyedAuditReportHandler.GetOffensiveConclusion(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "lack-of-conclusion")) {
    result = TModifyedAuditReportHandler.GetLackOfConclusion(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "conclusion-with-reservation2")) {
    result = TModifyedAuditReportHandler.GetConclusionWithReservation2(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "offensive-conclusion2")) {
    result = TModifyedAuditReportHandler.GetOffensiveConclusion2(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "lack-of-conclusion2")) {
    result = TModifyedAuditReportHandler.GetLackOfConclusion2(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "conclusion-with-reservation3")) {
    result = TModifyedAuditReportHandler.GetConclusionWithReservation3(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "offensive-conclusion3")) {
    result = TModifyedAuditReportHandler.GetOffensiveConclusion3(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "lack-of-conclusion3")) {
    result = TModifyedAuditReportHandler.GetLackOfConclusion3(FAppStorageUnit) ;
  }
  else     if (AnsiContainsStr(AddrStr, "modauditreport-selected-")) {
                // Example: "modauditreport-selected-abc" gives S = "abc". A bare prefix gives "",
                // and the result is false without calling the handler.
                S = Copy(AddrStr, 25, AddrStr.Length);
                if (S != "")
                {
                  result = TModifyedAuditReportHandler.GetcSelectedText(FAppStorageUnit, S);
                }
                else
                {
                  result = false;
                }
  }
  else     if (AnsiContainsStr(AddrStr, "modauditreport-high-light-")) {
                // "modauditreport-high-light-" is 26 characters, so the key starts at 27.
                S = Copy(AddrStr, 27, AddrStr.Length);
                if (S != "")
                {
                  result = TModifyedAuditReportHandler.GetcHighLight(FAppStorageUnit, S);
                }
                else
                {
                  result = false;
                }
  }
  else     if (AnsiContainsStr(AddrStr, "modauditreport-equal-to-one-in-category-")) {
                    result = false;
                    // The 40-character prefix puts the key at 41. The key is first resolved to its
                    // category text; an empty key or empty category text leaves the result false.
                    S = Copy(AddrStr, 41, AddrStr.Length);
                    if (S != "")
                    {
                      string SS;
                      SS = TModifyedAuditReportHandler.GetTextCategory(FAppStorageUnit, S, false);
                      if (SS != "")
                      {
                        result = TModifyedAuditReportHandler.IsThereModificationsInCategory(FAppStorageUnit, SS, 1, true);
                      }
                    }
  }
  else     if (AnsiContainsStr(AddrStr, "modauditreport-more-then-one-in-category-")) {
                    // The 41-character prefix puts the key at 42. The result stays false from its
                    // initial value when the key or category text is empty. This branch and the
                    // one above differ only in the last argument passed to
                    // IsThereModificationsInCategory.
                    S = Copy(AddrStr, 42, AddrStr.Length);
                    if (S != "")
                    {
                      string SS;
                      SS = TModifyedAuditReportHandler.GetTextCategory(FAppStorageUnit, S, false);
                      if (SS != "")
                      {
                        result = TModifyedAuditReportHandler.IsThereModificationsInCategory(FAppStorageUnit, SS, 1, false);
                      }
                    }
  }
    return result;
  }
  /// <summary>
  /// No name is mapped to an integer, so this returns 0 for every address.
  /// </summary>
  public     int ValueAsInteger( TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address )
  {
    int result = 0;
    this.NA_PatchAddress(PrevLoopIterators, ProviderDefaultList, ((TNaCyveviaAddress)(Address.GetAsObject())));
    return result;
  }
  /// <summary>
  /// Only the three apta names give a value. They read the max, medium or min float node under the
  /// root chosen by GetAptaModelRoot. Other names, and nodes that are missing or not floats, give
  /// 0.
  /// </summary>
  public     double ValueAsFloat( TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address )
  {
    double result = 0d;
    this.NA_PatchAddress(PrevLoopIterators, ProviderDefaultList, ((TNaCyveviaAddress)(Address.GetAsObject())));
    string AddrStr;
    int Index;
    RemoveIndexFromAddress(((TNaCyveviaAddress)(Address.GetAsObject())), out AddrStr, out Index);
    if (SameText(AddrStr, "apta-max")) {
    result = GetModelValue(this, "max") ;
  }
  else     if (SameText(AddrStr, "apta-medel")) {
    result = GetModelValue(this, "medium") ;
  }
  else     if (SameText(AddrStr, "apta-min")) {
    result = GetModelValue(this, "min") ;
  }
    return result;
  }
  /// <summary>
  /// Returns "" for names that match no branch or whose index is out of range. The financial-year
  /// names turn the 0-based address index into a 1-based year number by passing Index + 1. For
  /// example, "financial-year[0]" and a bare "financial-year" both ask TCompData for year 1.
  /// </summary>
  public     string ValueAsString( TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address )
  {
    string AddrStr;
    int Index;
    string result = "";
    string S = "";
    this.NA_PatchAddress(PrevLoopIterators, ProviderDefaultList, ((TNaCyveviaAddress)(Address.GetAsObject())));
    RemoveIndexFromAddress(((TNaCyveviaAddress)(Address.GetAsObject())), out AddrStr, out Index);
    if (SameText(AddrStr, "version")) {
    result = AuditApp.Version.Visual ;
  }
  else     if (SameText(AddrStr, "application")) {
    // A fixed text, independent of storage.
    result = "Revision" ;
  }
  else     if (SameText(AddrStr, "user-clientno")) {
    result = TMEPGlobal.GetInstance().CustomerInfo.ID ;
  }
  else     if (SameText(AddrStr, "user-info") && ((0 <= Index) && (Index <= 3))) {
    result = TMEPGlobal.GetInstance().CustomerInfo.get_Info(Index) ;
  }
  else     if (SameText(AddrStr, "financial-year") && (0 <= Index)) {
    result = TCompData.GetWholeFinancialYear(FAppStorageUnit, (Index + 1)) ;
  }
  else     if (SameText(AddrStr, "financial-year-or-year") && (0 <= Index)) {
    // Chooses between a plain year and the full financial-year text, depending on whether that
    // year is a calendar year.
    result = GetFinanceYearsStrs(this, Index) ;
  }
  else     if (SameText(AddrStr, "company-type")) {
    result = TCompData.GetCompanyType(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "name")) {
    result = TCompData.GetFirmName(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "clientno")) {
    result = TCompData.GetClientNo(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "ssn")) {
    result = TCompData.GetCompanyIdNo(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "street")) {
    result = TCompData.GetFirmAddress_Street(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "street2")) {
    result = TCompData.GetFirmAddress_2_Street(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "town")) {
    result = TCompData.GetFirmAddress_Town(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "zipcode")) {
    result = TCompData.GetFirmAddress_ZipCode(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "country")) {
    result = TCompData.GetFirmAddress_Country(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "parent-ssn")) {
    result = TCompData.GetParentIdNo(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "e-mail")) {
    result = TCompData.GetEmailAddr(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "web-address")) {
    result = TCompData.GetWebAddr(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "client-responsible")) {
    result = TCompData.GetClientResponsible(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "audit-responsible")) {
    result = TCompData.GetAuditResponsible(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "mobile-phone")) {
    result = TCompData.GetWholeFirmCellphone(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "firm-phone")) {
    result = TCompData.GetWholeFirmTelephone(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "firm-fax")) {
    result = TCompData.GetWholeFirmFax(FAppStorageUnit) ;
  }
  else     if (SameText(AddrStr, "financial-year-start") && (0 <= Index)) {
    result = TCompData.GetStartFinancialYear(FAppStorageUnit, (Index + 1)) ;
  }
  else     if (SameText(AddrStr, "financial-year-end") && (0 <= Index)) {
    result = TCompData.GetEndFinancialYear(FAppStorageUnit, (Index + 1)) ;
  }
  else     if (AnsiContainsStr(AddrStr, "modauditreport-text-")) {
                S = Copy(AddrStr, 21, AddrStr.Length);
                if (S != "")
                {
                  result = TModifyedAuditReportHandler.GetTextEditBlock(FAppStorageUnit, S);
                }
                else
                {
                  result = "";
                }
  }
  else     if (AnsiContainsStr(AddrStr, "modauditreport-category-") && !AnsiContainsStr(AddrStr, "modauditreport-category-nice-")) {
                S = Copy(AddrStr, 25, AddrStr.Length);
                if (S != "")
                {
                  result = TModifyedAuditReportHandler.GetTextCategory(FAppStorageUnit, S, false);
                }
                else
                {
                  result = "";
                }
  }
  else     if (AnsiContainsStr(AddrStr, "modauditreport-category-nice-")) {
                // The 29-character prefix puts the key at 30; the true argument is the only
                // difference from the plain category branch.
                S = Copy(AddrStr, 30, AddrStr.Length);
                if (S != "")
                {
                  result = TModifyedAuditReportHandler.GetTextCategory(FAppStorageUnit, S, true);
                }
                else
                {
                  result = "";
                }
  }
  else     if (AnsiContainsStr(AddrStr, "modauditreport-caption-")) {
                // "modauditreport-caption-" is 23 characters, so the key starts at 24.
                S = Copy(AddrStr, 24, AddrStr.Length);
                if (S != "")
                {
                  result = TModifyedAuditReportHandler.GetTextCaption(FAppStorageUnit, S);
                }
                else
                {
                  result = "";
                }
  }
    return result;
  }
  /// <summary>
  /// Today gives the current date without a time part, and Now includes the time. Any other name
  /// returns the TDateTime value 0. Here the name is compared after the index is removed.
  /// </summary>
  public     TDateTime ValueAsDateTime( TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address )
  {
    TDateTime result;
    string AddrStr;
    int Index;
    TNaCyveviaAddress addr = (TNaCyveviaAddress)Address.GetAsObject();
    this.NA_PatchAddress(PrevLoopIterators, ProviderDefaultList, ((TNaCyveviaAddress)(Address.GetAsObject())));
    RemoveIndexFromAddress(addr, out AddrStr, out Index);
    if (SameText(AddrStr, "today")) {
    result = Today() ;
  }
  else     if (SameText(AddrStr, "now")) {
    result = Now() ;
  }
else {
  result = 0 ;
}
  return result;
  }
  /// <summary>
  /// Returns true for every address and never reads EmptyIsAnything.
  /// </summary>
  public     bool AnythingIn( TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress Address, [DefaultParameterValue(false)] bool EmptyIsAnything )
  {
    bool result;
    TNaCyveviaAddress addr = (TNaCyveviaAddress)Address.GetAsObject();
    this.NA_PatchAddress(PrevLoopIterators, ProviderDefaultList, ((TNaCyveviaAddress)(Address.GetAsObject())));
    result = true;
    return result;
  }
  /// <summary>
  /// This provider has no loop addresses, so it returns null for every LoopAddress.
  /// </summary>
  public     ILoopIterator GetLoopIterator( TLoopIteratorStack PrevLoopIterators, TProviderDefaultList ProviderDefaultList, ICyveviaAddress LoopAddress )
  {
    ILoopIterator result;
    TNaCyveviaAddress addr = (TNaCyveviaAddress)LoopAddress.GetAsObject();
    this.NA_PatchAddress(PrevLoopIterators, ProviderDefaultList, ((TNaCyveviaAddress)(LoopAddress.GetAsObject())));
    result = null;
    return result;
  }
  /// <summary>
  /// Free and the class-reflection members below forward to TObjectHelper, passing either this
  /// instance or the given class.
  /// </summary>
  public     void Free()
  {
    TObjectHelper.Free(this);
  }
  public     TClass ClassType()
  {
    return TObjectHelper.ClassType(this);
  }
  public static     string ClassName(  TClass Self )
  {
    return TObjectHelper.ClassName(Self);
  }
  public static     bool ClassNameIs(  TClass Self, [In] string Name )
  {
    return TObjectHelper.ClassNameIs(Self, Name);
  }
  public static     TClass ClassParent(  TClass Self )
  {
    return TObjectHelper.ClassParent(Self);
  }
  public static     System.Type ClassInfo(  TClass Self )
  {
    return TObjectHelper.ClassInfo(Self);
  }
  public static     bool InheritsFrom(   TClass Self, TClass AClass )
  {
    return TObjectHelper.InheritsFrom(Self, AClass);
  }
  public static     System.Reflection.MemberInfo MethodAddress(  TClass Self, [In] string AName )
  {
    return TObjectHelper.MethodAddress(Self, AName);
  }
  public static     string MethodName(  TClass Self, System.Reflection.MemberInfo ACode )
  {
    return TObjectHelper.MethodName(Self, ACode);
  }
  public     object FieldAddress( [In] string AName )
  {
    return TObjectHelper.FieldAddress(this, AName);
  }
  public     void Dispatch( ref object Message )
  {
    TObjectHelper.Dispatch(this, ref Message);
  }
  /// <summary>
  /// Picks the model node that holds the apta values. The apta-isa node is used only when it exists
  /// and the use-apta-dlg flag reads true; a missing flag node counts as false. Otherwise
  /// isa-key-on-plan is used if it exists. The plain apta path is the fallback and is returned even
  /// when it is absent, so GetModelValue then yields 0.
  /// </summary>
  private static      string GetAptaModelRoot(   TNaAddr Self )
  {
    string result;
    TMd Model;
    bool UseAptaDlg = false;
    Model = ((TAuditStorageUnit)Self.FAppStorageUnit).ModelManager.GetModelWithAddress("root/years[1]/company-description/MaterialityNumber/use-apta-dlg");
    if (Model != null)
    {
      UseAptaDlg = Model.ValueAsBoolean();
    }
    if (((TAuditStorageUnit)Self.FAppStorageUnit).ModelManager.GetModelWithAddress("root/years[1]/company-description/MaterialityNumber/apta-isa") != null && UseAptaDlg)
    {
      result = "root/years[1]/company-description/MaterialityNumber/apta-isa";
    }
    else if (((TAuditStorageUnit)Self.FAppStorageUnit).ModelManager.GetModelWithAddress("root/years[1]/company-description/MaterialityNumber/isa-key-on-plan") != null)
    {
      result = "root/years[1]/company-description/MaterialityNumber/isa-key-on-plan";
    }
    else
    {
      result = "root/years[1]/company-description/MaterialityNumber/apta";
    }
  return result;
  }
  /// <summary>
  /// Appends "/" and ModelName to the chosen root. Example: "apta-max" with no dialog flag and an
  /// existing isa-key-on-plan node reads ".../isa-key-on-plan/max". The result is 0.0 unless the
  /// node exists and is a TFloatMd.
  /// </summary>
  private static      double GetModelValue(   TNaAddr Self, string ModelName )
  {
    double result;
    TMd AptaModel;
    AptaModel = ((TAuditStorageUnit)Self.FAppStorageUnit).ModelManager.GetModelWithAddress(GetAptaModelRoot(Self) + "/" + ModelName);
    if (AptaModel != null && AptaModel is TFloatMd)
    {
      result = ((TFloatMd)AptaModel).Value;
    }
    else
    {
      result = 0.0;
    }
  return result;
  }
  /// <summary>
  /// Builds the path from the fixed MaterialityNumber text plus "/" and FieldName, skipping the
  /// root choice GetModelValue makes. It returns 0.0 when the node is missing or is not a TFloatMd.
  /// </summary>
  private static      double GetFieldValue(   TNaAddr Self, string FieldName )
  {
    double result;
    TMd AptaModel;
    AptaModel = ((TAuditStorageUnit)Self.FAppStorageUnit).ModelManager.GetModelWithAddress("root/years[1]/company-description/MaterialityNumber/" + "/" + FieldName);
    if (AptaModel != null && AptaModel is TFloatMd)
{
        result = ((TFloatMd)AptaModel).Value;
    }
    else
    {
      result = 0.0;
    }
  return result;
  }
  /// <summary>
  /// Index is 0-based and TCompData takes a 1-based year number, hence Index + 1. A calendar year
  /// yields only the year; any other financial year yields the whole financial-year text.
  /// </summary>
  private static      string GetFinanceYearsStrs(   TNaAddr Self, int Index )
  {
    string result;
    if (TCompData.IsFinancialYearACalendarYear(Self.FAppStorageUnit, (Index + 1)))
    {
      result = TCompData.GetFinancialYearOnlyAsYear(Self.FAppStorageUnit, (Index + 1));
    }
    else
    {
      result = TCompData.GetWholeFinancialYear(Self.FAppStorageUnit, (Index + 1));
    }
  return result;
  }
}

}
