/*
 * Models a routine-description audit form and gathers text and figures from all such forms in one
 * navigation group. FindGroupMenu locates the group in the navigation tree, and
 * GetGroupSortedFormList resolves that group item and its form children into loaded models. The
 * GetRoutineDescription collectors walk that list to build caption-to-text pairs for observations,
 * wcgw text and conclusions. Post filtering relies on GetPostsConnectedToProcess, which joins the
 * posts tied to the form id in the income statement and balance sheet row managers, and on
 * IsProcess, which requires a matching audit process model. Other members build the top panel,
 * address forms by year, sum period-end values per post and write approval signatures.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using CustMsgUnit;
using MvModelUnit;
using MvUtilsUnit;
using ReTypes;
using BasicXmlUnit;
using AuditAppStorageUnit;
using AccountUnit;
using AccountRowModelCollectUnit;
using AuditStorageUnit;
using SignatureFrameUnit;
using PostConnectionUnit;
using TopPanelFrameUnit;
using CompDataUnit;
using ProcessRowAttributeUnit;
using CustomVisualRows;
using AuditFormMdUnit;

namespace MvRoutineDescriptionUnit
{
    [TUnitNameAttribute("MvRoutineDescriptionUnit")]
    public partial class TMvRoutineDescriptionModel : AuditFormMdUnit.TAuditFormMd
    {
        /// <summary>
        /// Fixed to true for every instance; HasWorkpaperConnection reads it.
        /// </summary>
        internal bool GetHasWorkpaperConnection()
        {
            return true;
        }

        /// <summary>
        /// Passes the post id and the given form's comma-joined list from
        /// GetPostsConnectedToProcess to TAuditStepHandler.ExistInList. The model must be a
        /// TMvRoutineDescriptionModel, or the cast throws.
        /// </summary>
        [TMethodAttribute(4u)]
        public static bool IsObservationConnected(TMvRoutineDescriptionModel.jf Self, MvModelUnit.TMd aRoutineDescriptionModel, string aWorkPaperId)
        {
            return MvAuditStepModelsUnit.TAuditStepHandler.ExistInList(MvAuditStepModelsUnit.TAuditStepHandler.hk.boq, aWorkPaperId, ((TMvRoutineDescriptionModel)aRoutineDescriptionModel).GetPostsConnectedToProcess());
        }

        /// <summary>
        /// Runs the base page setup, then adds the top panel models. These are the basic caption
        /// with guide text, approved-by, and the client and auditor responsibility signature
        /// blocks, each started with empty names and a zero date.
        /// </summary>
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption)
        {
            string guideText = default(string);
            base.PageFactory(ItemMd, FormCaption);
            // A GuideTextNumber of zero or less means no guide text; a positive number is looked
            // up through TCustomerOverrideMsg.GetMsg.
            if (ItemMd.GuideTextNumber > 0)
            {
                guideText = CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber);
            }
            else
            {
                guideText = "";
            }

            TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, FormCaption, guideText);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0, false);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0, false);
        }

        /// <summary>
        /// Case-insensitive match on the form id, so "it-process" also counts.
        /// </summary>
        public bool IsItProcess()
        {
            return Borland.Vcl.Units.SysUtils.AnsiSameText(base.Id, "IT-PROCESS");
        }

        /// <summary>
        /// True only when an audit process model exists in this form's storage under the same id.
        /// The observation and wcgw collectors skip forms where this is false.
        /// </summary>
        public bool IsProcess()
        {
            return (MvAuditStepModelsUnit.TAuditStepHandler.FindAuditProcessModel(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this), base.Id, 1) != null);
        }

        /// <summary>
        /// Exact inverse of IsItProcess: returns false only for the form whose id matches
        /// IT-PROCESS without regard to case.
        /// </summary>
        public bool ShowPostConnections()
        {
            return (!Borland.Vcl.Units.SysUtils.AnsiSameText(base.Id, "IT-PROCESS"));
        }

        public TMvRoutineDescriptionModel GetRoutineDescriptionModel()
        {
            return this;
        }

        [TMethodAttribute(4u)]
        public static TMvRoutineDescriptionModel GetRoutineDescriptionModel(TMvRoutineDescriptionModel.jf Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string aYear, [In] string aFormId)
        {
            // The address is aYear, "routine-description", a slash and aFormId, lowercased as a
            // whole. For example, aYear "/Root/Years[1]/" with aFormId "Sales" becomes
            // "/root/years[1]/routine-description/sales". A null result passes through the cast as
            // null, but a model of another class throws.
            return (TMvRoutineDescriptionModel)(MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(aYear + "routine-description" + "/" + aFormId)));
        }

        [TMethodAttribute(4u)]
        public static TMvRoutineDescriptionModel GetRoutineDescriptionModel(TMvRoutineDescriptionModel.jf Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd)
        {
            // Takes the year string and form id from the navigation item and its storage, then
            // uses the address overload.
            return TMvRoutineDescriptionModel.GetRoutineDescriptionModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
        }

        [TMethodAttribute(4u)]
        public static PostConnectionUnit.ISortedFormMdGroupList GetGroupSortedFormList(TMvRoutineDescriptionModel.jf Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            // Adds forms in this order: the group menu itself when it is an active-forms item,
            // then each child TMvFormItemMd in menu order. A missing group gives an empty list,
            // and items whose address does not resolve to a TMvRoutineDescriptionModel are left
            // out.
            PostConnectionUnit.TSortedFormMdGroupList result = new PostConnectionUnit.TSortedFormMdGroupList();
            TMvRoutineDescriptionModel aFormMd = default(TMvRoutineDescriptionModel);
            MvNavigationTreeUnit.TItemMd menu = TMvRoutineDescriptionModel.FindGroupMenu(Self, AppStorageUnit);
            if (menu != null)
            {
                if (menu.ItemType == MvNavigationTreeUnit.TItemType.itActiveForms)
                {
                    // AppStorageUnit must be a TAuditStorageUnit for this cast. The as-cast turns
                    // a model of another class into null, so that model is skipped.
                    aFormMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(((MvNavigationTreeUnit.TMvFormItemMd)menu).GetMvAddress()) as TMvRoutineDescriptionModel;
                    if ((aFormMd != null) && (aFormMd is TMvRoutineDescriptionModel))
                    {
                        result.Add(aFormMd);
                    }

                }

                if (menu.ModelCount() > 0)
                {
                    int rangeCheckLower1 = 0;
                    int rangeCheckUpper1 = menu.ModelCount() - 1;
                    int I = rangeCheckLower1;
                    int stop2 = rangeCheckUpper1;
                    if (stop2 >= rangeCheckLower1)
                    {
                        while (true)
                        {
                            if (menu.GetModel(I) is MvNavigationTreeUnit.TMvFormItemMd)
                            {
                                MvNavigationTreeUnit.TMvFormItemMd formMd = (MvNavigationTreeUnit.TMvFormItemMd)(menu.GetModel(I));
                                aFormMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(formMd.GetMvAddress()) as TMvRoutineDescriptionModel;
                                if ((aFormMd != null) && (aFormMd is TMvRoutineDescriptionModel))
                                {
                                    result.Add(aFormMd);
                                }

                            }

                            I = I + 1;
                            if (I > stop2)
                            {
                                break;
                            }
                        }
                    }

                }

            }

            return result;
        }

        [TMethodAttribute(4u)]
        public static PostConnectionUnit.IFormMemoList GetRoutineDescriptionObservations(TMvRoutineDescriptionModel.jf Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] [DefaultParameterValue("")] string Post)
        {
            string txt = default(string);
            MvModelUnit.TMd model = default(MvModelUnit.TMd);
            string caption = default(string);
            // Post filter: an empty Post keeps every process form; otherwise only forms whose
            // connected posts include Post are kept.
            PostConnectionUnit.ISortedFormMdGroupList groupSortedFormList = TMvRoutineDescriptionModel.GetGroupSortedFormList(Self, AppStorageUnit);
            AuditFormMdUnit.TAuditFormMd formMd = default(AuditFormMdUnit.TAuditFormMd);
            PostConnectionUnit.TFormMemoList result = new PostConnectionUnit.TFormMemoList();
            int rangeCheckLower1 = 0;
            int rangeCheckUpper1 = groupSortedFormList.FormCount - 1;
            int I = rangeCheckLower1;
            int stop2 = rangeCheckUpper1;
            if (stop2 >= rangeCheckLower1)
            {
                while (true)
                {
                    formMd = groupSortedFormList[I];
                    // The type test comes first, so the cast and IsProcess run only on
                    // routine-description forms. IsObservationConnected is evaluated only when
                    // Post is not empty.
                    if ((formMd is TMvRoutineDescriptionModel) && ((TMvRoutineDescriptionModel)formMd).IsProcess() && (string.IsNullOrEmpty(Post) || TMvRoutineDescriptionModel.IsObservationConnected(Self, formMd, Post)))
                    {
                        model = formMd.GetModelWithAddress("observations");
                        if ((model != null) && (model is MvModelUnit.TStrMd))
                        {
                            // Observations that are only whitespace trim to empty and are not
                            // added. Kept text is paired with the form's "caption-label" value.
                            txt = Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)model).Value);
                            if (!string.IsNullOrEmpty(txt))
                            {
                                caption = ((MvModelUnit.TStrMd)formMd.GetModelWithAddress("caption-label")).Value;
                                result.Add(caption, txt);
                            }

                        }

                    }

                    I = I + 1;
                    if (I > stop2)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        [TMethodAttribute(4u)]
        public static PostConnectionUnit.IFormMemoList GetRoutineDescriptionWCGW(TMvRoutineDescriptionModel.jf Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, ref bool UseWcgw, [In] [DefaultParameterValue("")] string Post)
        {
            string txt = default(string);
            MvModelUnit.TMd model = default(MvModelUnit.TMd);
            string caption = default(string);
            PostConnectionUnit.ISortedFormMdGroupList groupSortedFormList = TMvRoutineDescriptionModel.GetGroupSortedFormList(Self, AppStorageUnit);
            AuditFormMdUnit.TAuditFormMd formMd = default(AuditFormMdUnit.TAuditFormMd);
            PostConnectionUnit.TFormMemoList result = new PostConnectionUnit.TFormMemoList();
            MvModelUnit.TBoolMd boolMd = default(MvModelUnit.TBoolMd);
            // UseWcgw starts false and latches to true at the first process form whose
            // "wcgw-use-action-list" flag is true. From then on no text is added, including that
            // form's own. For forms A (flag false, text "x"), B (flag true, text "y") and C (text
            // "z"), the result holds only A with "x", and UseWcgw ends true.
            UseWcgw = false;
            int rangeCheckLower1 = 0;
            int rangeCheckUpper1 = groupSortedFormList.FormCount - 1;
            int I = rangeCheckLower1;
            int stop2 = rangeCheckUpper1;
            if (stop2 >= rangeCheckLower1)
            {
                while (true)
                {
                    formMd = groupSortedFormList[I];
                    if ((formMd is TMvRoutineDescriptionModel) && ((TMvRoutineDescriptionModel)formMd).IsProcess() && (string.IsNullOrEmpty(Post) || TMvRoutineDescriptionModel.IsObservationConnected(Self, formMd, Post)))
                    {
                        model = formMd.GetModelWithAddress("wcgw-text");
                        if ((model != null) && (model is MvModelUnit.TStrMd))
                        {
                            txt = Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)model).Value);
                            // The flag is read from the fixed
                            // "/root/years[1]/routine-description/" path plus the form id and
                            // "wcgw-use-action-list", not from formMd itself. A missing flag
                            // leaves UseWcgw unchanged.
                            boolMd = (MvModelUnit.TBoolMd)(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/routine-description/" + formMd.Id + "/" + "wcgw-use-action-list"));
                            if ((boolMd != null) && (UseWcgw == false))
                            {
                                UseWcgw = (boolMd.Value == true);
                            }

                            if (!string.IsNullOrEmpty(txt) && (UseWcgw == false))
                            {
                                caption = ((MvModelUnit.TStrMd)formMd.GetModelWithAddress("caption-label")).Value;
                                result.Add(caption, txt);
                            }

                        }

                    }

                    I = I + 1;
                    if (I > stop2)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        [TMethodAttribute(4u)]
        public static PostConnectionUnit.IFormMemoList GetRoutineDescriptionConclusionOfTestsAndObservations(TMvRoutineDescriptionModel.jf Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] [DefaultParameterValue("")] string Post)
        {
            string txt = default(string);
            MvModelUnit.TMd model = default(MvModelUnit.TMd);
            AuditFormMdUnit.TAuditFormMd aModel = default(AuditFormMdUnit.TAuditFormMd);
            string caption = default(string);
            // Unlike the observation and wcgw collectors, this one uses every form in the group,
            // with no process or post filter.
            PostConnectionUnit.ISortedFormMdGroupList groupSortedFormList = TMvRoutineDescriptionModel.GetGroupSortedFormList(Self, AppStorageUnit);
            PostConnectionUnit.TFormMemoList result = new PostConnectionUnit.TFormMemoList();
            int rangeCheckLower1 = 0;
            int rangeCheckUpper1 = groupSortedFormList.FormCount - 1;
            int I = rangeCheckLower1;
            int stop2 = rangeCheckUpper1;
            if (stop2 >= rangeCheckLower1)
            {
                while (true)
                {
                    // txt is reset for each form so one form's conclusion never carries into the
                    // next.
                    txt = "";
                    aModel = groupSortedFormList[I];
                    model = aModel.GetModelWithAddress("conclusion-of-tests");
                    if ((model != null) && (model is MvModelUnit.TStrMd))
                    {
                        txt = Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)model).Value);
                    }

                    model = aModel.GetModelWithAddress("observations");
                    // Observations are joined to the conclusion with a CRLF only when both exist.
                    // Conclusion "Done" and observations " Gap " give "Done\r\nGap"; observations
                    // alone give "Gap".
                    if ((model != null) && (model is MvModelUnit.TStrMd) && !string.IsNullOrEmpty(((MvModelUnit.TStrMd)model).Value))
                    {
                        if (!string.IsNullOrEmpty(txt))
                        {
                            txt = (txt + "\r\n");
                        }

                        txt = (txt + Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)model).Value));
                    }

                    // A form is added only when both the combined text and its caption are
                    // non-empty; here, unlike in the other collectors, the caption's type is
                    // checked first.
                    if (!string.IsNullOrEmpty(txt))
                    {
                        model = aModel.GetModelWithAddress("caption-label");
                        if ((model != null) && (model is MvModelUnit.TStrMd))
                        {
                            caption = ((MvModelUnit.TStrMd)model).Value;
                            if (!string.IsNullOrEmpty(caption))
                            {
                                result.Add(caption, txt);
                            }

                        }

                    }

                    I = I + 1;
                    if (I > stop2)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// HardKodedAddr is appended to the fixed routine-description path, and the whole address
        /// is lowercased. An unresolved form gives an empty string; otherwise the result is the
        /// form's "conclusion-memo" text.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string GetConclusionText(TMvRoutineDescriptionModel.jf Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string HardKodedAddr)
        {
            string result = default(string);
            MvModelUnit.TMd formMd = default(MvModelUnit.TMd);
            result = "";
            formMd = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(("/root/years[1]/routine-description/" + HardKodedAddr)));
            if (formMd != null)
            {
                result = ((MvModelUnit.TStrMd)formMd.GetModelWithAddress("conclusion-memo")).Value;
            }

            return result;
        }

        /// <summary>
        /// Replaces the contents of List with one TPostSum per post in the storage's post-account
        /// list, in that list's order. Each entry carries the post id, a caption such as "3000
        /// Sales" (post id, a space, then the post name), and the period-end sum.
        /// </summary>
        public void FillListWithAllPostSums(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, Borland.Vcl.TObjectList List)
        {
            List.Clear();
            AccountUnit.IPostAccountList postAccountList = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).PostAccountList;
            int rangeCheckLower1 = 0;
            int rangeCheckUpper1 = postAccountList.GetPostCount() - 1;
            int I = rangeCheckLower1;
            int stop2 = rangeCheckUpper1;
            if (stop2 >= rangeCheckLower1)
            {
                while (true)
                {
                    AccountUnit.IAccountList accountList = postAccountList.GetAccountList(I);
                    // A temporary account grid model is built for each post to compute its sum.
                    // The finally block frees it even when reading the value throws.
                    MvModelUnit.TMd accountModel = AccountRowModelCollectUnit.TAccountRowModelCollect.CreateAccountGridModel(AccountRowModelCollectUnit.TAccountRowModelCollect.hx.bpd, AppStorageUnit, TMvRoutineDescriptionModel.GetPostAccountTypes(AppStorageUnit, accountList.GetPost()), accountList.GetPost());
                    try
                    {
                        // The sum is taken from the grid's "periodendsum-floatedit" field and
                        // converted to double.
                        double sumAfterThisPeriod = (System.Double)(((MvModelUnit.TFloatMd)accountModel.GetModelWithAddress("periodendsum-floatedit")).Value);
                        List.Add(new TPostSum(accountList.GetPost(), accountList.GetPost() + " " + CompDataUnit.TAccountConnections.GetPostNameFromPost(AppStorageUnit, accountList.GetPost()), sumAfterThisPeriod));
                    }
                    finally
                    {
                        object accountModelObject = accountModel;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref accountModelObject);
                    }

                    I = I + 1;
                    if (I > stop2)
                    {
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Joins the post lists tied to this form id, income statement rows first and balance sheet
        /// rows second, adding a comma only when both are non-empty. "3000" and "1510,1930" give
        /// "3000,1510,1930", and "" with "1510" gives "1510".
        /// </summary>
        public string GetPostsConnectedToProcess()
        {
            string result = default(string);
            AuditStorageUnit.TAuditStorageUnit aStorageUnit = (AuditStorageUnit.TAuditStorageUnit)(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this));
            string postsFromProcesses = ProcessRowAttributeUnit.TProcessRowAttribute.GetPosts(ProcessRowAttributeUnit.TProcessRowAttribute.__n2b9f723229548e9380e3be41.__nb235c1e93c71e7796b98d39c, aStorageUnit.IncomeStatementVisualRowManager, base.Id);
            string postsFromProcessesTemp = ProcessRowAttributeUnit.TProcessRowAttribute.GetPosts(ProcessRowAttributeUnit.TProcessRowAttribute.__n2b9f723229548e9380e3be41.__nb235c1e93c71e7796b98d39c, aStorageUnit.BalanceSheetVisualRowManager, base.Id);
            if (!string.IsNullOrEmpty(postsFromProcessesTemp))
            {
                if (!string.IsNullOrEmpty(postsFromProcesses))
                {
                    postsFromProcesses = (postsFromProcesses + ",");
                }

                postsFromProcesses = (postsFromProcesses + postsFromProcessesTemp);
            }

            result = postsFromProcesses;
            return result;
        }

        public IApplicationProcessList GetApplicationProcessList(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            // Each call builds a new TApplicationManager for this form id and tells it whether
            // this is the IT-PROCESS form.
            return new TApplicationManager(AppStorageUnit, base.Id, this.IsItProcess());
        }

        /// <summary>
        /// Finds the navigation tree item that FindMvForm_FromModelClass returns for the class name
        /// taken from TMvRoutineDescription_Model. Returns that item's owner when the owner is a
        /// TItemMd, and null when either the item or a suitable owner is missing.
        /// </summary>
        [TMethodAttribute(4u)]
        public static MvNavigationTreeUnit.TItemMd FindGroupMenu(TMvRoutineDescriptionModel.jf Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvNavigationTreeUnit.TItemMd result = default(MvNavigationTreeUnit.TItemMd);
            MvNavigationTreeUnit.TMvFormItemMd md = default(MvNavigationTreeUnit.TMvFormItemMd);
            result = null;
            md = MvNavigationTreeUnit.TMvFormItemMd.FindMvForm_FromModelClass(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).GetTreeModel(true), MvModelUnit.TMd.ClassName(TMvRoutineDescription_Model.je.bqg));
            if (md != null)
            {
                if (md.Owner != null)
                {
                    if (md.Owner is MvNavigationTreeUnit.TItemMd)
                    {
                        result = (md.Owner as MvNavigationTreeUnit.TItemMd);
                    }

                }

            }

            return result;
        }

        [TMethodAttribute(4u)]
        public static MvModelUnit.TMd GetBaseModel(TMvRoutineDescriptionModel.jf Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int Year)
        {
            // The model address is the year string from MakeYearsStr(Year) followed by a group
            // string, resolved through TMvUtil.GetModel.
            return MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, CompDataUnit.TCompData.MakeYearsStr(Year) + TMvRoutineDescriptionModel.jf.bqh.GroupString());
        }

        /// <summary>
        /// Writes one signer, position and date to every form under the year's routine-description
        /// container that has an approved-by block. Forms without one are left alone, and a missing
        /// container makes the call do nothing.
        /// </summary>
        [TMethodAttribute(4u)]
        public static void SetSignAndDate(TMvRoutineDescriptionModel.jf Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, string aSign, string aPosition, Borland.Delphi.TDateTime aDate)
        {
            MvModelUnit.TMd analysis = default(MvModelUnit.TMd);
            // Unlike GetRoutineDescriptionModel, no slash or form id follows
            // "routine-description", so the container itself is addressed.
            analysis = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase((aYear + "routine-description")));
            if (analysis != null)
            {
                int rangeCheckLower1 = 0;
                int rangeCheckUpper1 = analysis.ModelCount() - 1;
                int I = rangeCheckLower1;
                int stop2 = rangeCheckUpper1;
                if (stop2 >= rangeCheckLower1)
                {
                    while (true)
                    {
                        if (SignatureFrameUnit.TSignatureFrame.ExistsApprovedBy(analysis.GetModel(I)))
                        {
                            SignatureFrameUnit.TSignatureFrame.UpdateApprovedBy(analysis.GetModel(I), aSign, aPosition, aDate);
                        }

                        I = I + 1;
                        if (I > stop2)
                        {
                            break;
                        }
                    }
                }

            }

        }

        [Browsable(false)]
        public bool HasWorkpaperConnection
        {
            get
            {
                return this.GetHasWorkpaperConnection();
            }

        }

        #region Class constructor, destructor and routines

        /// <remarks>
        /// Ensures that the class constructor of the unit runs first.
        /// </remarks>
        static TMvRoutineDescriptionModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit).TypeHandle);
        }

        /// <summary>
        /// Creates a new instance of the TMvRoutineDescriptionModel class
        /// </summary>
        public TMvRoutineDescriptionModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) :
            base(ItemMd)
        {
        }

        /// <summary>
        /// Creates an instance of the TMvRoutineDescriptionModel class from 
        /// an Xml element node using a specified version.
        /// </summary>
        [TIdentifierAttribute("CreateXml")]
        public TMvRoutineDescriptionModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In][DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.AddAsNew)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) :
            base(ModelElement, FileVersion, a)
        {
        }

        /// <summary>
        /// Maps a balance post to the balance set value and an income post to the income set value.
        /// Any other account type leaves the default set value, and the type is queried again for
        /// the second branch.
        /// </summary>
        private static ReTypes.TPostAccountTypeSet GetPostAccountTypes(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string PostId)
        {
            ReTypes.TPostAccountTypeSet result = default(ReTypes.TPostAccountTypeSet);
            if (AccountUnit.TAccountManager.GetPostAccountType(AccountUnit.TAccountManager.hp.bov, AppStorageUnit, PostId) == ReTypes.TPostAccountType.pacBalance)
            {
                result = ReTypes.TPostAccountTypeSet.pacBalance;
            }
            else if (AccountUnit.TAccountManager.GetPostAccountType(AccountUnit.TAccountManager.hp.bov, AppStorageUnit, PostId) == ReTypes.TPostAccountType.pacIncome)
            {
                result = ReTypes.TPostAccountTypeSet.pacIncome;
            }

            return result;
        }

        #endregion
    }
}
