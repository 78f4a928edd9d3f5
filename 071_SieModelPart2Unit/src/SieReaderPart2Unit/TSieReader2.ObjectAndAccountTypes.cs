/*
 * Static helpers for the reader check object type ids against their names, walk object type
 * ancestry for overlaps, validate checksums, ask for the last financial year's dates, turn account
 * numbers and account type codes into display names, and shift the year of six-character periods
 * by a century. Reader state comes in through an explicit Self parameter. That state is the
 * id/value pairs in FObjectList, the model's object type collection and financial years, the
 * message list in FSieReaderMessages and the wait form. The two account type name helpers share
 * one row table, read line by line from AccountTypeNameMessageIdStr.
 */
namespace SieReaderPart2Unit
{

  using System;
  using Borland.Vcl.Units;
  using Borland.Vcl;
  using Borland.Delphi;
  public partial class TSieReader2 : IDisposable
  {
    /// <summary>
    /// Returns false, with the standard name in the out parameter, when a numeric id of 1, 2, 6, 7,
    /// 8, 9 or 10 comes with a name that is not in that id's list of accepted variants; otherwise
    /// returns true with an empty out value.
    /// </summary>
    private static bool CheckStandardObjectTypeNameForInvalidPredefinedObjectTypeId([System.Runtime.InteropServices.In]TSieReader2 Self, [System.Runtime.InteropServices.In]string AObjectTypeId, [System.Runtime.InteropServices.In]string AObjectTypeName, out string ReturnStandardObjectTypeName)
    {
      int VarId;

      // Starts true, so any early exit (a "$"-prefixed id, a non-numeric id, an id outside the
      // switch) reports no problem.
      bool result = true;
      ReturnStandardObjectTypeName = SysUtils.EmptyStr;
      // The name is compared with spaces, points and hyphens removed and upper-cased, so
      // "cost-centre" becomes "COSTCENTRE" before lookup.
      string S2 = SysUtils.UpperCase(Self.RemoveSpacesPointsAndHyphens(AObjectTypeName), TLocaleOptions.loUserLocale);
      {
        // Ids starting with "$" are skipped because Delphi's StrToInt would read them as
        // hexadecimal, e.g. "$A" as 10.
        if (!SysUtils.Trim(AObjectTypeId).StartsWith("$", StringComparison.Ordinal))
        {
          try
          {
            VarId = SysUtils.StrToInt(AObjectTypeId);
          }
          catch (Exception)
          {
            // A non-numeric id such as "A1" makes StrToInt throw, and the method returns true.
            return result;
          }
          switch (VarId)
          {
            case 1: //* Cost centre/Profit centre 
              {

                // The comma list becomes a newline list and both sides are wrapped in newlines, so
                // only whole entries match: "CC" finds "\nCC\n" but is not matched inside
                // "\nCCENTRE\n". Pos is 1-based, so 0 means the name is absent. Only this case
                // splices FAdjustedObjectType1NameNonStandardVariants in after the built-in list's
                // final newline.
                if (Borland.Delphi.Units.System.Pos(string.Concat("\n", S2, "\n"), SysUtils.UpperCase(string.Concat("\n", SysUtils.StringReplace(string.Concat("CostCentre,CostCentres,CstCentre,CstCentres,CCentre,CCentres,CostCent,CstCent,CCent,CostC,CstC,CC,Kostnadsställe,Kostnadsställen,Kostnställe,Kostnställen,Kstnställe,Kstnställen,Kostställe,Kostställen,Kstställe,Kstställen,Kställe,Kställen,Kostnadsst,Kostnst,Kstnst,Kostst,Kstst,Kst,Kostnadsst„lle,Kostnadsst„llen,Kostnst„lle,Kostnst„llen,Kstnst„lle,Kstnst„llen,Kostst„lle,Kostst„llen,Kstst„lle,Kstst„llen,Kst„lle,Kst„llen,KostnadsstŽlle,KostnadsstŽllen,KostnstŽlle,KostnstŽllen,KstnstŽlle,KstnstŽllen,KoststŽlle,KoststŽllen,KststŽlle,KststŽllen,KstŽlle,KstŽllen,Kostnadssted,Cost center\nProfitCentre,ProfitCentres,ProfCentre,ProfCentres,PrftCentre,PrftCentres,PrCentre,PrCentres,PCentre,PCentres,ProfitCent,ProfCent,PrftCent,PrCent,PCent,ProfitC,ProfC,PrftC,PC,Resultatenhet,Resultatenheter,Resenhet,Resenheter,Renhet,Renheter,Resultatenh,Resenh,Renh,Resultatenhet,Profit center\n", Self.FAdjustedObjectType1NameNonStandardVariants), ",", "\n", TReplaceFlags.rfReplaceAll), "\n"), TLocaleOptions.loUserLocale)) == 0)
                {
                  ReturnStandardObjectTypeName = "Kostnadsställe/Resultatenhet";
                }
            }
              break;
            case 2: //* Costunit 
              {

                if (Borland.Delphi.Units.System.Pos(string.Concat("\n", S2, "\n"), SysUtils.UpperCase(string.Concat("\n", SysUtils.StringReplace("CostUnit,CostUnits,CstUnit,CstUnits,CUnit,CUnits,CostU,CstU,CU,Kostnadsbärare,Kostnbärare,Kstnbärare,Kostbärare,Kstbärare,Kbärare,Kostnadsbär,Kostnbär,Kstnbär,Kostbär,Kstbär,Kbär,Kostnadsb„rare,Kostnb„rare,Kstnb„rare,Kostb„rare,Kstb„rare,Kb„rare,Kostnadsb„r,Kostnb„r,Kstnb„r,Kostb„r,Kstb„r,Kb„r,KostnadsbŽrare,KostnbŽrare,KstnbŽrare,KostbŽrare,KstbŽrare,KbŽrare,KostnadsbŽr,KostnbŽr,KstnbŽr,KostbŽr,KstbŽr,KbŽr,Kostnadsbærer,Kostnadsb‘rer,Kostnadsb’rer,Cost unit", ",", "\n", TReplaceFlags.rfReplaceAll), "\n"), TLocaleOptions.loUserLocale)) == 0)
                {
                  ReturnStandardObjectTypeName = "Kostnadsbärare";
                }
            }
              break;
            case 6: //* Project 
              {

                if (Borland.Delphi.Units.System.Pos(string.Concat("\n", S2, "\n"), SysUtils.UpperCase(string.Concat("\n", SysUtils.StringReplace("Project,Projects,Proj,Prj,Pr,Plan,Scheme,Schemes,Projekt,Proj,Prj,Pr,Prosjekt,Projekt", ",", "\n", TReplaceFlags.rfReplaceAll), "\n"), TLocaleOptions.loUserLocale)) == 0)
                {
                  ReturnStandardObjectTypeName = "Projekt";
                }
            }
              break;
            case 7: //* Employee 
              {

                if (Borland.Delphi.Units.System.Pos(string.Concat("\n", S2, "\n"), SysUtils.UpperCase(string.Concat("\n", SysUtils.StringReplace("Employee,Employees,Empl,Emp,EmployeeNumber,EmplNumber,EmpNumber,EmployeeNo,EmplNo,EmpNo,Anställd,Anställda,Anst,Anställningsnummer,Anstnummer,Anställningsnr,Anstnr,Anst„lld,Anst„llda,Anst„llningsnummer,Anst„llningsnr,AnstŽlld,AnstŽllda,AnstŽllningsnummer,AnstŽllningsnr,Ansatt,Medarbejder,Ansat", ",", "\n", TReplaceFlags.rfReplaceAll), "\n"), TLocaleOptions.loUserLocale)) == 0)
                {
                  ReturnStandardObjectTypeName = "Anställd";
                }
            }
              break;
            case 8: //* Customer 
              {

                if (Borland.Delphi.Units.System.Pos(string.Concat("\n", S2, "\n"), SysUtils.UpperCase(string.Concat("\n", SysUtils.StringReplace("Customer,Customers,Custom,Cust,CustomerNumber,CustomNumber,CustNumber,CustomerNo,CustomNo,CustNo,Client,Clients,Clnt,ClientNumber,ClntNumber,ClientNo,ClntNo,Kund,Kunder,Kundnummer,Kundnr,Kunde,Kunde", ",", "\n", TReplaceFlags.rfReplaceAll), "\n"), TLocaleOptions.loUserLocale)) == 0)
                {
                  ReturnStandardObjectTypeName = "Kund";
                }
            }
              break;
            case 9: //* Supplier 
              {

                if (Borland.Delphi.Units.System.Pos(string.Concat("\n", S2, "\n"), SysUtils.UpperCase(string.Concat("\n", SysUtils.StringReplace("Supplier,Suppliers,Suppl,Supp,Sup,SupplierNumber,SupplNumber,SuppNumber,SupNumber,SupplierNo,SupplNo,SuppNo,SupNo,Leverantör,Leverantörer,Lev,Leverantörsnummer,Levnummer,Leverantörsnr,Levnr,Leverant”r,Leverant”rer,Leverant”rsnummer,Leverant”rsnr,Leverant™r,Leverant™rer,Leverant™rsnummer,Leverant™rsnr,Leverandør,Leverand\u009Br,Leverand\u009Dr,Leverandør", ",", "\n", TReplaceFlags.rfReplaceAll), "\n"), TLocaleOptions.loUserLocale)) == 0)
                {
                  ReturnStandardObjectTypeName = "Leverantör";
                }
            }
              break;
            case 10: //* Invoice 
              {

                if (Borland.Delphi.Units.System.Pos(string.Concat("\n", S2, "\n"), SysUtils.UpperCase(string.Concat("\n", SysUtils.StringReplace("Invoice,Invoices,Inv,InvoiceNumber,InvNumber,InvoiceNo,InvNo,Bill,Bills,BillNumber,BillNo,Faktura,Fakturor,Fakt,Fakturanummer,Faktnummer,Fakturanr,Faktnr,Faktura,Faktura", ",", "\n", TReplaceFlags.rfReplaceAll), "\n"), TLocaleOptions.loUserLocale)) == 0)
                {
                  ReturnStandardObjectTypeName = "Faktura";
                }
            }
              break;
          }
          // A standard name is set only when the name was absent from the list, and only then does
          // the result turn false.
          if (!string.IsNullOrEmpty(ReturnStandardObjectTypeName))
          {
            result = false;
          }
        }
      }

      return result;
    }

    /// <summary>
    /// The reverse check: if the name is exactly one of the standard Swedish or English names, that
    /// name's id must be the one given. Otherwise the method returns false with the expected id.
    /// Names that match none of them return true.
    /// </summary>
    private static bool CheckStandardObjectTypeIdForInvalidPredefinedObjectTypeName([System.Runtime.InteropServices.In]string AObjectTypeName, [System.Runtime.InteropServices.In]string AObjectTypeId, out string ReturnStandardObjectTypeId)
    {
      bool result = true;
      ReturnStandardObjectTypeId = SysUtils.EmptyStr;
      // Unlike the name check, no spaces, points or hyphens are removed here, so "Cost centre"
      // matches but "Costcentre" does not.
      string S1 = SysUtils.UpperCase(AObjectTypeName, TLocaleOptions.loUserLocale);
      string CorrectTypeId = SysUtils.EmptyStr;
      if (S1 == SysUtils.UpperCase("Kostnadsställe", TLocaleOptions.loUserLocale) || S1 == SysUtils.UpperCase("Resultatenhet", TLocaleOptions.loUserLocale) || S1 == SysUtils.UpperCase("Cost centre", TLocaleOptions.loUserLocale) || S1 == SysUtils.UpperCase("Profit centre", TLocaleOptions.loUserLocale))
      //* Kostnadsställe, Resultatenhet, Cost centre, Profit centre
        {
        CorrectTypeId = "1" /* Cost/Profit centre id */;
      }
      if (S1 == SysUtils.UpperCase("Kostnadsbärare", TLocaleOptions.loUserLocale) || S1 == SysUtils.UpperCase("Cost unit", TLocaleOptions.loUserLocale))
      //* Kostnadsbärare, Cost unit
        {
        CorrectTypeId = "2" /* Costunit id */;
      }
      if (S1 == SysUtils.UpperCase("Projekt", TLocaleOptions.loUserLocale) || S1 == SysUtils.UpperCase("Project", TLocaleOptions.loUserLocale))
      //* Projekt, Project
        {
        CorrectTypeId = "6" /* Project id */;
      }
      if (S1 == SysUtils.UpperCase("Anställd", TLocaleOptions.loUserLocale) || S1 == SysUtils.UpperCase("Employee", TLocaleOptions.loUserLocale))
      //* Anställd, Employee
        {
        CorrectTypeId = "7" /* Employee id */;
      }
      if (S1 == SysUtils.UpperCase("Kund", TLocaleOptions.loUserLocale) || S1 == SysUtils.UpperCase("Customer", TLocaleOptions.loUserLocale))
      //* Kund, Customer
        {
        CorrectTypeId = "8" /* Customer id */;
      }
      if (S1 == SysUtils.UpperCase("Leverantör", TLocaleOptions.loUserLocale) || S1 == SysUtils.UpperCase("Supplier", TLocaleOptions.loUserLocale))
      //* Leverantör, Supplier
        {
        CorrectTypeId = "9" /* Supplier id */;
      }
      if (S1 == SysUtils.UpperCase("Faktura", TLocaleOptions.loUserLocale) || S1 == SysUtils.UpperCase("Invoice", TLocaleOptions.loUserLocale))
      //* Faktura, Invoice
        {
        CorrectTypeId = "10" /* Invoice id */;
      }
      // A null id counts as empty. For example, name "customer" with id "3" yields "8" and false,
      // while id "8" yields true.
      if (!string.IsNullOrEmpty(CorrectTypeId) && (AObjectTypeId ?? SysUtils.EmptyStr) != CorrectTypeId)
      {
        ReturnStandardObjectTypeId = CorrectTypeId;
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Follows the parent chain of the object type whose id is at item AItemNumber. For each
    /// ancestor that also appears as an id in FObjectList, it adds a warning message.
    /// </summary>
    private static void CheckObjectTypeOverlap([System.Runtime.InteropServices.In]TSieReader2 Self, int AItemNumber)
    {
      SieModelPart2Unit.TSieObjectType FoundObjectType;
      int Depth;
      string S1;
      string S2;
      string ParentId;
      string CorrectId;
      SieModelPart2Unit.TSieObjectType FirstObjectType;
      if (Self.FSieModel.SieObjectTypeCollection != null)
      {
        // FObjectList holds pairs, with the id at even index 2n and its partner at 2n+1, so item 3
        // reads index 6.
        S1 = Self.FObjectList.get_Strings(AItemNumber * 2 + 0);
        CorrectId = S1;
        FirstObjectType = Self.FSieModel.SieObjectTypeCollection.FindObjectTypeById(CorrectId);
        if (FirstObjectType != null)
        {
          ParentId = FirstObjectType.ParentObjectTypeId;
          {
            if (!string.IsNullOrEmpty(ParentId))
            {
              // Depth counts steps up the chain, and the direct parent is depth 1.
              Depth = 1;
              do
              {
                FoundObjectType = Self.FSieModel.SieObjectTypeCollection.FindObjectTypeById(ParentId);
                if (FoundObjectType != null)
                {
                  S2 = FoundObjectType.ObjectTypeId;
                  ParentId = FoundObjectType.ParentObjectTypeId;
                  // When the chain leads back to the starting id, the walk stops here, without
                  // incrementing Depth.
                  if (S2 == S1)
                  {
                    break;
                  }
                  bool CorrectIdFound = false;
                  // Count / 2 - 1 gives the last pair, e.g. 6 strings give items 0 to 2 at indexes
                  // 0, 2 and 4. An odd trailing string is not scanned.
                  int LastItemIndex = Self.FObjectList.Count / 2 - 1;
                  for (int ItemIndex = 0; ItemIndex <= LastItemIndex; ItemIndex++)
                  {
                    if (Self.FObjectList.get_Strings(ItemIndex * 2) == S2) //* ObjectTypeId in ItemsStringList even index (0,2,4,...,2n) 
                    {
                      CorrectIdFound = true;
                    }
                  }
                  if (CorrectIdFound)
                  {
                    // A direct parent among the listed ids gets one message code with (start id,
                    // parent id). A deeper ancestor gets another code that also carries the depth.
                    if (Depth == 1)
                    {
                      Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.scTransactionsForAccountDimensionOverlapObjectsBecauseFirstHasWrongObjectTypeId, new string[] {S1, S2});
                    }
                    else
                    {
                      //* Depth>1 and first SIE object type's ObjectTypeId is overlapped 
                      Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.scTransactionsForAccountDimensionObjectsContainOverlappingObjectsWithNoInfoAboutCorrectIdId, new string[] {S1, SysUtils.IntToStr(Depth), S2});
                    }
                  }
                }
                // Depth is only incremented after a lookup, so the Depth >= 50 limit allows at
                // most 49 lookups. That limit ends the walk on a cycle that never returns to the
                // start.
                Depth = Depth + 1;
              }
              while (!(string.IsNullOrEmpty(ParentId) || FoundObjectType == null || Depth >= 50));
              //* in case of serious error in SIE file (non-existent id or id formed to an ancestry cycle) 
            }
          }
        }
      }
    }

    /// <summary>
    /// Accepts a checksum only if it is non-blank, not "$"-prefixed and parses as an Int64 from 0
    /// to uint.MaxValue. For example, "4294967295" is valid and "4294967296" or "-1" is not.
    /// </summary>
    private static bool IsValidCheckSum([System.Runtime.InteropServices.In]string ACheckSum)
    {
      long TestLongInt;

      bool result = false;
      // Hex input is excluded before parsing, because StrToInt64 would accept "$FF" as 255.
      if (!string.IsNullOrEmpty(SysUtils.Trim(ACheckSum)) && !SysUtils.Trim(ACheckSum).StartsWith("$", StringComparison.Ordinal))
      {
        try
        {
          TestLongInt = SysUtils.StrToInt64(ACheckSum);
          // Parse failures land in the empty catch and leave the result false.
          if (TestLongInt >= 0 && TestLongInt <= uint.MaxValue)
          {
            result = true;
          }
        }
        catch (Exception)
        {
        }
      }
      return result;
    }

    /// <summary>
    /// Shows a modal form prefilled with the reader's stored last-year dates. OK adds the entered
    /// dates to the model as a financial year, and Cancel records that the user stopped the reader.
    /// </summary>
    private static void AskLastFinancialYearDatesIfNotCompliantWithSTandarden([System.Runtime.InteropServices.In]TSieReader2 Self)
    {

      //* Ask end user if she wants to modify last financial beginning/ending date 
      bool ShowHelpButton;
      string LastYearFirstBookKeepingDate;
      string LastYearLastBookKeepingDate;
      string HelpTopicId;
      LastYearFirstBookKeepingDate = Self.FBeginningDateForLastYear;
      LastYearLastBookKeepingDate = Self.FEndDateForLastYear;
      HelpTopicId = Self.FHelpTopicIdForLastFinancialYearDatesForm;
      // The help button appears only when it is enabled and a help topic id is set.
      if (!Self.FShowHelpButton || string.IsNullOrEmpty(Self.FHelpTopicIdForLastFinancialYearDatesForm))
      {
        ShowHelpButton = false;
      }
      else
      {
        ShowHelpButton = true;
      }
      // The form is created with no owner and stored in that unit's global variable, which
      // ShowModal, the date reads and Free below all go through.
      SieLastFinancialYearDatesFormUnit.Units.SieLastFinancialYearDatesFormUnit.SieLastFinancialYearDatesForm = new SieLastFinancialYearDatesFormUnit.TSieLastFinancialYearDatesForm(null, LastYearFirstBookKeepingDate, LastYearLastBookKeepingDate, HelpTopicId, ShowHelpButton, Self.FUse16ColorIcons, SieLastFinancialYearDatesFormUnit.TSieLastFinancialYearDatesForm.TConstructorKind.Standard);
      if (Self.FSieWaitForm != null)
      {
        // Hiding the wait form and pumping messages lets the screen repaint before the modal
        // dialog takes over.
        Self.FSieWaitForm.Hide();
        Forms.Application.ProcessMessages();
      }
      try
      {
        if (SieLastFinancialYearDatesFormUnit.Units.SieLastFinancialYearDatesFormUnit.SieLastFinancialYearDatesForm.ShowModal() == Controls.mrOk)
        {
          // The entered dates are added with closed status fycUnknown, since the form gives no
          // closing information.
          Self.FSieModel.AddFinancialYear(0, SieLastFinancialYearDatesFormUnit.Units.SieLastFinancialYearDatesFormUnit.SieLastFinancialYearDatesForm.LastFinancialYearBeginningDate, SieLastFinancialYearDatesFormUnit.Units.SieLastFinancialYearDatesFormUnit.SieLastFinancialYearDatesForm.LastFinancialYearEndDate, SieModelPart2Unit.TFinancialYearClosed.fycUnknown);
        }
        else
        {
          // Any result other than mrOk counts as the user stopping the reader.
          Self.FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.scReaderStoppedByUser);
        }
      }
      finally
      {
        // The form is freed in finally, so it is released even if AddFinancialYear throws.
        SieLastFinancialYearDatesFormUnit.Units.SieLastFinancialYearDatesFormUnit.SieLastFinancialYearDatesForm.Free();
      }
      // The wait form is shown again and refreshed only after the dialog is gone.
      if (Self.FSieWaitForm != null)
      {
        SieWaitFormUnit.TSieWaitForm WaitForm;
        WaitForm = Self.FSieWaitForm;
        WaitForm.Show();
        WaitForm.Refresh();
      }
    }

    /// <summary>
    /// Maps an account number to a display name by testing the account classes in order. The first
    /// match picks a 1-based row of the AccountTypeNameMessageIdStr lines, and "&lt;Error&gt;"
    /// comes back when nothing matches or the table is too short.
    /// </summary>
    private static string GetAccountTypeStrFromAccountDimensionString([System.Runtime.InteropServices.In]TSieReader2 Self, [System.Runtime.InteropServices.In]string AAccountNumber, [System.Runtime.InteropServices.DefaultParameterValue(true)]bool ACheckDefinitionsAlso)
    {
      TStringList Lines;
      int RowId;

      string result = "<Error>";
      Lines = new TStringList();
      try
      {
        // The order decides ties: asset (row 2), liability (3), 8-prefixed revenue-or-cost (6),
        // revenue (4), cost (5), internal (7), class zero (1).
        if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidAssetAccountNumber(AAccountNumber, ACheckDefinitionsAlso, false, Self.FSieModel))
        {
          RowId = 2;
        }
        else if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidLiabilityAccountNumber(AAccountNumber, ACheckDefinitionsAlso, false, Self.FSieModel))
        {
          RowId = 3;
        }
        else if (SysUtils.Trim(AAccountNumber).StartsWith("8", StringComparison.Ordinal) && SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidRevenueOrCostAccountNumber(AAccountNumber, ACheckDefinitionsAlso, false, Self.FSieModel))
        {
          // Because this test comes before the revenue and cost tests, an account beginning with
          // "8" that passes it gets row 6, not row 4 or 5.
          RowId = 6;
        }
        else if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidRevenueAccountNumber(AAccountNumber, ACheckDefinitionsAlso, false, Self.FSieModel))
        {
          RowId = 4;
        }
        else if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidCostAccountNumber(AAccountNumber, ACheckDefinitionsAlso, false, Self.FSieModel))
        {
          RowId = 5;
        }
        else if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidInternalAccountingAccountNumber(AAccountNumber, ACheckDefinitionsAlso, Self.FSieModel))
        {
          RowId = 7;
        }
        else if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidAccountClassZeroAccountNumber(AAccountNumber, ACheckDefinitionsAlso, Self.FSieModel))
        {
          RowId = 1;
        }
        else
        {
          return result;
        }
        // Assigning Text splits the message string into one line per row, and RowId - 1 converts
        // to the list's 0-based index.
        Lines.Text = SieStringsUnit.Units.SieStringsUnit.AccountTypeNameMessageIdStr;
        if (Lines.Count >= RowId)
        {
          result = SysUtils.Trim(Lines.get_Strings(RowId - 1));
        }
        else
        {
          // With too few lines the user sees an error box, and the result stays "<Error>".
          Dialogs.ShowMessage("An error has unfortunately occurred." + "\r\n" + "Incorrect information in message " + SieStringsUnit.Units.SieStringsUnit.AccountTypeNameMessageIdStr + ".");
        }
      }

      finally
      {
        Lines.Free();
      }
      return result;
    }

    /// <summary>
    /// Same row table as the account number version, but keyed by a one-letter type code. The
    /// comparison is case-sensitive, so "t" returns "&lt;Error&gt;".
    /// </summary>
    private static string GetAccountTypeStr([System.Runtime.InteropServices.In]string AAccountType)
    {
      TStringList Lines;
      int RowId;

      string result = "<Error>";
      Lines = new TStringList();
      try
      {
        if (AAccountType == "T")
        {
          RowId = 2;
        }
        else if (AAccountType == "S")
        {
          RowId = 3;
        }
        else if (AAccountType == "I")
        {
          RowId = 4;
        }
        else if (AAccountType == "K")
        {
          RowId = 5;
        }
        else if (string.IsNullOrEmpty(AAccountType))
        {
          RowId = 7;
        }
        else
        {
          // Any other code returns "<Error>" without reading the table.
          return result;
        }
        Lines.Text = SieStringsUnit.Units.SieStringsUnit.AccountTypeNameMessageIdStr;
        if (Lines.Count >= RowId)
        {
          result = SysUtils.Trim(Lines.get_Strings(RowId - 1));
        }
        else
        {
          Dialogs.ShowMessage("An error has unfortunately occurred." + "\r\n" + "Incorrect information in message " + SieStringsUnit.Units.SieStringsUnit.AccountTypeNameMessageIdStr + ".");
        }
      }

      finally
      {
        Lines.Free();
      }
      return result;
    }

    /// <summary>
    /// Only codes that IsDefinedAsValidByStandarden accepts get the display name, and any other
    /// code comes back unchanged.
    /// </summary>
    private static string TranslateAccountType([System.Runtime.InteropServices.In]string AAccountType)
    {

      string result;
      if (IsDefinedAsValidByStandarden(AAccountType))
      {
        result = GetAccountTypeStr(AAccountType);
      }
      else
      {
        result = AAccountType;
      }
      return result;
    }

    /// <summary>
    /// For a six-character period laid out as "yyyymm", asks whether its year may be a century off.
    /// If so, the out parameter gets the period rebuilt with the corrected year, and true is
    /// returned only if IsPeriodStr accepts it.
    /// </summary>
    private static bool GetPeriodHundredYearsAdjustedStr([System.Runtime.InteropServices.In]string APeriod, out string PeriodAdjustedHundredYears)
    {

      bool result = false;
      int PosOnDay;
      ushort LYear, LMonth;
      string Tempstring = null, POde;

      PeriodAdjustedHundredYears = SysUtils.EmptyStr;

      // "$" is rejected so that StrToIntDef cannot read a hex year or month.
      if (IsPeriodYearStr(APeriod) && Borland.Delphi.Units.System.Pos("$", APeriod) == 0)
      {
        // Both Pos calls search in the constant "yyyymm", so the year starts at position 1 and the
        // month at position 5, i.e. substrings (0,4) and (4,2).
        PosOnDay = Borland.Delphi.Units.System.Pos("yyyy", "yyyymm");
        if (PosOnDay != 0)
        {
          // A year that is not numeric becomes 0 and a month that is not numeric becomes 1; a
          // negative one such as "-1" wraps to a value above 9999. EncodeDate then throws for
          // year 0, such a wrapped value or a month such as 13, and the catch leaves the result false.
          LYear = unchecked((ushort) SysUtils.StrToIntDef(APeriod.Substring(PosOnDay - 1, 4), 0));
          LMonth = unchecked((ushort) SysUtils.StrToIntDef(APeriod.Substring(Borland.Delphi.Units.System.Pos("mm", "yyyymm") - 1, 2), 1));
          try
          {
            TDateTime LDate = SysUtils.EncodeDate(LYear, LMonth, 1);
            // The first day of the period's month is formatted as yyyymmdd for the century check,
            // e.g. "192312" gives "19231201".
            SysUtils.DateTimeToString(ref Tempstring, SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.AdjustDateFormat("yyyymmdd"), LDate);
            if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsDateMaybeHundredYearsWrong(Tempstring, out POde))
            {
              // PeriodStart is empty, because the year starts at position 1, and the tail
              // Substring(4, 2) keeps the month. If POde's date falls in 2023, "192312" becomes
              // "202312".
              string PeriodStart = APeriod.Substring(0, PosOnDay - 1);
              string AdjustedYear = SysUtils.IntToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.Year(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.StringToDate(POde)));
              POde = PeriodStart + AdjustedYear + APeriod.Substring(PosOnDay + 3, APeriod.Length - PosOnDay - 3);
              // The rebuilt string must still pass IsPeriodStr, or the result stays false and the
              // out value stays empty.
              if (IsPeriodStr(POde))
              {
                result = true;
                PeriodAdjustedHundredYears = POde;
              }
            }
          }
          catch (Exception)
          {
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Checks a period string against the layout "yyyymm": null or any length other than 6 fails.
    /// </summary>
    private static bool IsPeriodYearStr([System.Runtime.InteropServices.In]string APeriod)
    {

      if ((APeriod?.Length ?? 0) != 6)
      {
        return false;
      }
      else
      {
        bool result = true;
        int I1 = 1;
        do
        {
          char FormatChar = "yyyymm"[I1 - 1];
          // The letters d, m and y are placeholders that accept any character, and only other
          // pattern letters must match literally. Every letter in "yyyymm" is a placeholder, so
          // any six characters pass here, e.g. "2023AB".
          if (FormatChar != 'd' && FormatChar != 'm' && FormatChar != 'y' && APeriod[I1 - 1] != FormatChar)
          {
            result = false;

            break;
          }
          I1 = I1 + 1;
        }
        while (I1 != 7);
        return result;
      }
    }
  }
}
