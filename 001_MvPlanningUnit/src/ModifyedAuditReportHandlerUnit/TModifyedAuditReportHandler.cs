/*
 * Builds and edits a model tree holding a modified audit report: a list of text items, each with
 * an original and an edited text, plus three sets of yes/no conclusion flags. The item list is
 * seeded once from an XML template stored inside a zip archive, whose file name is kept in the
 * storage unit's metadata. Every public method starts from GetBaseModel, which finds the follow-up
 * checklist model under "/root/years[1]/" and makes sure a "modauditreport" child exists. Item
 * data lives in that child's "modauditreport-list" model, keyed by each item's address id.
 * Establish or LoadTextFileTemplate must run before the flag and item accessors, because only that
 * load creates the flag and field models they cast and read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace ModifyedAuditReportHandlerUnit
{
    using BaseAppStorageUnit;
    using CYVEVIAZipFileUnit;
    using MvFollowUpCheckListUnit;
    using MvModelUnit;
    using System.Runtime.InteropServices;
    using AuditStorageUnit;
    
    /// <summary>
    /// Static-only class: all state lives in the model tree reached through the storage unit passed
    /// to each method, so calls made with the same unit see and change the same data.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("ModifyedAuditReportHandlerUnit")]
    public class TModifyedAuditReportHandler
    {
        /// <summary>
        /// This name is used twice: as the entry unzipped from the archive in
        /// GetDataStreamFromFile, and as the file Enable looks for beside the executable.
        /// </summary>
        internal const string TemplateFileName = "data-modauditreport.xml";
        /// <summary>
        /// Keys of single-value models stored directly under the "modauditreport" model;
        /// LoadTextFileTemplate creates them and the matching getters and setters read and write
        /// them by direct cast.
        /// </summary>
        public const string cCreatedDate = "created-date";
        public const string cUseModifyedAuditReport = "use-modifyed-auditreport";
        /// <summary>
        /// The three unnumbered conclusion flags form the first set, and it is the only set
        /// IsAnyConclusionChoosenOnRRB checks; the numbered 2 and 3 sets below are independent.
        /// </summary>
        public const string cConclusionWithReservation = "conclusion-with-reservation";
        public const string cOffensiveConclusion = "offensive-conclusion";
        public const string cLackOfConclusion = "lack-of-conclusion";
        public const string cConclusionWithReservation2 = "conclusion-with-reservation2";
        public const string cOffensiveConclusion2 = "offensive-conclusion2";
        public const string cLackOfConclusion2 = "lack-of-conclusion2";
        public const string cConclusionWithReservation3 = "conclusion-with-reservation3";
        public const string cOffensiveConclusion3 = "offensive-conclusion3";
        public const string cLackOfConclusion3 = "lack-of-conclusion3";
        /// <summary>
        /// Key of the container model that GetBaseModel creates under the follow-up checklist
        /// model; DeleteModel removes this whole subtree, flags and items together.
        /// </summary>
        public const string cModAuditReport = "modauditreport";
        /// <summary>
        /// Key of the item list under the container, and also the element name LoadTextFileTemplate
        /// looks for among the children of the XML document element.
        /// </summary>
        public const string cModAuditReportList = "modauditreport-list";
        /// <summary>
        /// Element names read from the template XML: each group element carries a category child,
        /// and each item element inside a group carries the address, caption, original text and
        /// highlight children.
        /// </summary>
        public const string cModitemGroup = "moditem-group";
        public const string cModitemItem = "moditem-item";
        /// <summary>
        /// Per-item field keys: category, caption, text-org, text-edit and aria hold strings,
        /// selected and high-light hold booleans; aria holds a comma-separated list that is parsed
        /// with TStringList.CommaText.
        /// </summary>
        public const string cCategory = "category";
        public const string cCaption = "caption";
        /// <summary>
        /// The text of this child element becomes the item model's Id, which every address-based
        /// lookup below compares with its Adress argument.
        /// </summary>
        public const string cAdress = "adress";
        public const string cTextOrg = "text-org";
        public const string cTextEdit = "text-edit";
        public const string cSelected = "selected";
        /// <summary>
        /// In the template, an item counts as highlighted only when this child's text is exactly
        /// "t"; any other text, or no child at all, gives false.
        /// </summary>
        public const string cHighLight = "high-light";
        public const string cAria = "aria";
        public const string cUser_input_TextBlock = "user-input";
        /// <summary>
        /// Returns a memory stream filled with the template entry unzipped from the archive at
        /// FileName. If FileName does not exist as given, for example a bare name as stored by
        /// SetWWWSystemFileName, the program path is put in front of it. Any exception from UnZip
        /// is caught and discarded, so the stream is still returned with whatever it holds;
        /// exceptions from Open are not caught here. LoadTextFileTemplate frees the stream it gets
        /// back.
        /// </summary>
        public static TStream GetDataStreamFromFile(String FileName)
        {
            // The stream is created before the file is checked or opened, so a stream object is
            // still returned when unzipping throws.
            TStream result = new TMemoryStream();
            if (!SysUtils.FileExists(FileName))
            {
                // A name that is not found, relative to the current directory, is looked up under
                // the program path instead: "x.zip" becomes ProgramPath + "x.zip".
                FileName = CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + FileName;
            }
            IZipFile ZipFile = TZipFileFactory.GetZipFile();
            ZipFile.Password = "";
            ZipFile.Open(FileName, false);
            try
            {
                // Only the entry with the template's name is extracted; any other entries in the
                // archive are ignored.
                ZipFile.UnZip(result, TModifyedAuditReportHandler.TemplateFileName);
            }
            catch(Exception)
            {
            }
            // UnZip leaves the stream positioned after the data it wrote, and the XML loader reads
            // from the current position, so the stream has to be rewound first.
            result.Position = 0;
            return result;
        }
        /// <summary>
        /// Returns the item-list key, the same id under which GetListBaseModel finds the list.
        /// </summary>
        public static String HardCodedFormId()
        {
            return TModifyedAuditReportHandler.cModAuditReportList;
        }
        /// <summary>
        /// True when the template file exists in the executable's folder. This check is separate
        /// from the archive named in metadata, which LoadTextFileTemplate reads, and does not
        /// depend on it.
        /// </summary>
        public static Boolean Enable()
        {
            Boolean result = false;
            if (SysUtils.FileExists(SysUtils.ExtractFilePath(Forms.Application.ExeName) + TModifyedAuditReportHandler.TemplateFileName))
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Loads the template only when no item list exists yet, so calling it again neither
        /// reloads the items nor overwrites the user's edits. Because GetListBaseModel goes through
        /// GetBaseModel, the empty "modauditreport" container is created even when the load that
        /// follows adds nothing.
        /// </summary>
        public static void Establish(TBaseAppStorageUnit AppStorageUnit)
        {
            if (TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit) == null)
            {
                TModifyedAuditReportHandler.LoadTextFileTemplate(AppStorageUnit);
            }
        }
        /// <summary>
        /// Removes the whole "modauditreport" subtree, flags and items, from the follow-up
        /// checklist model, found the same way as in GetBaseModel. Returns true only when the
        /// subtree existed; after a delete, Establish loads the template afresh.
        /// </summary>
        public static Boolean DeleteModel(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd linksModel;
            Boolean Result = false;
            TAuditStorageUnit AuditStorageUnit;
            AuditStorageUnit = (TAuditStorageUnit) AppStorageUnit;
            // The lookup is repeated here instead of calling GetBaseModel, which would create a
            // missing container only for it to be deleted.
            linksModel = TMvFollowUpCheckListModel.GetFollowUpCheckListModel(TMvFollowUpCheckListModel.lk.bsm, AuditStorageUnit, "/root/years[1]/", TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId());
            if ((linksModel != null) && (linksModel.FindModel(TModifyedAuditReportHandler.cModAuditReport, false) != null))
            {
                linksModel.DeleteModelIfExists(TModifyedAuditReportHandler.cModAuditReport, true);
                Result = true;
            }
            return Result;
        }
        /// <summary>
        /// Seeds the model tree from the XML template: gets or creates the container, reads the
        /// archive name from metadata, unzips the template, parses it with whitespace kept, creates
        /// all flags and the item list, then adds one item model per moditem-item element. Returns
        /// true only when at least one item was added. With no archive name, or when the parsed
        /// document has no document element, nothing is created and the result is false.
        /// </summary>
        public static Boolean LoadTextFileTemplate(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd modAuditReport;
            TModitem moditem;
            TStream DataStream;
            int textLinksCounter;
            String pathForFile;
            TMd listModAuditReport;
            Boolean Result = false;
            IXMLNode node;
            IXMLNode childNode;
            IXMLDocument XMLDocument;
            TMd mdListModAuditReport;
            String category;
            String adress;
            String caption;
            String textOrg;
            String textEdit;
            Boolean bSelected;
            Boolean bHighLighted;
            String sAria;
            String selectedText;
            // This call creates the "modauditreport" container if it is missing; every AddModel
            // below works on it.
            listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            // The archive name comes from metadata through GetWWWSystemFileName; an empty name
            // skips the whole load and leaves Result false.
            pathForFile = TModifyedAuditReportHandler.GetWWWSystemFileName(AppStorageUnit);
            if (!string.IsNullOrEmpty(pathForFile))
            {
                DataStream = TModifyedAuditReportHandler.GetDataStreamFromFile(pathForFile);
                if (DataStream != null)
                {
                    // The finally block frees the stream whether parsing succeeds or throws; any
                    // exception still reaches the caller.
                    try
                    {
                        XMLDocument = new TXMLDocument(null);
                        XMLDocument.SetOptions(new TXMLDocOptions());
                        XMLDocument.SetActive(true);
                        // Whitespace preservation is set both on the wrapper's parse options and
                        // on the underlying DOM document before loading, so whitespace inside the
                        // text elements is kept during parsing.
                        XMLDocument.SetParseOptions(XMLDocument.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
                        ((IDOMParseOptions) (XMLDocument.GetDOMDocument())).preserveWhiteSpace = true;
                        // xetUnknown leaves the choice of encoding to the parser instead of
                        // forcing one.
                        XMLDocument.LoadFromStream(DataStream, TXMLEncodingType.xetUnknown);
                        // The flags are created only inside this branch, so they exist only after
                        // a parse that yields a document element.
                        if (XMLDocument.GetDocumentElement() != null)
                        {
                            // The "use modified report" flag starts false.
                            listModAuditReport.AddModel(new TBoolMd(TModifyedAuditReportHandler.cUseModifyedAuditReport, false, true), true);
                            // The created date starts empty, and this class has no setter for it,
                            // so GetCreationDate returns "" unless other code writes this field.
                            listModAuditReport.AddModel(new TStrMd(TModifyedAuditReportHandler.cCreatedDate, ""), true);
                            // All three sets of conclusion flags are created here; the numbered 2
                            // and 3 variants are looked up with the same direct cast by their
                            // getters and setters.
                            listModAuditReport.AddModel(new TBoolMd(TModifyedAuditReportHandler.cConclusionWithReservation, false, true), true);
                            listModAuditReport.AddModel(new TBoolMd(TModifyedAuditReportHandler.cOffensiveConclusion, false, true), true);
                            listModAuditReport.AddModel(new TBoolMd(TModifyedAuditReportHandler.cLackOfConclusion, false, true), true);
                            listModAuditReport.AddModel(new TBoolMd(TModifyedAuditReportHandler.cConclusionWithReservation2, false, true), true);
                            listModAuditReport.AddModel(new TBoolMd(TModifyedAuditReportHandler.cOffensiveConclusion2, false, true), true);
                            listModAuditReport.AddModel(new TBoolMd(TModifyedAuditReportHandler.cLackOfConclusion2, false, true), true);
                            listModAuditReport.AddModel(new TBoolMd(TModifyedAuditReportHandler.cConclusionWithReservation3, false, true), true);
                            listModAuditReport.AddModel(new TBoolMd(TModifyedAuditReportHandler.cOffensiveConclusion3, false, true), true);
                            listModAuditReport.AddModel(new TBoolMd(TModifyedAuditReportHandler.cLackOfConclusion3, false, true), true);
                            // Item models are added under this list in document order, so index i
                            // in the loops further down follows the order of items in the
                            // template.
                            mdListModAuditReport = listModAuditReport.AddModel(new TMd(TModifyedAuditReportHandler.cModAuditReportList), true);
                            // The template must have a modauditreport-list element directly under
                            // its document element; the children of that element are walked as
                            // groups.
                            node = XMLDocument.GetDocumentElement().GetChildNodes().FindNode(TModifyedAuditReportHandler.cModAuditReportList, "");
                            node = node.GetChildNodes().First();
                            // Only elements named moditem-group are processed; other siblings,
                            // including whitespace text nodes kept by preserveWhiteSpace, just
                            // move the walk on to NextSibling.
                            if (node != null)
                                do
                                {
                                    if (node.GetLocalName() == TModifyedAuditReportHandler.cModitemGroup)
                                    {
                                        // The group's category text is copied into every item of
                                        // the group: a group with category "2 Notes" and three
                                        // items gives all three items the category "2 Notes".
                                        category = TModifyedAuditReportHandler.GetStringFromXMLChild(node, TModifyedAuditReportHandler.cCategory);
                                        childNode = node.GetChildNodes().First();
                                        if (childNode != null)
                                            do
                                            {
                                                if (childNode.GetLocalName() == TModifyedAuditReportHandler.cModitemItem)
                                                {
                                                    // The item's address text becomes the model Id; the
                                                    // address-based methods below compare against this
                                                    // Id and stop at the first model that matches.
                                                    modAuditReport = mdListModAuditReport.AddModel(new TMd(TModifyedAuditReportHandler.GetStringFromXMLChild(childNode, TModifyedAuditReportHandler.cAdress)), true);
                                                    modAuditReport.AddModel(new TStrMd(TModifyedAuditReportHandler.cCategory, category), true);
                                                    modAuditReport.AddModel(new TStrMd(TModifyedAuditReportHandler.cCaption, TModifyedAuditReportHandler.GetStringFromXMLChild(childNode, TModifyedAuditReportHandler.cCaption)), true);
                                                    modAuditReport.AddModel(new TStrMd(TModifyedAuditReportHandler.cTextOrg, TModifyedAuditReportHandler.GetStringFromXMLChild(childNode, TModifyedAuditReportHandler.cTextOrg)), true);
                                                    // text-edit is filled from the text-org child, not
                                                    // from a text-edit child, so every item starts with
                                                    // its edited text equal to its original text.
                                                    modAuditReport.AddModel(new TStrMd(TModifyedAuditReportHandler.cTextEdit, TModifyedAuditReportHandler.GetStringFromXMLChild(childNode, TModifyedAuditReportHandler.cTextOrg)), true);
                                                    // Items start unselected and with an empty aria
                                                    // list; of the per-item flags, only high-light comes
                                                    // from the template.
                                                    modAuditReport.AddModel(new TBoolMd(TModifyedAuditReportHandler.cSelected, false, true), true);
                                                    modAuditReport.AddModel(new TBoolMd(TModifyedAuditReportHandler.cHighLight, TModifyedAuditReportHandler.GetStringFromXMLChild(childNode, TModifyedAuditReportHandler.cHighLight) == "t", true), true);
                                                    modAuditReport.AddModel(new TStrMd(TModifyedAuditReportHandler.cAria, ""), true);
                                                    // Result becomes true with the first item added and
                                                    // stays true for the rest of the walk.
                                                    Result = true;
                                                }
                                                childNode = childNode.NextSibling();
                                            }
                                            while (childNode != null);
                                    }
                                    // Every sibling moves the walk forward, group or not, and the
                                    // loop ends when NextSibling returns nothing.
                                    node = node.NextSibling();
                                }
                                while (node != null);
                        }
                    }
                    finally
                    {
                        DataStream.Free();
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Returns the stored created-date string, or "" when the checklist model is not found.
        /// </summary>
        public static String GetCreationDate(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd listModAuditReport;
            String result = "";
            listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                result = ((TStrMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cCreatedDate, false))).Value;
            }
            return result;
        }
        /// <summary>
        /// Central lookup used by most methods. It finds the follow-up checklist model for the
        /// first years entry under the checklist form id, then returns that model's
        /// "modauditreport" child, creating an empty one when it is absent. Reading through this
        /// class can therefore add the container to storage as a side effect. Returns null only
        /// when the checklist model itself is not found.
        /// </summary>
        public static TMd GetBaseModel(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd retVal;
            TMd result = null;
            // The storage unit must be a TAuditStorageUnit; a C# cast of any other type throws
            // InvalidCastException.
            TAuditStorageUnit AuditStorageUnit = (TAuditStorageUnit) AppStorageUnit;
            retVal = TMvFollowUpCheckListModel.GetFollowUpCheckListModel(TMvFollowUpCheckListModel.lk.bsm, AuditStorageUnit, "/root/years[1]/", TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId());
            if (retVal != null)
            {
                result = retVal.FindModel(TModifyedAuditReportHandler.cModAuditReport, false);
                if (result == null)
                {
                    result = retVal.AddModel(new TMd(TModifyedAuditReportHandler.cModAuditReport), true);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the item list model, or null when the container or the list is missing. Unlike
        /// GetBaseModel it never creates the list, which is how Establish can tell whether a load
        /// is still needed.
        /// </summary>
        public static TMd GetListBaseModel(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd rootModel;
            TMd result = null;
            rootModel = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (rootModel != null)
            {
                result = rootModel.FindModel(TModifyedAuditReportHandler.cModAuditReportList, false);
            }
            return result;
        }
        /// <summary>
        /// Copies every item into a new TModitem, in list order, and returns them in a TObjectList.
        /// Returns null rather than an empty list when the list is missing or has no items, so
        /// callers must check for null.
        /// </summary>
        public static TObjectList GetAsObjectList(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd modAuditReport;
            TMd listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            int Temp;
            int i;
            TObjectList Result = null;
            String category;
            TModitem moditem;
            String caption;
            String adress;
            String textOrg;
            String textEdit;
            Boolean bSelected;
            Boolean bHighLighted;
            String sAria;
            if ((listModAuditReport != null) && (listModAuditReport.ModelCount() > 0))
            {
                Result = new TObjectList();
                // Temp is the last index, and the do-while runs i from 0 to Temp: 3 items give
                // Temp = 2 and passes 0, 1, 2, and the loop ends when i reaches 3.
                Temp = listModAuditReport.ModelCount() - 1;
                i = 0;
                if (i <= Temp)
                    do
                    {
                        modAuditReport = listModAuditReport.GetModel(i);
                        // The address is taken from the model Id, not from a child field.
                        adress = modAuditReport.Id;
                        // Each field is read by direct cast. All eight children are created by
                        // LoadTextFileTemplate, so an item model built any other way needs the
                        // same children.
                        category = ((TStrMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cCategory, false))).Value;
                        caption = ((TStrMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cCaption, false))).Value;
                        textOrg = ((TStrMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cTextOrg, false))).Value;
                        textEdit = ((TStrMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cTextEdit, false))).Value;
                        bSelected = ((TBoolMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cSelected, false))).Value;
                        bHighLighted = ((TBoolMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cHighLight, false))).Value;
                        sAria = ((TStrMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cAria, false))).Value;
                        moditem = new TModitem(category, caption, adress, textOrg, textEdit, bSelected, bHighLighted, sAria);
                        Result.Add(moditem);
                        i = i + 1;
                    }
                    while (i != Temp + 1);
            }
            return Result;
        }
        /// <summary>
        /// Returns selected items filtered by highlight. With asHighLight true, only items that are
        /// both selected and highlighted; with false, only selected items that are not highlighted.
        /// Unselected items are never returned. Like GetAsObjectList it returns null for a missing
        /// or empty list, but it can return an empty list when no item passes the filter.
        /// </summary>
        public static TObjectList GetSelectedAsObjectListByType(TBaseAppStorageUnit AppStorageUnit, Boolean asHighLight)
        {
            Boolean bHighlight, Selected;
            TMd modAuditReport;
            TMd listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            int Temp;
            int i;
            TObjectList Result = null;
            String category;
            TModitem moditem;
            String caption;
            String adress;
            String textOrg;
            String textEdit;
            String sAria;
            if ((listModAuditReport != null) && (listModAuditReport.ModelCount() > 0))
            {
                // From here on, an empty result is a list with zero entries, not null.
                Result = new TObjectList();
                Temp = listModAuditReport.ModelCount() - 1;
                i = 0;
                if (i <= Temp)
                    do
                    {
                        modAuditReport = listModAuditReport.GetModel(i);
                        adress = modAuditReport.Id;
                        category = ((TStrMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cCategory, false))).Value;
                        caption = ((TStrMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cCaption, false))).Value;
                        textOrg = ((TStrMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cTextOrg, false))).Value;
                        textEdit = ((TStrMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cTextEdit, false))).Value;
                        Selected = ((TBoolMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cSelected, false))).Value;
                        bHighlight = ((TBoolMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cHighLight, false))).Value;
                        sAria = ((TStrMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cAria, false))).Value;
                        // Example: a selected item with high-light true passes here only when
                        // asHighLight is true; a selected item with high-light false passes the
                        // else branch only when asHighLight is false.
                        if (((Selected) && (asHighLight)) && (bHighlight != false))
                        {
                            moditem = new TModitem(category, caption, adress, textOrg, textEdit, Selected, bHighlight, sAria);
                            Result.Add(moditem);
                        }
                        else
                        {
                            if (((Selected != false) && (!asHighLight)) && (!bHighlight))
                            {
                                moditem = new TModitem(category, caption, adress, textOrg, textEdit, Selected, bHighlight, sAria);
                                Result.Add(moditem);
                            }
                        }
                        i = i + 1;
                    }
                    while (i != Temp + 1);
            }
            return Result;
        }
        /// <summary>
        /// Reads the archive file name from the storage unit's metadata. Returns "" when the unit
        /// is null, since casting null succeeds; a unit of another type throws at the cast.
        /// </summary>
        public static String GetWWWSystemFileName(TBaseAppStorageUnit AppStorageUnit)
        {
            TAuditStorageUnit auditStorageUnit = (TAuditStorageUnit) AppStorageUnit;
            String result = "";
            if (auditStorageUnit != null)
            {
                result = auditStorageUnit.GetMetadataValue(TReMetaData.mdWWSystemFile);
            }
            return result;
        }
        /// <summary>
        /// Stores only the file-name part of Value, so a full path ending in "x.zip" is saved as
        /// "x.zip". GetDataStreamFromFile later resolves it against the current directory first and
        /// the program path second.
        /// </summary>
        public static void SetWWWSystemFileName(TBaseAppStorageUnit AppStorageUnit, [In] String Value)
        {
            TAuditStorageUnit auditStorageUnit = (TAuditStorageUnit) AppStorageUnit;
            if (auditStorageUnit != null)
            {
                auditStorageUnit.SetMetadataValue(TReMetaData.mdWWSystemFile, SysUtils.ExtractFileName(Value));
            }
        }
        /// <summary>
        /// Writes the flag by direct cast; the flag exists only after LoadTextFileTemplate has
        /// parsed a template into this storage.
        /// </summary>
        public static void SetUseModifyedAuditReport(TBaseAppStorageUnit AppStorageUnit, [In] Boolean Value)
        {
            TMd listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cUseModifyedAuditReport, false))).Value = Value;
            }
        }
        /// <summary>
        /// Returns false when the checklist model cannot be found, otherwise the stored flag value.
        /// </summary>
        public static Boolean GetUseModifyedAuditReport(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd listModAuditReport;
            Boolean Result = false;
            listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Result = ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cUseModifyedAuditReport, false))).Value;
            }
            return Result;
        }
        /// <summary>
        /// Removes one aria entry from every item's aria list, then deselects each item whose list
        /// is left empty. Example: aria "A1,B2" with Value "A1" becomes "B2" and the item stays
        /// selected; aria "A1" becomes "" and the item is deselected. An item whose aria was
        /// already empty is deselected as well, even if Value was never in it.
        /// </summary>
        public static void RinseAriasFromList(TBaseAppStorageUnit AppStorageUnit, String Value)
        {
            TStringList listAria = null;
            TMd listModAuditReport;
            TMd listModitem;
            String category;
            String caption;
            String adress;
            String textOrg;
            String textEdit;
            String sAria;
            String newValue;
            Boolean bHighlighted;
            Boolean bSelected;
            int Temp, i, Index;
            TModitem moditem;
            listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            if ((listModAuditReport != null) && (listModAuditReport.ModelCount() > 0))
            {
                try
                {
                    // Commas in the search term are turned into spaces, the same way
                    // IsAriaInAnyModifications builds its term, so the term is one string with no
                    // commas.
                    newValue = SysUtils.StringReplace(Value, ",", " ", TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
                    listAria = new TStringList();
                    Temp = listModAuditReport.ModelCount() - 1;
                    i = 0;
                    if (i <= Temp)
                        do
                        {
                            listModitem = listModAuditReport.GetModel(i);
                            sAria = ((TStrMd) (listModitem.FindModel(TModifyedAuditReportHandler.cAria, false))).Value;
                            // Setting CommaText clears the list and refills it from this item's
                            // aria string, so a single TStringList serves every item.
                            listAria.CommaText = sAria;
                            Index = listAria.IndexOf(newValue);
                            // IndexOf finds only the first match, so if a value is listed twice in
                            // one item, its second copy stays.
                            if (Index > -1)
                            {
                                listAria.Delete(Index);
                                ((TStrMd) (listModitem.FindModel(TModifyedAuditReportHandler.cAria, false))).Value = listAria.CommaText;
                            }
                            // This check runs even when nothing was deleted, which is why items
                            // with no aria entries at all are also deselected.
                            if (listAria.Count == 0)
                            {
                                ((TBoolMd) (listModitem.FindModel(TModifyedAuditReportHandler.cSelected, false))).Value = false;
                            }
                            i = i + 1;
                        }
                        while (i != Temp + 1);
                }
                finally
                {
                    // The list is freed in finally, so it is released even when a cast inside the
                    // loop throws.
                    listAria.Free();
                }
            }
        }
        /// <summary>
        /// The getters and setters for the nine conclusion flags share one shape: find the
        /// container through GetBaseModel, return false or do nothing if it is null, otherwise read
        /// or write the flag by direct cast. Each call repeats the checklist lookup.
        /// </summary>
        public static Boolean GetConclusionWithReservation(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd listModAuditReport;
            Boolean Result = false;
            listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Result = ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cConclusionWithReservation, false))).Value;
            }
            return Result;
        }
        public static void SetConclusionWithReservation(TBaseAppStorageUnit AppStorageUnit, [In] Boolean Value)
        {
            TMd listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cConclusionWithReservation, false))).Value = Value;
            }
        }
        public static Boolean GetOffensiveConclusion(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd listModAuditReport;
            Boolean Result = false;
            listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Result = ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cOffensiveConclusion, false))).Value;
            }
            return Result;
        }
        public static void SetOffensiveConclusion(TBaseAppStorageUnit AppStorageUnit, [In] Boolean Value)
        {
            TMd listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cOffensiveConclusion, false))).Value = Value;
            }
        }
        public static Boolean GetLackOfConclusion(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd listModAuditReport;
            Boolean Result = false;
            listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Result = ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cLackOfConclusion, false))).Value;
            }
            return Result;
        }
        public static void SetLackOfConclusion(TBaseAppStorageUnit AppStorageUnit, [In] Boolean Value)
        {
            TMd listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cLackOfConclusion, false))).Value = Value;
            }
        }
        /// <summary>
        /// Second set of conclusion flags, stored under their own keys; changing them has no effect
        /// on IsAnyConclusionChoosenOnRRB.
        /// </summary>
        public static Boolean GetConclusionWithReservation2(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd listModAuditReport;
            Boolean Result = false;
            listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Result = ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cConclusionWithReservation2, false))).Value;
            }
            return Result;
        }
        public static void SetConclusionWithReservation2(TBaseAppStorageUnit AppStorageUnit, [In] Boolean Value)
        {
            TMd listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cConclusionWithReservation2, false))).Value = Value;
            }
        }
        public static Boolean GetOffensiveConclusion2(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd listModAuditReport;
            Boolean Result = false;
            listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Result = ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cOffensiveConclusion2, false))).Value;
            }
            return Result;
        }
        public static void SetOffensiveConclusion2(TBaseAppStorageUnit AppStorageUnit, [In] Boolean Value)
        {
            TMd listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cOffensiveConclusion2, false))).Value = Value;
            }
        }
        public static Boolean GetLackOfConclusion2(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd listModAuditReport;
            Boolean Result = false;
            listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Result = ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cLackOfConclusion2, false))).Value;
            }
            return Result;
        }
        public static void SetLackOfConclusion2(TBaseAppStorageUnit AppStorageUnit, [In] Boolean Value)
        {
            TMd listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cLackOfConclusion2, false))).Value = Value;
            }
        }
        /// <summary>
        /// Third set of conclusion flags, also independent of the first set and of
        /// IsAnyConclusionChoosenOnRRB.
        /// </summary>
        public static Boolean GetConclusionWithReservation3(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd listModAuditReport;
            Boolean Result = false;
            listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Result = ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cConclusionWithReservation3, false))).Value;
            }
            return Result;
        }
        public static void SetConclusionWithReservation3(TBaseAppStorageUnit AppStorageUnit, [In] Boolean Value)
        {
            TMd listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cConclusionWithReservation3, false))).Value = Value;
            }
        }
        public static Boolean GetOffensiveConclusion3(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd listModAuditReport;
            Boolean Result = false;
            listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Result = ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cOffensiveConclusion3, false))).Value;
            }
            return Result;
        }
        public static void SetOffensiveConclusion3(TBaseAppStorageUnit AppStorageUnit, [In] Boolean Value)
        {
            TMd listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cOffensiveConclusion3, false))).Value = Value;
            }
        }
        public static Boolean GetLackOfConclusion3(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd listModAuditReport;
            Boolean Result = false;
            listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Result = ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cLackOfConclusion3, false))).Value;
            }
            return Result;
        }
        public static void SetLackOfConclusion3(TBaseAppStorageUnit AppStorageUnit, [In] Boolean Value)
        {
            TMd listModAuditReport = TModifyedAuditReportHandler.GetBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                ((TBoolMd) (listModAuditReport.FindModel(TModifyedAuditReportHandler.cLackOfConclusion3, false))).Value = Value;
            }
        }
        /// <summary>
        /// True when any flag in the first set is on; the numbered 2 and 3 sets are not consulted.
        /// A null unit returns false without any lookup. Each getter calls GetBaseModel again, and
        /// the || chain stops at the first flag that is on.
        /// </summary>
        public static Boolean IsAnyConclusionChoosenOnRRB(TBaseAppStorageUnit AppStorageUnit)
        {
            Boolean Result = false;
            if (AppStorageUnit != null)
            {
                if ((TModifyedAuditReportHandler.GetConclusionWithReservation(AppStorageUnit)) || (TModifyedAuditReportHandler.GetOffensiveConclusion(AppStorageUnit)) || (TModifyedAuditReportHandler.GetLackOfConclusion(AppStorageUnit)))
                    Result = true;
            }
            return Result;
        }
        /// <summary>
        /// The address-based accessors from here on share one pattern: a linear scan of the item
        /// list that compares each model's Id with Adress using ordinal, case-sensitive string
        /// equality and stops at the first match. With no match, or no list, setters change nothing
        /// and getters return "" or false.
        /// </summary>
        public static void SetTextEditBlock(TBaseAppStorageUnit AppStorageUnit, String Adress, String Value)
        {
            TMd listModAuditReport;
            TMd listModitem;
            int Temp, i;
            listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                // Here Temp is the item count, not the last index, because this is a for loop with
                // i < Temp.
                Temp = listModAuditReport.ModelCount();
                for (i = 0; i < Temp; i++)
                {
                    listModitem = listModAuditReport.GetModel(i);
                    if (listModitem.Id == Adress)
                    {
                        ((TStrMd) (listModitem.FindModel(TModifyedAuditReportHandler.cTextEdit, false))).Value = Value;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the user-edited text; after the template load it equals the original text until
        /// SetTextEditBlock changes it.
        /// </summary>
        public static String GetTextEditBlock(TBaseAppStorageUnit AppStorageUnit, String Adress)
        {
            TMd listModitem;
            TMd listModAuditReport;
            int Temp, i;
            String Result = "";
            listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Temp = listModAuditReport.ModelCount();
                for (i = 0; i < Temp; i++)
                {
                    listModitem = listModAuditReport.GetModel(i);
                    if (listModitem.Id == Adress)
                    {
                        Result = ((TStrMd) (listModitem.FindModel(TModifyedAuditReportHandler.cTextEdit, false))).Value;
                        break;
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Returns the item's original text from the template; nothing in this class writes it
        /// after the load.
        /// </summary>
        public static String GetTextOrgBlock(TBaseAppStorageUnit AppStorageUnit, String Adress)
        {
            TMd listModitem;
            TMd listModAuditReport;
            int Temp, i;
            String Result = "";
            listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Temp = listModAuditReport.ModelCount();
                for (i = 0; i < Temp; i++)
                {
                    listModitem = listModAuditReport.GetModel(i);
                    if (listModitem.Id == Adress)
                    {
                        Result = ((TStrMd) (listModitem.FindModel(TModifyedAuditReportHandler.cTextOrg, false))).Value;
                        break;
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Returns the caption read from the item's caption child in the template.
        /// </summary>
        public static String GetTextCaption(TBaseAppStorageUnit AppStorageUnit, String Adress)
        {
            TMd listModitem;
            TMd listModAuditReport;
            int Temp, i;
            String Result = "";
            listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Temp = listModAuditReport.ModelCount();
                for (i = 0; i < Temp; i++)
                {
                    listModitem = listModAuditReport.GetModel(i);
                    if (listModitem.Id == Adress)
                    {
                        Result = ((TStrMd) (listModitem.FindModel(TModifyedAuditReportHandler.cCaption, false))).Value;
                        break;
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Returns the item's category. With Nice true, everything up to and including the first
        /// space is dropped: for "2 Notes", AnsiPos gives the 1-based position 2 and Remove(0, 2)
        /// leaves "Notes". With no space, AnsiPos returns 0 and Remove(0, 0) leaves the text
        /// unchanged.
        /// </summary>
        public static String GetTextCategory(TBaseAppStorageUnit AppStorageUnit, String Adress, [DefaultParameterValue(false)] Boolean Nice)
        {
            TMd listModitem;
            TMd listModAuditReport;
            int Temp, i, afterSpace, lengthOfString;
            String aString;
            String Result = "";
            aString = "";
            listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Temp = listModAuditReport.ModelCount();
                for (i = 0; i < Temp; i++)
                {
                    listModitem = listModAuditReport.GetModel(i);
                    if (listModitem.Id == Adress)
                    {
                        Result = ((TStrMd) (listModitem.FindModel(TModifyedAuditReportHandler.cCategory, false))).Value;
                        // Trimming applies only to a non-empty category; an empty one is returned
                        // as "".
                        if (((Nice) && (!string.IsNullOrEmpty(Result))))
                        {
                            aString = Result;
                            afterSpace = SysUtils.AnsiPos(" ", aString);
                            lengthOfString = aString.Length;
                            aString = aString.Remove(0, afterSpace);
                            Result = aString;
                        }
                        break;
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Sets the item's selected flag; RinseAriasFromList may clear it again later when the
        /// item's aria list becomes empty.
        /// </summary>
        public static void SetcSelectedText(TBaseAppStorageUnit AppStorageUnit, String Adress, Boolean Value)
        {
            TMd listModitem;
            TMd listModAuditReport;
            int Temp, i;
            listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Temp = listModAuditReport.ModelCount();
                for (i = 0; i < Temp; i++)
                {
                    listModitem = listModAuditReport.GetModel(i);
                    if (listModitem.Id == Adress)
                    {
                        ((TBoolMd) (listModitem.FindModel(TModifyedAuditReportHandler.cSelected, false))).Value = Value;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the item's selected flag, which starts false after the template load.
        /// </summary>
        public static Boolean GetcSelectedText(TBaseAppStorageUnit AppStorageUnit, String Adress)
        {
            TMd listModitem;
            TMd listModAuditReport;
            int Temp, i;
            Boolean Result = false;
            listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Temp = listModAuditReport.ModelCount();
                for (i = 0; i < Temp; i++)
                {
                    listModitem = listModAuditReport.GetModel(i);
                    if (listModitem.Id == Adress)
                    {
                        Result = ((TBoolMd) (listModitem.FindModel(TModifyedAuditReportHandler.cSelected, false))).Value;
                        break;
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Returns the highlight flag loaded from the template; this class has no setter for it, so
        /// it keeps the loaded value.
        /// </summary>
        public static Boolean GetcHighLight(TBaseAppStorageUnit AppStorageUnit, String Adress)
        {
            TMd listModitem;
            TMd listModAuditReport;
            int Temp, i;
            Boolean Result = false;
            listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Temp = listModAuditReport.ModelCount();
                for (i = 0; i < Temp; i++)
                {
                    listModitem = listModAuditReport.GetModel(i);
                    if (listModitem.Id == Adress)
                    {
                        Result = ((TBoolMd) (listModitem.FindModel(TModifyedAuditReportHandler.cHighLight, false))).Value;
                        break;
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Replaces the item's whole aria string. RinseAriasFromList and IsAriaInAnyModifications
        /// parse it with CommaText, so it should be a comma-separated list in that form.
        /// </summary>
        public static void SetAria(TBaseAppStorageUnit AppStorageUnit, String Adress, String Value)
        {
            TMd listModitem;
            TMd listModAuditReport;
            int Temp, i;
            listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Temp = listModAuditReport.ModelCount();
                for (i = 0; i < Temp; i++)
                {
                    listModitem = listModAuditReport.GetModel(i);
                    if (listModitem.Id == Adress)
                    {
                        ((TStrMd) (listModitem.FindModel(TModifyedAuditReportHandler.cAria, false))).Value = Value;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the stored aria string as is, without parsing it.
        /// </summary>
        public static String GetAria(TBaseAppStorageUnit AppStorageUnit, String Adress)
        {
            TMd listModitem;
            TMd listModAuditReport;
            int Temp, i;
            String Result = "";
            listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            if (listModAuditReport != null)
            {
                Temp = listModAuditReport.ModelCount();
                for (i = 0; i < Temp; i++)
                {
                    listModitem = listModAuditReport.GetModel(i);
                    if (listModitem.Id == Adress)
                    {
                        Result = ((TStrMd) (listModitem.FindModel(TModifyedAuditReportHandler.cAria, false))).Value;
                        break;
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// True when aAria, with its commas turned into spaces, is an entry in any item's aria
        /// list, whether or not that item is selected. Scanning stops at the first hit. Returns
        /// false for a missing or empty list.
        /// </summary>
        public static Boolean IsAriaInAnyModifications(TBaseAppStorageUnit AppStorageUnit, String aAria)
        {
            TStringList listAria = null;
            TMd listModAuditReport;
            TMd listModitem;
            int Temp, i, Index;
            Boolean Result = false;
            listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            if ((listModAuditReport != null) && (listModAuditReport.ModelCount() > 0))
            {
                try
                {
                    listAria = new TStringList();
                    Temp = listModAuditReport.ModelCount() - 1;
                    i = 0;
                    if (i <= Temp)
                        do
                        {
                            listModitem = listModAuditReport.GetModel(i);
                            listAria.CommaText = ((TStrMd) (listModitem.FindModel(TModifyedAuditReportHandler.cAria, false))).Value;
                            Index = listAria.IndexOf(SysUtils.StringReplace(aAria, ",", " ", TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase));
                            if (Index > -1)
                            {
                                Result = true;
                                // break leaves the do-while, and the finally block still frees the
                                // list.
                                break;
                            }
                            i = i + 1;
                        }
                        while (i != Temp + 1);
                }
                finally
                {
                    listAria.Free();
                }
            }
            return Result;
        }
        /// <summary>
        /// True when at least one item is selected; scanning stops at the first selected item, and
        /// a missing or empty list gives false.
        /// </summary>
        public static Boolean IsThereModifications(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd listModAuditReport;
            TMd listModitem;
            int Temp, i;
            Boolean Result = false;
            listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            if ((listModAuditReport != null) && (listModAuditReport.ModelCount() > 0))
            {
                Temp = listModAuditReport.ModelCount() - 1;
                i = 0;
                if (i <= Temp)
                    do
                    {
                        listModitem = listModAuditReport.GetModel(i);
                        if (((TBoolMd) (listModitem.FindModel(TModifyedAuditReportHandler.cSelected, false))).Value)
                        {
                            Result = true;
                            break;
                        }
                        i = i + 1;
                    }
                    while (i != Temp + 1);
            }
            return Result;
        }
        /// <summary>
        /// Counts the selected items whose category equals aCategory exactly, then compares the
        /// count with No: with Equals true the result is Count == No, otherwise Count &gt; No.
        /// Example: two selected items in "2 Notes" with No = 1 give true when Equals is false and
        /// false when Equals is true. A missing or empty list returns false without comparing, even
        /// for No = 0 with Equals true.
        /// </summary>
        public static Boolean IsThereModificationsInCategory(TBaseAppStorageUnit AppStorageUnit, String aCategory, int No, [DefaultParameterValue(false)] Boolean Equals)
        {
            TMd listModAuditReport;
            TMd modAuditReport;
            int Temp, i, Count;
            Boolean Result = false;
            Boolean bSelected;
            String category;
            Count = 0;
            listModAuditReport = TModifyedAuditReportHandler.GetListBaseModel(AppStorageUnit);
            if ((listModAuditReport != null) && (listModAuditReport.ModelCount() > 0))
            {
                Temp = listModAuditReport.ModelCount() - 1;
                i = 0;
                if (i <= Temp)
                    do
                    {
                        modAuditReport = listModAuditReport.GetModel(i);
                        bSelected = ((TBoolMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cSelected, false))).Value;
                        category = ((TStrMd) (modAuditReport.FindModel(TModifyedAuditReportHandler.cCategory, false))).Value;
                        // The comparison is ordinal and case-sensitive and uses the full stored
                        // category, not the trimmed form that GetTextCategory returns with Nice.
                        if ((bSelected) && (aCategory == category))
                        {
                            Count = Count + 1;
                        }
                        i = i + 1;
                    }
                    while (i != Temp + 1);
                // With Equals false and Count == No the result is false: exactly No selected items
                // is not more than No.
                if ((Equals) && (Count == No))
                {
                    Result = true;
                }
                else
                {
                    if (((Equals) == false) && (Count > No))
                    {
                        Result = true;
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Returns the text of the child named NodeName under ParentNode, passed through
        /// TXml.FilterCrLf, or "" when the parent or that child is missing. LoadTextFileTemplate
        /// uses this for every field, so a child missing from the template gives an empty field
        /// instead of an error.
        /// </summary>
        private static String GetStringFromXMLChild(IXMLNode ParentNode, [In] String NodeName)
        {
            String Result = "";
            IXMLNode childNode;
            if (ParentNode != null)
            {
                childNode = ParentNode.GetChildNodes().FindNode(NodeName,"");
                if (childNode != null)
                    Result = TXml.FilterCrLf(TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c, childNode.GetText());
            }
            return Result;
        }
        /// <summary>
        /// Keeps only the file-name part of FilePath and places it in the executable's folder;
        /// returns that full path when the file exists there, otherwise "".
        /// </summary>
        private static String FullPath([In] String FilePath)
        {
            String exePath, Localpath;
            Localpath = SysUtils.ExtractFileName(FilePath);
            exePath = SysUtils.ExtractFilePath(Forms.Application.ExeName) + Localpath;
            if (SysUtils.FileExists(exePath) == false)
                exePath = "";
            return exePath;
        }
    }
}
