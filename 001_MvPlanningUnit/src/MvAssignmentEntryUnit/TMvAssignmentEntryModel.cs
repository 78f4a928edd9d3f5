/*
 * Builds and maintains the data model for the assignment entry page: an assignment staff grid, an
 * "other services" checklist, signing and date fields, fee totals and a budget grid whose staff
 * columns follow the staff list. PageFactory creates the models once, and InitPage then syncs the
 * budget grid's per-person columns with the staff grid and reloads its operation rows from
 * Budget.xml. The static helpers find the model for a storage unit by an address built from the
 * year path, the group string and the form id, and then read or change cells by column name.
 * Budget grids hold seven fixed columns followed by one hours column per staff guid, and the staff
 * column helpers count on that layout.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;
using MvAuditStepModelsUnit;
using MvModelViewControlsUnit;
using SignatureFrameUnit;

namespace MvAssignmentEntryUnit
{
    [TUnitNameAttribute("MvAssignmentEntryUnit")]
    public partial class TMvAssignmentEntryModel : AuditFormMdUnit.TAuditFormMd
    {
        /// <summary>
        /// Address of the budget grid inside this model; GetBudgetGrid and ConvertYear look it up
        /// by this name.
        /// </summary>
        public const string cBudgetGrid = "budget-grid";
        /// <summary>
        /// Column ids of the fixed budget columns, added in this order by CreateBudgetGrid;
        /// cBudgetPersonHours is instead the name of the cells inside each per-person guid column.
        /// </summary>
        public const string cBudgetOperationCode = "code";
        public const string cBudgetOperationText = "text";
        public const string cBudgetPersonHours = "hours";
        public const string cBudgetOperationHours = "tot-operation-hours";
        public const string cBudgetOperationStart = "start";
        public const string cBudgetOperationEnd = "end";
        public const string cBudgetOperationCost = "cost";
        public const string cBudgetOperationCostLastYear = "cost-last-year";
        /// <summary>
        /// CreateBudgetGrid adds exactly seven fixed columns (code, text, tot-operation-hours,
        /// start, end, cost, cost-last-year), so index 7 is the first per-person guid column; the
        /// staff column helpers rely on this value matching that count.
        /// </summary>
        public const byte cColumnBeforeFirstAssignmentGuid = 7;
        /// <summary>
        /// Address of the free-text budget annotations string added by PageFactory.
        /// </summary>
        public const string cAssignmentEntryBudgetAnnotations = "annotations";
        public const bool cDefaultLockValue = false;

        /// <summary>
        /// Adds one labelled row to a two-column grid (text plus check box) at GridListAddress,
        /// creating and attaching the grid on first use, so repeated calls with the same address
        /// build a list one row per call.
        /// </summary>
        internal void GridListFactory(MvModelUnit.TMd aModel, string GridListAddress, string LabelText)
        {
            
            MvModelUnit.TGridMd lGridMd;
            MvModelUnit.TMd lMd;
            MvModelUnit.IAddress lModelAddress = new MvModelUnit.TAddress();
            lModelAddress.SetPath(GridListAddress);
            // The as cast yields null both when nothing is at the address and when the model there
            // is not a grid; either case leads to a new grid being made.
            lGridMd = (object)aModel.GetModelWithAddress(lModelAddress) as MvModelUnit.TGridMd;
            if (lGridMd == null)
            {
                // The first label passed in also becomes the text column's default value; each
                // cell is then set explicitly below anyway.
                lGridMd = new MvModelUnit.TGridMd(GridListAddress);
                lGridMd.AddModel(new MvModelUnit.TColMd("labeltext-edit",
                   new MvModelUnit.TStrMd("", LabelText)), true);
                lGridMd.AddModel(new MvModelUnit.TColMd("chkbox", new MvModelUnit.TBoolMd("", false, true)), true);
                aModel.AddModel(lGridMd, true);
            }

            // A row is appended even when the grid already existed, so calling PageFactory again
            // on the same model would add the labels again.
            lGridMd.AddRow();
            // The row index in the address is 1-based and equals RowCount after AddRow; for
            // example, the third call addresses "labeltext-edit[3]", the row just added.
            lModelAddress.SetPath("labeltext-edit" + "[" + SysUtils.IntToStr(lGridMd.RowCount()) + "]");
            lMd = lGridMd.GetModelWithAddress(lModelAddress);
            MvModelUnit.TStrMd lStrMd = lMd as MvModelUnit.TStrMd;
            lStrMd.Value = LabelText;
        }

        /// <summary>
        /// Builds the full model tree for a new page in a fixed order: top panel fields, extent
        /// models, the staff grid, flags and dates, the other-services checklist, then the budget
        /// grid and fee fields.
        /// </summary>
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption)
        {
            MvModelUnit.TMd lModel = this;
            // Establishes the header fields with the form caption and a guide text looked up by
            // the item's GuideTextNumber; the approval and the two sign-and-date models follow,
            // each with empty initial values.
            TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, FormCaption,
              CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber));
            TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", ""
                                                  , 0, false);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, ""
                                                 , "", 0, false);

            // The as cast gives null if the storage unit is of another type, and that null is what
            // is passed to EstablishModels.
            AuditStorageUnit.TAuditStorageUnit lAppStorageUnit = ((MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd)) as AuditStorageUnit.TAuditStorageUnit);
            ExtentEndlessFrameUnit.TExtentEndlessFrame.EstablishModels(ExtentEndlessFrameUnit.TExtentEndlessFrame.hi.boo
                          , lAppStorageUnit, this, TMvAssignmentEntryModel.Meta.Instance.HardCodedFormId());
            // AssignmentGridModelFactory returns the grid only when it has just been created; on a
            // fresh page none exists yet, so a new staff grid is added.
            MvModelUnit.TGridMd GridMd = AssignmentGridModelFactory(lModel,
              "assignmentstaff-model-endless");
            lModel.AddModel(GridMd, true);
            // Two flags stored as booleans with default false; the second is named for locking
            // signed nodes.
            lModel.AddModel(new MvModelUnit.TBoolMd("multiuser-chkbox", false, true), true);
            lModel.AddModel(new MvModelUnit.TBoolMd("LockSignedNodes", false, true), true);
            
            lModel.AddModel(new MvModelUnit.TDateMd("elected-start-date", 0), true);
            lModel.AddModel(new MvModelUnit.TDateMd("elected-end-date", 0), true);
            
            // Seven calls to the same address build one checklist with seven rows in this order;
            // the row numbers follow the call order.
            GridListFactory(lModel, "other-services-endless", "Bokslut");
            GridListFactory(lModel, "other-services-endless", "Årsredovisning");
            GridListFactory(lModel, "other-services-endless", "Bolagshandlingar (Bolagsverket)");
            GridListFactory(lModel, "other-services-endless", "Periodbokslut");
            GridListFactory(lModel, "other-services-endless", "Deklaration bolag");
            GridListFactory(lModel, "other-services-endless", "Deklaration privat");
            GridListFactory(lModel, "other-services-endless", "Databearbetning");
            lModel.AddModel(new MvModelUnit.TStrMd("other-services-annotationstext-memo", ""), true);



            // The budget grid starts with only its fixed columns and no rows; InitPage adds
            // per-person columns and template rows.
            lModel.AddModel(CreateBudgetGrid(), true);
            lModel.AddModel(new MvModelUnit.TStrMd(cAssignmentEntryBudgetAnnotations, ""), true);
            // Fee fields start at zero; none of the shown code computes fee-in-total from the
            // other two.
            lModel.AddModel(new MvModelUnit.TFloatMd("audit-fees", 0d), true);
            lModel.AddModel(new MvModelUnit.TFloatMd("fee-for-other-tasks", 0d), true);
            lModel.AddModel(new MvModelUnit.TFloatMd("fee-in-total", 0d), true);
        }

        /// <summary>The budget grid with its own columns (the planning budget page makes the same).</summary>
        internal static MvModelUnit.TGridMd CreateBudgetGrid()
        {
            MvModelUnit.TGridMd lMd;
            // Column order here fixes the indices 0 to 6 that cColumnBeforeFirstAssignmentGuid
            // counts on; inserting or removing a fixed column here shifts where the staff columns
            // start.
            lMd = new MvModelUnit.TGridMd(cBudgetGrid, "");
            lMd.AddModel(new MvModelUnit.TColMd(cBudgetOperationCode, new MvModelUnit.TStrMd(cBudgetOperationCode)), true);
            lMd.AddModel(new MvModelUnit.TColMd(cBudgetOperationText, new MvModelUnit.TStrMd(cBudgetOperationText)), true);
            lMd.AddModel(new MvModelUnit.TColMd(cBudgetOperationHours, new MvModelUnit.TFloatMd(cBudgetOperationHours)), true);
            lMd.AddModel(new MvModelUnit.TColMd(cBudgetOperationStart, new MvModelUnit.TStrMd(cBudgetOperationStart)), true);
            lMd.AddModel(new MvModelUnit.TColMd(cBudgetOperationEnd, new MvModelUnit.TStrMd(cBudgetOperationEnd)), true);
            lMd.AddModel(new MvModelUnit.TColMd(cBudgetOperationCost, new MvModelUnit.TFloatMd(cBudgetOperationCost)), true);
            lMd.AddModel(new MvModelUnit.TColMd(cBudgetOperationCostLastYear, new MvModelUnit.TFloatMd(cBudgetOperationCostLastYear)), true);
            return lMd;
        }

        /// <summary>
        /// Runs every time the page is initialised: staff columns are synced first, then all budget
        /// rows are replaced from the template file.
        /// </summary>
        public override void InitPage(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
        {
            TMvAssignmentEntryModel.UpdateAssignmentStaffInBudget(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd));
            // UpdateBudgetRowsFromTemplate deletes every existing budget row before reloading, so
            // the rows reflect Budget.xml after each InitPage.
            TMvAssignmentEntryModel.UpdateBudgetRowsFromTemplate(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd));
        }

        public TMvAssignmentEntryModel GetAssignmentEntryModel()
        {
            return this;
        }

        /// <summary>
        /// Returns a new staff grid only when no grid exists at GridListAddress; if one is already
        /// there it returns null and leaves the existing grid in place.
        /// </summary>
        public static MvModelUnit.TGridMd AssignmentGridModelFactory(MvModelUnit.TMd aModel, string GridListAddress)
        {
            MvModelUnit.TGridMd lGridMd;
            MvModelUnit.TGridMd Result_ = null;
            MvModelUnit.IAddress lModelAddress = new MvModelUnit.TAddress();
            lModelAddress.SetPath(GridListAddress);
            lGridMd = (object)aModel.GetModelWithAddress(lModelAddress) as MvModelUnit.TGridMd;
            if (lGridMd == null)
            {
                lGridMd = new MvModelUnit.TGridMd(GridListAddress);
                // The guid column is added first, so it is column 0; UpdateAssignmentStaffInBudget
                // reads staff guids with GetModel(0) and depends on this position.
                lGridMd.AddModel(new MvModelUnit.TColMd("guid", new MvModelUnit.TStrMd("", "")), true);
                lGridMd.AddModel(new MvModelUnit.TColMd("first-name-edit", new MvModelUnit.TStrMd("", "")), true);
                lGridMd.AddModel(new MvModelUnit.TColMd("surname-edit", new MvModelUnit.TStrMd("", "")), true);
                lGridMd.AddModel(new MvModelUnit.TColMd("perscode-edit", new MvModelUnit.TStrMd("", "")), true);
                lGridMd.AddModel(new MvModelUnit.TColMd("value-position-strcombo", new MvModelUnit.TStrMd("", "")), true);
                lGridMd.AddModel(new MvModelUnit.TColMd("initials-edit", new MvModelUnit.TStrMd("", "")), true);
                lGridMd.AddModel(new MvModelUnit.TColMd("employeno-edit", new MvModelUnit.TStrMd("", "")), true);
                lGridMd.AddModel(new MvModelUnit.TColMd("tariff-floatedit", new MvModelUnit.TFloatMd("", 0)), true);
                lGridMd.AddModel(new MvModelUnit.TColMd("password", new MvModelUnit.TStrMd("", "")), true);
                Result_ = lGridMd;
            }

            // Result_ stays null unless the grid was created above.
            return Result_;
        }

        /// <summary>
        /// Builds the model path from aYear, the group string and the form id, lowercases it and
        /// casts the found model; a model of another type would raise InvalidCastException.
        /// </summary>
        public static TMvAssignmentEntryModel GetAssignmentEntryModel(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
         string aYear)
        {
            // For example, aYear "/root/years[1]/" is joined directly to GroupString, then "/" and
            // the form id, before the whole string is lowercased.
            return (TMvAssignmentEntryModel)(MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase(aYear + TMvAssignmentEntryModel.Meta.Instance.GroupString() +
              "/" + TMvAssignmentEntryModel.Meta.Instance.HardCodedFormId())));
        }

        /// <summary>
        /// Resolves the storage unit and the year path from the navigation item and forwards to the
        /// overload above.
        /// </summary>
        public static TMvAssignmentEntryModel GetAssignmentEntryModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
        {
            return GetAssignmentEntryModel(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr());
        }

        /// <summary>
        /// Connects the extent models to this model when a storage unit is given; with a null
        /// storage unit nothing happens.
        /// </summary>
        public void EstablishExtentModel(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TMd IteMd,
         string aFormCaption)
        {
            if (AppStorageUnit != null)
            {
                // Direct cast, so a storage unit that is not a TAuditStorageUnit raises
                // InvalidCastException instead of being skipped.
                AuditStorageUnit.TAuditStorageUnit lXmlStorageUnit = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
                ExtentEndlessFrameUnit.TExtentEndlessFrame.EstablishModels(ExtentEndlessFrameUnit.TExtentEndlessFrame.hi.boo, lXmlStorageUnit
                            , this, aFormCaption);
            }
        }

        /// <summary>
        /// Returns "First Sur" for the first staff row whose guid equals aGuid and that has at
        /// least one name part, or "" when no such row or model exists.
        /// </summary>
        public static string GetAssignmetPersonFrGuid(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aGuid)
        {
            string lResult, lGuid, lFirstName, lSurName;
            lResult = "";
            // Always reads the staff grid of the first years node, whatever year is current.
            TMvAssignmentEntryModel lModel = GetAssignmentEntryModel(AppStorageUnit, "/root/years[1]/");
            if (lModel != null)
            {
                MvModelUnit.TGridMd lGridMd = lModel.GetModelWithAddress("assignmentstaff-model-endless") as MvModelUnit.TGridMd;
                if (lGridMd != null)
                {
                    if (lGridMd.RowCount() > 0)
                    {
                        {
                            int lTempForEndVar = lGridMd.RowCount();
                            // GetGridCellStrValue is called with 1-based row numbers, so the loop
                            // runs from 1 to RowCount inclusive.
                            for (int i = 1; i <= lTempForEndVar; i++)
                            {
                                lFirstName = MvUtilsUnit.TMvUtil.GetGridCellStrValue(lGridMd, "first-name-edit", i);
                                lSurName = MvUtilsUnit.TMvUtil.GetGridCellStrValue(lGridMd, "surname-edit", i);
                                lGuid = MvUtilsUnit.TMvUtil.GetGridCellStrValue(lGridMd, "guid", i);
                                // Null and empty are treated as equal on both sides, so a null
                                // aGuid matches rows whose guid is empty.
                                if ((lGuid ?? "") == (aGuid ?? ""))
                                {
                                    // Rows that match but have both names empty are skipped and
                                    // the search goes on; a row with only a first name gives that
                                    // name followed by a trailing space.
                                    if (!string.IsNullOrEmpty(lFirstName) || !string.IsNullOrEmpty(lSurName))
                                    {
                                        lResult = lFirstName + " " + lSurName;
                                        break;
                                    }
                                }
                            }
                        }
                    } // lGridMd.RowCount > 0
                } // if assigned(lGridMd)
            } // if Assigned(lModel)

            return lResult;
        }

        /// <summary>
        /// Appends a staff row with names, personal code, employee number, derived initials and a
        /// new guid; returns false only when the staff grid is not found.
        /// </summary>
        public static bool SetAssignmet_Person(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aFirstName, string
         aSurName, string aSSN, string aMNENumber, [DefaultParameterValue(0)] int ComboBoxIndex)
        {
            // GetAssignmentEntryModel is dereferenced directly, so this call needs the assignment
            // entry model to exist in the first years node.
            MvModelUnit.TGridMd lGridMd = GetAssignmentEntryModel(AppStorageUnit, "/root/years[1]/").GetModelWithAddress("assignmentstaff-model-endless") as MvModelUnit.TGridMd;
            bool lResult;
            if (lGridMd != null)
            {
                // After AddRow, RowCount is the 1-based number of the new row, which is why every
                // SetGridCell below writes to RowCount().
                lGridMd.AddRow();
                MvUtilsUnit.TMvUtil.SetGridCell(lGridMd, "first-name-edit", lGridMd.RowCount(), aFirstName);
                MvUtilsUnit.TMvUtil.SetGridCell(lGridMd, "surname-edit", lGridMd.RowCount(), aSurName);
                MvUtilsUnit.TMvUtil.SetGridCell(lGridMd, "perscode-edit", lGridMd.RowCount(), aSSN);
                MvUtilsUnit.TMvUtil.SetGridCell(lGridMd, "employeno-edit", lGridMd.RowCount(), aMNENumber);
                // Initials are the upper-cased first letters of first name and surname; for
                // example first name "ab" and surname "cd" give "AC", and an empty part just drops
                // its letter.
                string lNewStr = SysUtils.AnsiUpperCase((string.IsNullOrEmpty(aFirstName) ? "" : aFirstName.Substring(0, 1)) + (string.IsNullOrEmpty(aSurName) ? "" : aSurName.Substring(0, 1)));
                MvUtilsUnit.TMvUtil.SetGridCell(lGridMd, "initials-edit", lGridMd.RowCount(), lNewStr);
                // Each added person gets a fresh guid; the budget grid's per-person columns are
                // keyed by this value.
                string lGuid = AuditBasicUnit.TAuditBasic.CreateGUID(false);
                MvUtilsUnit.TMvUtil.SetGridCell(lGridMd, "guid", lGridMd.RowCount(), lGuid);
                lResult = true;
            }
            else
            {
                lResult = false;
            }

            return lResult;
        }

        /// <summary>
        /// Returns true when the staff list counts as empty: no storage unit, no model, no rows, or
        /// a single row with an empty first name, which is then deleted. Returns false when there
        /// is one named row or more than one row.
        /// </summary>
        public static bool CheckIfToSetAssignedtRoles(TMvAssignmentEntryModel Self,
         BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            bool Result = true;
            AuditStorageUnit.TAuditStorageUnit lAuditStorageUnit;
            lAuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
            if (lAuditStorageUnit != null)
            {
                MvModelUnit.TMd lMd;
                MvNavigationTreeUnit.TMvFormItemMd lAssignEntryMd;
                // The form item is looked up by group string plus "/" plus form id, the same key
                // parts used for the model path.
                lAssignEntryMd = lAuditStorageUnit.AuditManager.FormItems[TMvAssignmentEntryModel.Meta.Instance.GroupString() + "/" + TMvAssignmentEntryModel.Meta.Instance.HardCodedFormId()];

                lMd = TMvAssignmentEntryModel.GetAssignmentEntryModel(lAssignEntryMd);
                if (lMd != null)
                {
                    MvModelUnit.TGridMd lGridMd = (MvModelUnit.TGridMd)(lMd.GetModelWithAddress("assignmentstaff-model-endless"));
                    // The staff grid is cast directly and used without a null check, so the model
                    // must contain it here.
                    int lTempRowCount = lGridMd.RowCount();
                    if (lTempRowCount == 1)
                    {
                        var lValue = MvUtilsUnit.TMvUtil.GetGridCellStrValue(lGridMd, "first-name-edit", lGridMd.RowCount());
                        if (string.IsNullOrEmpty(lValue))
                        {
                            // A single blank row is removed, so callers that get true see the grid
                            // with no rows.
                            lGridMd.DeleteAllRows();
                            Result = true;
                        }
                        else
                            Result = false;
                    }
                    else if (lTempRowCount > 1)
                        Result = false;
                }
            }
            return Result;
        }

        /// <summary>
        /// Adds nothing to the own report for this page.
        /// </summary>
        public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd,
         ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
        {
        }

        /// <summary>
        /// Returns an empty report data object; this page contributes no report content.
        /// </summary>
        public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
        {
            return new AuditReportGeneratorUnit.TReportGeneratorData();
        }

        /// <summary>
        /// Stores Password on the first staff row whose initials equal Signature; with no match, or
        /// no model or grid, nothing changes.
        /// </summary>
        public static void UpdatePasswordOnUser(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Signature, string
         Password)
        {
            TMvAssignmentEntryModel lModel = GetAssignmentEntryModel(AppStorageUnit, "/root/years[1]/");
            if (lModel != null)
            {
                MvModelUnit.TGridMd lGridMd = (MvModelUnit.TGridMd)(lModel.GetModelWithAddress("assignmentstaff-model-endless"));
                if (lGridMd != null)
                {
                    if (lGridMd.RowCount() > 0)
                    {
                        {
                            int lTempForEndVar = lGridMd.RowCount();
                            // Rows are 1-based for the grid cell helpers, as in
                            // GetAssignmetPersonFrGuid.
                            for (int i = 1; i <= lTempForEndVar; i++)
                            {
                                string grid_signature = MvUtilsUnit.TMvUtil.GetGridCellStrValue(lGridMd, "initials-edit", i);
                                // Only the first row with matching initials is updated because of
                                // the break; a second person with the same initials keeps the old
                                // password.
                                if ((grid_signature ?? "") == (Signature ?? ""))
                                {
                                    MvUtilsUnit.TMvUtil.SetGridCell(lGridMd, "password", i, Password);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /****************** Budget part starts ****************************************/

        public static MvModelUnit.TGridMd GetBudgetGrid(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            // Reads the budget grid from the first years node; returns null when the assignment
            // entry model is missing, and the cast raises InvalidCastException if cBudgetGrid
            // holds another model type.
            MvModelUnit.TMd lModel;
            lModel = GetAssignmentEntryModel(AppStorageUnit, "/root/years[1]/");
            if (lModel != null)
                return (MvModelUnit.TGridMd)lModel.GetModelWithAddress(TMvAssignmentEntryModel.cBudgetGrid);
            else
                return null;
        }

        /// <summary>
        /// Resolves the budget grid of the first years node and syncs its staff columns.
        /// </summary>
        public static void UpdateAssignmentStaffInBudget(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) => UpdateAssignmentStaffInBudget(GetBudgetGrid(AppStorageUnit), AppStorageUnit);

        /// <summary>The same on a given budget grid (the planning budget page's too).</summary>
        internal static void UpdateAssignmentStaffInBudget(MvModelUnit.TGridMd lBudgetGridMd, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            int i;
            MvModelUnit.TGridMd lModelGridMd;
            string lGuid;
            // The staff grid is read by a fixed absolute path under the first years node, not
            // through GetAssignmentEntryModel.
            lModelGridMd = MvUtilsUnit.TMvUtil.GetGridModel(AppStorageUnit, "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless");
            if (lBudgetGridMd != null && lModelGridMd != null)
            {
                // Pass one: removes guid columns whose guid no longer appears in the staff grid.
                // It walks backwards so a deletion does not shift columns still to be visited.
                for (i = lBudgetGridMd.ModelCount() - 1; i >= 0; i--)
                {
                    if (lBudgetGridMd.GetModel(i) is TGuidColMd)
                    {
                        string lGuid2 = lBudgetGridMd.GetModel(i).Id;
                        {
                            // Only TGuidColMd columns are tested, so the seven fixed columns are
                            // never removed here.
                            if (!exists(lModelGridMd, lGuid2))
                                lBudgetGridMd.DeleteModel(i, true);
                        }
                    }

                }
                {
                    // Pass two: makes sure every staff guid has a column at position 7 + row.
                    // Example: staff guids A then B, budget already has B at 7; A is inserted at
                    // 7, pushing B to 8, and B is then found, so the columns end up in staff
                    // order.
                    int lRowCount = lModelGridMd.RowCount();
                    for (int y = 0; y < lRowCount; y++)
                    {
                        // GetModel(0) is the staff grid's guid column (added first by
                        // AssignmentGridModelFactory) and GetModel(y) is its cell in the 0-based
                        // row y.
                        lGuid = (lModelGridMd.GetModel(0).GetModel(y) as TStrMd).Value;
                        SetGuidIfNotSet(lBudgetGridMd, y, lGuid);
                    }
                }
            }
        }

        /// <summary>
        /// Counts per-person columns in the budget grid of the first years node.
        /// </summary>
        public static int NumberOfAssignmentStaffInBudget(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) => NumberOfAssignmentStaffInBudget(GetBudgetGrid(AppStorageUnit));

        internal static int NumberOfAssignmentStaffInBudget(MvModelUnit.TGridMd lBudgetGridMd)
        {
            // Counts every column past the seven fixed ones; for example, 10 columns give 3
            // people. It relies on the budget grid having only guid columns after the fixed ones.
            return lBudgetGridMd.ModelCount() - cColumnBeforeFirstAssignmentGuid;
        }

        /// <summary>
        /// Index is 0-based among the staff columns: Index 0 reads column 7.
        /// </summary>
        public static string GetGuidForAssignmentStaffPerson(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int Index) => GetGuidForAssignmentStaffPerson(GetBudgetGrid(AppStorageUnit), Index);

        internal static string GetGuidForAssignmentStaffPerson(MvModelUnit.TGridMd lBudgetGridMd, int Index)
        {
            string Result;
            {
                // For example, with 9 columns, Index 1 reads column 8, while Index 2 fails the 9 >
                // 9 test and returns "".
                if (lBudgetGridMd.ModelCount() > cColumnBeforeFirstAssignmentGuid + Index)
                    Result = lBudgetGridMd.GetModel(cColumnBeforeFirstAssignmentGuid + Index).Id;
                else
                    Result = "";
            }

            return Result;
        }

        /// <summary>
        /// Totals a named column of the budget grid of the first years node.
        /// </summary>
        public static string CalculateNamedColumn(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string ColumnName,
         double MultiplyFactor, int NoOfDecimals) => CalculateNamedColumn(GetBudgetGrid(AppStorageUnit), ColumnName, MultiplyFactor, NoOfDecimals);

        /// <summary>
        /// Sums every cell of the named column times MultiplyFactor and formats the total with
        /// NoOfDecimals; returns "" when no column has that name.
        /// </summary>
        internal static string CalculateNamedColumn(MvModelUnit.TGridMd lBudgetGridMd, [In] string ColumnName,
         double MultiplyFactor, int NoOfDecimals)
        {
            double lTotalHourSum = 0;
            string Result;
            MvModelUnit.TMd lTextMd = null;
            // Guid columns are named by their guid, so a staff guid can also be passed to total
            // one person's hours.
            if (lBudgetGridMd.FindModel(ColumnName, ref lTextMd, false))
            {
                // Each cell is cast to TFloatMd, so naming a text column such as code or start
                // would raise InvalidCastException.
                int lCount = lTextMd.ModelCount();
                // We count on the column containing only floats.
                for (int i = 0; i < lCount; i++)
                    lTotalHourSum = ((TFloatMd)lTextMd.GetModel(i)).Value * MultiplyFactor + lTotalHourSum;
                // Example: cells 2.5 and 4 with factor 2 give (2.5 × 2) + (4 × 2) = 13, then
                // formatted with NoOfDecimals passed for both decimal arguments.
                Result = TFormatHandler.FormatNumber(lTotalHourSum, false, NoOfDecimals, NoOfDecimals, true /*TooBigToFit*/, false);
            }
            else
            {
                Result = "";
            }

            return Result;
        }

        /// <summary>
        /// Recalculates the hours and cost totals of one budget row; Row is 1-based, matching
        /// SetGridCell, and is reduced by one to index the column cells.
        /// </summary>
        public static void CalculateBudgetRow(BaseAppStorageUnit.TBaseAppStorageUnit AuditStorageUnit, int Row)
        {
            MvModelUnit.TGridMd lResultGridMd;
            double lTotalHourSum, lTotalCostSum;
            double lTariff;
            SignatureFrameUnit.TAssignmentPerson lPersons;
            lTotalHourSum = 0;
            lTotalCostSum = 0;
            // The budget grid is used without a null check, so the model must exist in the first
            // years node.
            lResultGridMd = GetBudgetGrid(AuditStorageUnit);
            int lModelCount = lResultGridMd.ModelCount();
            for (int i = 0; i < lModelCount; i++)
            {
                if (lResultGridMd.GetModel(i) is TGuidColMd)
                {
                    // Every guid column holds TFloatMd cells, so its cell for this row is read as
                    // a float.
                    TFloatMd lHourMd = (TFloatMd)(lResultGridMd.GetModel(i).GetModel(Row - 1));
                    // Zero-hour cells are skipped, which also avoids the tariff lookup for people
                    // with no hours in this row.
                    if (lHourMd.Value != 0)
                    {
                        // The person's tariff is looked up from the signer data by the column's
                        // guid.
                        TSignatureFrame.AssignmentstaffSignersFromGuid(AuditStorageUnit, lResultGridMd.GetModel(i).Id, out lPersons);
                        lTariff = lPersons.Tariff;
                        lTotalHourSum = lTotalHourSum + lHourMd.Value;
                        lTotalCostSum = lTotalCostSum + (lHourMd.Value * lTariff);
                    }
                }
            }
            // Example: 3 hours at tariff 800 and 2 hours at tariff 1000 write 5 to
            // tot-operation-hours and 3 × 800 + 2 × 1000 = 4400 to cost.
            MvUtilsUnit.TMvUtil.SetGridCell(lResultGridMd, TMvAssignmentEntryModel.cBudgetOperationHours, Row, lTotalHourSum);
            MvUtilsUnit.TMvUtil.SetGridCell(lResultGridMd, TMvAssignmentEntryModel.cBudgetOperationCost, Row, lTotalCostSum);
        }

        /// <summary>
        /// Replaces all budget rows with the rows listed in Budget.xml next to the executable,
        /// filling only the code and text columns; per-person columns get their default cells.
        /// </summary>
        public static void UpdateBudgetRowsFromTemplate(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            string lAppVersion, FileVersion;
            // Rows are deleted from the last one down until none remain.
            MvModelUnit.TGridMd lResultGridMd = GetBudgetGrid(AppStorageUnit);
            // clear the old rows
            while (lResultGridMd.RowCount() > 0)
                lResultGridMd.DeleteRow(lResultGridMd.RowCount() - 1);
            // The template is parsed fresh on every call.
            Borland.Vcl.IXMLDocument Doc = new TXMLDocument(null);
            {
                Doc.SetOptions(new Borland.Vcl.TXMLDocOptions());
                // Whitespace is preserved, so text nodes appear among the row siblings; the node
                // type check below skips them.
                Doc.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
                Doc.LoadFromFile(SysUtils.ExtractFilePath(Borland.Vcl.Units.Forms.Application.ExeName) + "Budget.xml");
                IXMLNode Root = Doc.GetDocumentElement();
                lAppVersion = "";
                FileVersion = "";
                // The data element is looked up only inside this branch, so a file without a
                // metadata element loads no rows.
                IXMLNode aProps = Root.GetChildNodes().FindNode("metadata");
                if (aProps != null)
                {
                    IXMLNode Child = aProps.GetChildNodes().FindNode("app-version");
                    if (Child != null)
                    {
                        lAppVersion = Child.GetText();
                    }

                    Child = aProps.GetChildNodes().FindNode("file-version");
                    if (Child != null)
                    {
                        FileVersion = Child.GetText();
                    }

                    IXMLNode Data = Root.GetChildNodes().FindNode("data");
                    if (Data != null)
                    {
                        // The walk starts at the first row element and goes through its siblings;
                        // only element nodes named "row" add a budget row.
                        Child = Data.GetChildNodes().FindNode("row");
                        if (Child != null)
                        {
                            do
                            {
                                if (Child.GetNodeType() == TNodeType.ntElement)
                                {
                                    if (Child.GetLocalName() == "row")
                                    {
                                        // The new row is last, so its 0-based cell index in each
                                        // column is RowCount() - 1.
                                        lResultGridMd.AddRow();
                                        MvModelUnit.TMd aOperationCodeMd = null;
                                        if (lResultGridMd.FindModel(TMvAssignmentEntryModel.cBudgetOperationCode, ref aOperationCodeMd, false))
                                        {
                                            // The code column takes the text of the row's "code"
                                            // child element.
                                            string cell = Child.GetChildNodes().FindNode(TMvAssignmentEntryModel.cBudgetOperationCode).GetText();
                                            // last row
                                            aOperationCodeMd = aOperationCodeMd.GetModel(lResultGridMd.RowCount() - 1);
                                            ((TStrMd)aOperationCodeMd).Value = cell;
                                        }

                                        if (lResultGridMd.FindModel(TMvAssignmentEntryModel.cBudgetOperationText, ref aOperationCodeMd, false))
                                        {
                                            // The text column is filled from the row's "operation"
                                            // child element, not from a child named "text".
                                            string cell = Child.GetChildNodes().FindNode("operation").GetText();
                                            // last row
                                            aOperationCodeMd = aOperationCodeMd.GetModel(lResultGridMd.RowCount() - 1);
                                            ((TStrMd)aOperationCodeMd).Value = cell;
                                        }
                                    }
                                }

                                // Siblings are followed until none remain, so any number of rows
                                // is read.
                                Child = Child.NextSibling();
                            } while (Child != null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prepares the budget for a new year: each row gets start and end reset to the column
        /// defaults, cost copied into cost-last-year, and every per-person hour set to zero.
        /// </summary>
        public static void ConvertYear(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            int i, t;
            MvModelUnit.TGridMd lGridMd;
            MvModelUnit.TColMd lStDateMd, lEndDateMd, lCostMd, lCostThisYearMd;
            lGridMd = TMvAssignmentEntryModel.GetBudgetGrid(AppStorageUnit);
            if (lGridMd != null)
            {
                lStDateMd = (MvModelUnit.TColMd)(lGridMd.GetModelWithAddress(TMvAssignmentEntryModel.cBudgetOperationStart));
                lEndDateMd = (MvModelUnit.TColMd)(lGridMd.GetModelWithAddress(TMvAssignmentEntryModel.cBudgetOperationEnd));
                lCostMd = (MvModelUnit.TColMd)(lGridMd.GetModelWithAddress(TMvAssignmentEntryModel.cBudgetOperationCost));
                // The variable named lCostThisYearMd holds the cost-last-year column and receives
                // the copy of cost below.
                lCostThisYearMd = (MvModelUnit.TColMd)(lGridMd.GetModelWithAddress(TMvAssignmentEntryModel.cBudgetOperationCostLastYear));
                {
                    // Rows are 0-based here because the column indexer is used directly; for
                    // example, a row with cost 5000 gets cost-last-year 5000, while cost itself
                    // stays 5000.
                    int lTempForLimit5 = lGridMd.RowCount() - 1;
                    for (i = 0; i <= lTempForLimit5; i++)
                    {
                        ((TStrMd)lStDateMd[i]).Value = ((TStrMd)lStDateMd.DefaultValue).Value;
                        ((TStrMd)lEndDateMd[i]).Value = ((TStrMd)lEndDateMd.DefaultValue).Value;
                        ((TFloatMd)lCostThisYearMd[i]).Value = ((TFloatMd)lCostMd[i]).Value;
                        // The inner loop clears the row's cell in each guid column; the fixed
                        // columns are left unchanged by this loop.
                        int lTempForLimit6 = lGridMd.ModelCount() - 1;
                        for (t = 0; t <= lTempForLimit6; t++)
                        {
                            if (lGridMd.GetModel(t) is TGuidColMd)
                            {
                                ((TFloatMd)lGridMd.GetModel(t).GetModel(i)).Value = 0.0;
                            }
                        }
                    }
                }
            }
        }

        /****************** Budget part ends *******************************************/

        public TMvAssignmentEntryModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            : base(ItemMd)
        {
        }

        /// <summary>
        /// Builds the model from a saved XML element; FileVersion and the option are passed on to
        /// the base class unchanged.
        /// </summary>
        public TMvAssignmentEntryModel(IXMLNode ModelElement, string FileVersion,
         [In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa aOption = default)
            : base(ModelElement, FileVersion, aOption)
        {
        }

        /// <summary>
        /// Removes the first single "&amp;" shortcut marker from a caption while keeping doubled
        /// "&amp;&amp;". Example: "Save &amp;&amp; &amp;Load" gives "Save &amp;&amp; Load" when
        /// shortcuts can be shown and "Save &amp; Load" when they cannot.
        /// </summary>
        private static string RemoveShortCutAmpersand([In] string Intext, [DefaultParameterValue(true)] bool ControlCanShowShortCuts)
        {
            string Result = Intext;
            // Protect "&&" strings
            Result = SysUtils.StringReplace(Result, "&&", "~|\\/\\/|~", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            // AnsiPos is 1-based and returns 0 when there is no match, so lPos - 1 is the 0-based
            // index for Remove; only the first "&" is removed.
            int lPos = SysUtils.AnsiPos("&", Result);
            if (lPos > 0)
                Result = Result.Remove(lPos - 1, 1);
            // The placeholder must be swapped back after the removal; doing it earlier would let
            // the search find an "&" from a doubled pair.
            if (ControlCanShowShortCuts)
                // Copy temporarily hidden out of the way '&&' back
                Result = SysUtils.StringReplace(Result, "~|\\/\\/|~", "&&", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            else
                Result = SysUtils.StringReplace(Result, "~|\\/\\/|~", "&", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            return Result;
        }

        /// <summary>
        /// Reports whether Guid appears in the grid's "guid" column; returns false when the grid
        /// has no such column. Null and empty compare as equal.
        /// </summary>
        private static bool exists(MvModelUnit.TGridMd aGridMd, string Guid)
        {
            bool Result = false;
            MvModelUnit.TMd lGridMd = null;
            // The column is looked up by name, so the check does not depend on where the guid
            // column sits.
            if (aGridMd.FindModel("guid", ref lGridMd, false))
            {
                int lCount = lGridMd.ModelCount();
                for (int i = 0; i < lCount; i++)
                {
                    string lGuid = ((TStrMd)lGridMd.GetModel(i)).Value;
                    // The search stops at the first match; duplicates do not change the result.
                    if ((lGuid ?? "") == (Guid ?? ""))
                    {
                        Result = true;
                        break;
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Inserts an hours column for Guid at 7 + Index when the grid has no model of that name;
        /// an existing column stays where it is.
        /// </summary>
        private static void SetGuidIfNotSet(MvModelUnit.TGridMd aGridMd, int Index, string Guid)
        {
            MvModelUnit.TMd lGridMd = null;
            // FindModel by the guid itself finds the column, because each TGuidColMd is named by
            // its guid; new columns get float cells named cBudgetPersonHours starting at 0.
            if (!aGridMd.FindModel(Guid, ref lGridMd, false))
            {
                // It doesn't exist, so need to create one
                aGridMd.InsertColumn(cColumnBeforeFirstAssignmentGuid + Index,
                                     new TGuidColMd(Guid, new MvModelUnit.TFloatMd(cBudgetPersonHours, 0d)));
            }
        }
    }
}
