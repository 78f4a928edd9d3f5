/*
 * Builds and queries the model behind the company fundamental-data page. PageFactory fills this
 * model with top-panel entries, plain edit, date, number and flag fields, an owners grid, a
 * shareholders grid, share sum cells and a checkbox list. The static GetFundamentalModel overloads
 * find that model in storage under a year prefix, GroupString and HardCodedFormId, and this is how
 * SetOwner_Person reaches the owners grid of "/root/years[1]/". GetSalesInterval and
 * GetEmployeeInterval turn a combo index into a fixed label, and AuditErrorsControles raises or
 * clears two warnings tied to this form from values read through TCompData.
 */
namespace MvFundamentalDataUnit {
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.Strings;
  using Borland.Vcl;
  using Borland.Vcl.Design.DesignIntf;
  using Borland.Vcl.Samples.Spin;
  using Borland.Vcl.Units;
  using MvModelUnit;
  using System;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using TopPanelFrameUnit;
  
  
  /// <summary>
  /// The main view so to speak of the fundamental data
  /// 
  /// Ok, bad name... more descriptive may be:
  /// "Revisions PM-underlag"
  /// </summary>
  [TUnitName("MvFundamentalDataUnit")]
  public partial class TMvFundamentalDataModel : AuditFormMdUnit.TAuditFormMd {
    
    /// <summary>
    /// Finds the grid at GridListAddress, or creates it with a "labeltext" string column and a
    /// "chkbox" boolean column and adds it to aModel. It then always appends one row and writes
    /// LabelText into it, so repeated calls with the same address grow one grid instead of creating
    /// new ones. The string column's default value is the LabelText of the call that created the
    /// grid.
    /// </summary>
    internal void EstablishListFactory(MvModelUnit.TMd aModel, string GridListAddress, string LabelText) {
      MvModelUnit.TGridMd GridMd = null;
      MvModelUnit.IAddress IAddr = new MvModelUnit.TAddress();
      IAddr.SetPath(GridListAddress);
      
      GridMd = aModel.GetModelWithAddress(IAddr) as MvModelUnit.TGridMd;
      if (GridMd == null) {
        GridMd = new MvModelUnit.TGridMd(GridListAddress);
        GridMd.AddModel(new MvModelUnit.TColMd("labeltext", new MvModelUnit.TStrMd("", LabelText)));
        GridMd.AddModel(new MvModelUnit.TColMd("chkbox", new MvModelUnit.TBoolMd("", false, true)));
        aModel.AddModel(GridMd);
      }
      // The row count after AddRow serves as the index of the row just appended, for example
      // "labeltext[3]" on the third call.
      GridMd.AddRow();
      IAddr.SetPath(("labeltext[" + Borland.Vcl.Units.SysUtils.IntToStr(GridMd.RowCount()) + "]"));
      MvModelUnit.TMd tmp_md = GridMd.GetModelWithAddress(IAddr);
      ((MvModelUnit.TStrMd)(tmp_md)).Value = LabelText;
    }
    
    public TMvFundamentalDataModel GetFundamentalModel() {
      return this;
    }
    
    /// <summary>
    /// Everything is added directly to this model, since TheBaseModel is this, and each call adds
    /// the full set again with no check for existing children.
    /// </summary>
    public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption) {
      MvModelUnit.TMd TheBaseModel = this;
      
      #region Create the top panel
      // The top panel gets the caption and guide text, then approver, client and audit sign
      // entries with empty names and a zero TDateTime.
      TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, FormCaption, CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber));
      TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", ((Borland.Delphi.TDateTime)(0)));
      TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", ((Borland.Delphi.TDateTime)(0)), false);
      TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", ((Borland.Delphi.TDateTime)(0)), false);
      #endregion Create the top panel
      
      // Next, create the initial grid model (same for each and every copy of this page)
      
      #region Create main data view
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("clientnumber-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("firmname-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("corporate-idno-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("company-type-combo", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("contact-person-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("address-street-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("address-street-2-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("address-zipcode-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("address-town-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("address-country-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("email-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("web-addr-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("telephone-prefix-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("telephone-ac-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("telephone-number-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("telephone-ext-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("cellphone-prefix-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("cellphone-ac-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("cellphone-number-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("cellphone-ext-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("fax-prefix-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("fax-ac-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("fax-number-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("fax-ext-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("authorized-signatory-1-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("authorized-signatory-2-edit", ""));
      
      // This date model is built from its name alone, while the import date models below are given
      // a zero TDateTime explicitly.
      TheBaseModel.AddModel(new MvModelUnit.TDateMd("date-of-registration-dateedit"));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("parent-domicile-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("parent-company-idno-edit", ""));
      
      // The two value fields start at 0.0 and the four share and vote counts below at 0.
      TheBaseModel.AddModel(new MvModelUnit.TFloatMd("nominal-value-edit", 0.00000000000000E+0000));
      
      TheBaseModel.AddModel(new MvModelUnit.TFloatMd("share-participation-value", 0.00000000000000E+0000));
      
      TheBaseModel.AddModel(new MvModelUnit.TIntMd("no-of-a-shares-intedit", 0));
      
      TheBaseModel.AddModel(new MvModelUnit.TIntMd("no-of-a-votes-intedit", 0));
      
      TheBaseModel.AddModel(new MvModelUnit.TIntMd("no-of-b-shares-intedit", 0));
      
      TheBaseModel.AddModel(new MvModelUnit.TIntMd("no-of-b-votes-intedit", 0));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("sales-interval-combo", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("employee-interval-combo", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("business-code-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TDateMd("date-of-file-import-dateedit", ((Borland.Delphi.TDateTime)(0))));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("application-name-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("file-name-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("importform-of-acc-data", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("file-checksum", ""));
      
      // Boolean model built with false and true, the same arguments as the chkbox column template
      // in EstablishListFactory.
      TheBaseModel.AddModel(new MvModelUnit.TBoolMd("closing-acc_rowmanager-file-import-executedbybk", false,
                  true));
      
      TheBaseModel.AddModel(new MvModelUnit.TDateMd("closing-acc-rowmanager-date-of-file-import-dateedit", ((Borland.Delphi.TDateTime)(0))));
      
      TheBaseModel.AddModel(new MvModelUnit.TDateMd("closing-acc-accmanager-date-of-file-import-dateedit", ((Borland.Delphi.TDateTime)(0))));
      
      TheBaseModel.AddModel(new MvModelUnit.TDateMd("closing-acc-fundamentaldata-date-of-file-import-dateedit", ((Borland.Delphi.TDateTime)(0))));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("closing-acc-file-name-edit", ""));
      #endregion Create main data view
      
      #region Grids and summation cells
      // The shareholders grid has seven columns: three strings for names and id number, then
      // integer A and B share amounts and votes, all defaulting to empty or 0.
      MvModelUnit.TGridMd StockAndShareholdersGridModel = new MvModelUnit.TGridMd("stock-and-shareholders");
      StockAndShareholdersGridModel.AddModel(new MvModelUnit.TColMd("firstname", new MvModelUnit.TStrMd("", "")));
      
      StockAndShareholdersGridModel.AddModel(new MvModelUnit.TColMd("last_companyname", new MvModelUnit.TStrMd("", "")));
      
      StockAndShareholdersGridModel.AddModel(new MvModelUnit.TColMd("ssn", new MvModelUnit.TStrMd("", "")));
      
      StockAndShareholdersGridModel.AddModel(new MvModelUnit.TColMd("a-share-amount", new MvModelUnit.TIntMd("", 0)));
      
      StockAndShareholdersGridModel.AddModel(new MvModelUnit.TColMd("a-share-votes", new MvModelUnit.TIntMd("", 0)));
      
      StockAndShareholdersGridModel.AddModel(new MvModelUnit.TColMd("b-share-amount", new MvModelUnit.TIntMd("", 0)));
      
      StockAndShareholdersGridModel.AddModel(new MvModelUnit.TColMd("b-share-votes", new MvModelUnit.TIntMd("", 0)));
      
      // Each grid starts with one empty row before it is attached; the owners grid below does the
      // same.
      StockAndShareholdersGridModel.AddRow();
      
      TheBaseModel.AddModel(StockAndShareholdersGridModel);
      
      MvModelUnit.TGridMd OwnersGridModel = new MvModelUnit.TGridMd("owners");
      
      OwnersGridModel.AddModel(new MvModelUnit.TColMd("name", new MvModelUnit.TStrMd("", "")));
      
      OwnersGridModel.AddModel(new MvModelUnit.TColMd("ssn", new MvModelUnit.TStrMd("", "")));
      
      OwnersGridModel.AddModel(new MvModelUnit.TColMd("function", new MvModelUnit.TStrMd("", "")));
      
      OwnersGridModel.AddRow();
      
      TheBaseModel.AddModel(OwnersGridModel);
      
      // The share sums are separate integer models starting at 0 and are not linked to the grid
      // here.
      TheBaseModel.AddModel(new MvModelUnit.TIntMd("a-share-amount-sum", 0));
      
      TheBaseModel.AddModel(new MvModelUnit.TIntMd("a-share-votes-sum", 0));
      
      TheBaseModel.AddModel(new MvModelUnit.TIntMd("b-share-amount-sum", 0));
      
      TheBaseModel.AddModel(new MvModelUnit.TIntMd("b-share-votes-sum", 0));
      #endregion Grids and summation cells
      
      #region Add the labels to the sign rights panel
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("bookkeeping-agency-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("consult-edit", ""));
      
      TheBaseModel.AddModel(new MvModelUnit.TStrMd("Telephone-edit", ""));
      #endregion Add the labels to the sign rights panel
      
      #region Establish the lists...
      // All five calls use the same address, so the first creates "establishlist-endless" and each
      // call adds one row, giving five rows labelled in call order.
      this.EstablishListFactory(TheBaseModel, "establishlist-endless", "Redovisning");
      
      this.EstablishListFactory(TheBaseModel, "establishlist-endless", "Bokslut");
      
      this.EstablishListFactory(TheBaseModel, "establishlist-endless", "Årsredovisning");
      
      this.EstablishListFactory(TheBaseModel, "establishlist-endless", "Deklaration");
      
      this.EstablishListFactory(TheBaseModel, "establishlist-endless", "Bolagsverket");
      #endregion Establish the lists...
    }
    
    [Borland.Delphi.TMethod(4)]
    public static TMvFundamentalDataModel GetFundamentalModel(TMvFundamentalDataModel.ga Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear) {
      // The address is lowercased as a whole; for example aYear "/root/years[1]/" gives
      // "/root/years[1]/" + GroupString + "/" + HardCodedFormId. A missing model yields null, and
      // a model of another type makes the cast throw.
      return ((TMvFundamentalDataModel)(MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(aYear + Self.GroupString() + "/" + Self.HardCodedFormId()))));
    }
    
    [Borland.Delphi.TMethod(4)]
    public static TMvFundamentalDataModel GetFundamentalModel(TMvFundamentalDataModel.ga Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd) {
      // Takes the storage unit and year string from the navigation item and then uses the
      // address-based overload.
      return TMvFundamentalDataModel.GetFundamentalModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr());
    }
    
    [Borland.Delphi.TMethod(4)]
    public static System.Boolean GetSalesInterval(TMvFundamentalDataModel.ga Self, System.Int32 Index, ref string Text) {
      // Index 0 gives an empty label with true, 1 through 8 give the fixed sales bands, and any
      // other index gives an empty label with false; for example 3 gives "2 - 4 MSEK" and 9 gives
      // "" with false.
      System.Boolean Result = default;
      Result = true;
      int tmp_node = Index;
      switch (tmp_node) {
        case 0:
          Text = "";
          break;
        case 1:
          Text = "< 1 MSEK";
          break;
        case 2:
          Text = "1 - 2 MSEK";
          break;
        case 3:
          Text = "2 - 4 MSEK";
          break;
        case 4:
          Text = "5 - 9 MSEK";
          break;
        case 5:
          Text = "10 - 49 MSEK";
          break;
        case 6:
          Text = "50 - 99 MSEK";
          break;
        case 7:
          Text = "100 - 499 MSEK";
          break;
        case 8:
          Text = "> 499 MSEK";
          break;
        default: {
          Result = false;
          Text = "";
          break;
        }
      }
      return Result;
    }
    
    [Borland.Delphi.TMethod(4)]
    public static System.Boolean GetEmployeeInterval(TMvFundamentalDataModel.ga Self, System.Int32 Index, ref string Text) {
      // Same scheme as GetSalesInterval with employee-count bands: 0 is empty, 1 gives "0 - 4", 8
      // gives "> 499", and anything outside 0 to 8 returns false with an empty label.
      System.Boolean Result = default;
      Result = true;
      int tmp_node = Index;
      switch (tmp_node) {
        case 0:
          Text = "";
          break;
        case 1:
          Text = "0 - 4";
          break;
        case 2:
          Text = "5 - 9";
          break;
        case 3:
          Text = "10 - 19";
          break;
        case 4:
          Text = "20 - 49";
          break;
        case 5:
          Text = "50 - 99";
          break;
        case 6:
          Text = "100 - 199";
          break;
        case 7:
          Text = "200 - 499";
          break;
        case 8:
          Text = "> 499";
          break;
        default: {
          Result = false;
          Text = "";
          break;
        }
      }
      return Result;
    }
    
    public static bool SetOwner_Person(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aFirstName, string aSurName, string aSSN, string aFunction) {
      // Always works on the first year's model through ga.bng; if that model has no "owners" grid,
      // nothing is added.
      MvModelUnit.TGridMd OwnersGridModel = ((MvModelUnit.TGridMd)(TMvFundamentalDataModel.GetFundamentalModel(TMvFundamentalDataModel.ga.bng, AppStorageUnit, "/root/years[1]/").GetModelWithAddress("owners")));
      if (OwnersGridModel != null) {
        OwnersGridModel.AddRow();
        // The row count after AddRow points each of the three cells at the appended row, and the
        // name cell joins first name and surname with one space, so "A" and "B" become "A B".
        MvUtilsUnit.TMvUtil.SetGridCell(OwnersGridModel, "name", OwnersGridModel.RowCount(), (aFirstName + " " + aSurName));
        MvUtilsUnit.TMvUtil.SetGridCell(OwnersGridModel, "ssn", OwnersGridModel.RowCount(), aSSN);
        MvUtilsUnit.TMvUtil.SetGridCell(OwnersGridModel, "function", OwnersGridModel.RowCount(), aFunction);
      }
      // Returns false whether or not a row was added.
      return false;
    }
    
    public static void AuditErrorsControles(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
      // Check for Financial Year
      ErrorRegistrationUnit.TRegisterError.GetInstance().UpdateErrorStatus(AppStorageUnit, "{BCC8605C-77D5-426B-AF69-934EFE931C28}", TMvFundamentalDataModel.ga.bng.HardCodedFormId(), !(!string.IsNullOrEmpty(CompDataUnit.TCompData.GetStartFinancialYear(AppStorageUnit, 1)) && !string.IsNullOrEmpty(CompDataUnit.TCompData.GetEndFinancialYear(AppStorageUnit, 1))), 
                  ErrorRegistrationUnit.TValidationControlType.vcWarning, "Räkenskapsår saknas.", "För att en revision skall kunna genomföras måste ett räkenskapsår anges", new NavigationViewTypesUnit.TExecuteMvForm(TMvFundamentalDataModel.ga.bng.HardCodedFormId()));
      // Check for Organisation Number
      ErrorRegistrationUnit.TRegisterError.GetInstance().UpdateErrorStatus(AppStorageUnit, "{4F72A12C-0592-46F1-A510-B18395D58D7B}", TMvFundamentalDataModel.ga.bng.HardCodedFormId(), string.IsNullOrEmpty(CompDataUnit.TCompData.GetCompanyIdNo(AppStorageUnit)), ErrorRegistrationUnit.TValidationControlType.vcWarning, 
                  "Organisationsnummer saknas.", "", new NavigationViewTypesUnit.TExecuteMvForm(TMvFundamentalDataModel.ga.bng.HardCodedFormId()));
    }
    
    /// <summary>
    /// Passes the navigation item through to the base constructor, which is not part of
    /// TAuditFormMd as shown.
    /// </summary>
    public TMvFundamentalDataModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) {
    }
    
    /// <summary>
    /// Restores the page model from an XML node by passing every argument to the TAuditFormMd XML
    /// constructor.
    /// </summary>
    [Borland.Delphi.TIdentifier("CreateXml")]
    public TMvFundamentalDataModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Options = default) : base(ModelElement, FileVersion, Options) {
    }
  }
}
