/*
 * Extends a stored audit model with the new entries this conversion step needs, all inside the
 * single method Cnv2018_1_TO_2018_2 of the partial conversion class. The method first adds one
 * empty string entry to the fundamental model found under the first years address. It then passes
 * a long, fixed sequence of braced GUID keys, each with a list of names, to the inherited
 * AddModelStr and AddDocumentModelStr helpers. Partway through, it finds one follow-up checklist
 * form in the navigation tree and grows that form's model with splitter positions and an edit
 * column sized to the existing caption column. Each model or form lookup is checked for null, and
 * the step that depends on it is skipped when the lookup returns nothing.
 */
using System.Windows.Forms;
using AuditConversionUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using ExternalDocumentUnit;
using MailManagerUnit;
using MvFundamentalDataUnit;
using MvModelUnit;
using MvNavigationTreeUnit;

namespace AuditConversionNorUnit
{
    /**
     * <summary>
     * Fil där man skriver transformationsregler till nya datastrukturer i Revisionsprogrammet
     * </summary>
     */
    public partial class TAuditConversionNor : AuditConversionUnit.TAuditConversion
    {

        /// <summary>
        /// Runs every addition of this step in one pass and returns nothing, so a caller gets no
        /// report of which keys were handled. Any exception thrown by a helper or a cast ends the
        /// method, and the calls after it do not run.
        /// </summary>
        internal void Cnv2018_1_TO_2018_2()
        {
            // Declared here but not assigned until the follow-up checklist lookup further down.
            // Nothing before that point uses it.
            MvNavigationTreeUnit.TMvFormItemMd formItem;
            MvModelUnit.TMd fundamentalModel;
            AuditStorageUnit.TAuditStorageUnit auditStorage;
            // The direct cast throws InvalidCastException if AppStorageUnit holds some other
            // storage type, so this step needs audit storage. A null AppStorageUnit passes through
            // the cast as null.
            auditStorage = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit);
            // The selector ga.bng is passed unchanged together with the fixed address
            // "/root/years[1]/". This is the only address used, and no loop over other years runs
            // here.
            fundamentalModel = MvFundamentalDataUnit.TMvFundamentalDataModel.GetFundamentalModel(MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng,
auditStorage, "/root/years[1]/");
            // When no model exists at that address, the empty "importform-of-acc-data" entry is
            // not added and the method goes on. The second argument is true in every AddModel call
            // in this method.
            if (fundamentalModel != null)
                fundamentalModel.AddModel(new MvModelUnit.TStrMd("importform-of-acc-data", ""), true);

            // Each AddModelStr call from here on passes one braced GUID key as a literal string
            // and an array of one or more literal names. The method does no checking, filtering or
            // merging of these values before the call.
            AddModelStr(
"{A4C6D2E6-E26F-443B-A22B-F9BB801AF840}",
new string[]{
"add-note-to-modified",
"add-description-to-modified"});



            AddModelStr(
"{69AF2BA9-F6DD-408F-85A4-E263D430262B}",
new string[]{
"add-to-modified"});



            AddModelStr(
"{331D0140-0110-432F-9140-B44B06D00EAC}",
new string[]{
"add-to-modified",
"add-to-modified2"});



            AddModelStr(
"{40BD757D-4BAF-418D-AC65-8F3FBCFE8D67}",
new string[]{
"add-to-modified"});



            AddModelStr(
"{F7B9D5FA-213C-4AD6-8854-ACAD5C177AE0}",
new string[]{
"add-to-modified",
"add-to-modified2"});



            AddModelStr(
"{08924B40-C25F-4175-A0D5-FBD70D6F56C3}",
new string[]{
"add-to-modified"});



            AddModelStr(
"{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}",
new string[]{
"add-to-modified-description"});



            // This key is passed to both helpers: three names to AddModelStr here, and two
            // different names to AddDocumentModelStr right after. Every AddDocumentModelStr call
            // in this method follows directly after an AddModelStr call with the same key.
            AddModelStr(
"{E2B6750B-6AE6-4E18-A3B2-09C08BD51874}",
new string[]{
"add-to-modified-description",
"add-to-modified-business",
"add-to-modified-management"});



            // The names sent through AddDocumentModelStr never repeat the names sent through
            // AddModelStr for the same key. Here, for example, the business names go to pm and
            // letter, while the earlier call received the modified names.
            AddDocumentModelStr(
"{E2B6750B-6AE6-4E18-A3B2-09C08BD51874}",
new string[]{
"add-to-pm-business",
"add-to-letter-business"});



            AddModelStr(
"{B7D49726-9E32-4E57-8D99-6C31BE291DD8}",
new string[]{
"add-to-modified-countermeasure",
"add-to-modified-note"});



            AddModelStr(
"{D0DEFB63-C192-4046-9D14-A0E8EFCD52B2}",
new string[]{
"add-to-modified-description"});



            AddModelStr(
"{B8248FBE-3DD4-40D9-8277-5BF87DD1BF54}",
new string[]{
"add-to-modified-description"});



            AddModelStr(
"{B2EE1A9A-EA1E-4A3C-BBBF-9D6156FFB686}",
new string[]{
"add-to-modified-description"});



            AddModelStr(
"{F1620EAA-41F0-4104-B7B2-E17E9BB7D579}",
new string[]{
"add-to-modified-description"});



            AddModelStr(
"{BA123B90-C99A-48D7-A54B-886337D37BEB}",
new string[]{
"add-to-modified-description"});



            AddModelStr(
"{5E07BE01-426E-4C2C-8C72-B5F29E7FA7D2}",
new string[]{
"add-to-modified-description"});



            AddModelStr(
"{C3E71462-3E42-4D7C-9956-BA6CF2FDB5A3}",
new string[]{
"add-to-modified-description"});



            AddModelStr(
"{2DE28E44-330E-4DEC-AA03-2F7F83C2DFC2}",
new string[]{
"add-to-modified-description"});



            AddModelStr(
"{5A235D53-152F-4734-AE3B-BB2D75B1EB4B}",
new string[]{
"add-to-modified-description"});



            AddModelStr(
"{866C4A59-4100-4D28-9C48-AE2FC03CBE5F}",
new string[]{
"add-to-modified-description"});



            AddModelStr(
"{EBD8CE22-E8D0-43CB-B6EB-B378F28EDF78}",
new string[]{
"add-to-modified-description"});



            AddModelStr(
"{64A78D24-0532-4A49-B482-06493364EC94}",
new string[]{
"add-to-modified-description"});



            // At ten names, this is the longest list in the method. All of the names go under the
            // one key in a single call, not in separate calls.
            AddModelStr(
"{4B69C0E4-8799-4A16-9C77-BC56FDD51DE0}",
new string[]{
"add-to-modified-accounting-and-valuation-principles",
"add-to-modified-special-legal-requirements",
"add-to-modified-accounting-issues",
"add-to-modified-related-parties",
"add-to-modified-accounting-estimates",
"add-to-modified-unusual-transactions",
"add-to-modified-tax-issues",
"add-to-modified-charge-issues",
"add-to-modified-audit-related-challenges",
"add-to-modified-conclusion"});



            AddModelStr(
"{87A46439-2DE1-4F76-A7DD-438A9B53A601}",
new string[]{
"add-to-modified-conclusion"});



            AddModelStr(
"{A2A51557-A2F4-4EE3-A8BE-C07131576598}",
new string[]{
"add-to-modified-description"});



            AddModelStr(
"{934C029C-EF26-4523-877C-C7BA5C6F0678}",
new string[]{
"add-to-modified-other",
"add-to-modified-conclusion"});



            AddModelStr(
"{29AB966B-F27A-4FE0-8FDD-62912AE772A1}",
new string[]{
"add-to-modified-conclusion"});



            AddModelStr(
"{D6A63F78-17D6-4E17-8442-11E36AFD1960}",
new string[]{
"add-to-modified-conclusion"});



            AddModelStr(
"{B76488B0-B456-4078-8C72-AB91D6C1C3D6}",
new string[]{
"add-to-modified-conclusion",
"add-to-modified-concl"});



            // From this key through the run that follows, each key gets the modified conclusion
            // name through AddModelStr and then the pm and letter conclusion names through
            // AddDocumentModelStr, always in that order.
            AddModelStr(
"{B6D95957-1371-4A6E-8EF5-833ADCE33FC9}",
new string[]{
"add-to-modified-conclusion"});



            AddDocumentModelStr(
"{B6D95957-1371-4A6E-8EF5-833ADCE33FC9}",
new string[]{
"add-to-pm-conclusion",
"add-to-letter-conclusion"});



            AddModelStr(
"{ACE7BD0C-A098-43BF-AAD9-453706349263}",
new string[]{
"add-to-modified-conclusion"});



            AddDocumentModelStr(
"{ACE7BD0C-A098-43BF-AAD9-453706349263}",
new string[]{
"add-to-pm-conclusion",
"add-to-letter-conclusion"});



            AddModelStr(
"{BBFC27C6-7C3E-4AD0-A122-E31A8F46E19B}",
new string[]{
"add-to-modified-conclusion"});



            AddDocumentModelStr(
"{BBFC27C6-7C3E-4AD0-A122-E31A8F46E19B}",
new string[]{
"add-to-pm-conclusion",
"add-to-letter-conclusion"});



            AddModelStr(
"{72A5C5C8-4D98-461C-8309-68E74E373FC5}",
new string[]{
"add-to-modified-conclusion"});



            AddDocumentModelStr(
"{72A5C5C8-4D98-461C-8309-68E74E373FC5}",
new string[]{
"add-to-pm-conclusion",
"add-to-letter-conclusion"});



            AddModelStr(
"{137232C8-A4FF-431A-81B1-7A25F56015E2}",
new string[]{
"add-to-modified-conclusion"});



            AddDocumentModelStr(
"{137232C8-A4FF-431A-81B1-7A25F56015E2}",
new string[]{
"add-to-pm-conclusion",
"add-to-letter-conclusion"});



            AddModelStr(
"{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}",
new string[]{
"add-to-modified-conclusion"});



            AddDocumentModelStr(
"{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}",
new string[]{
"add-to-pm-conclusion",
"add-to-letter-conclusion"});



            AddModelStr(
"{97588A67-7A27-4482-BC74-EEBDE72066C9}",
new string[]{
"add-to-modified-conclusion"});



            AddDocumentModelStr(
"{97588A67-7A27-4482-BC74-EEBDE72066C9}",
new string[]{
"add-to-pm-conclusion",
"add-to-letter-conclusion"});



            AddModelStr(
"{B06352EC-82C4-46BB-B079-2904C5A9C494}",
new string[]{
"add-to-modified-conclusion"});



            AddDocumentModelStr(
"{B06352EC-82C4-46BB-B079-2904C5A9C494}",
new string[]{
"add-to-pm-conclusion",
"add-to-letter-conclusion"});



            AddModelStr(
"{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}",
new string[]{
"add-to-modified-description"});



            // Starts a long run of separate calls. Each one passes a distinct key with the same
            // two names, summary then conclusion, and none of these keys is also passed to
            // AddDocumentModelStr.
            AddModelStr(
"{45E60381-CFD3-4249-8609-CBBF0206627A}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{F0C97491-FFDA-48F3-A63E-5E94478C7511}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{7B978510-D736-4618-B477-4683CE11D7F8}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{E3F42AE7-7B6D-4596-851C-11A9A286ECE2}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{7621ADB5-BF5B-4D04-B552-6875BDAB2963}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{BE92263A-10C6-416A-8676-5C038722DE05}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{81C635D5-93C2-49D3-B9B2-13624126DC6D}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{B56890A9-BCC8-483C-94BB-F36A30DA7FCC}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{1379A66B-5679-48E6-8EA2-44A40F02F054}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{52B49025-3469-4EE1-808B-C9C6869CFE9B}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{3A391B32-982F-4431-81CD-11D2BB959526}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{23E4C8BE-B929-443B-ABA8-67CE61262195}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{17300101-DCAC-4094-B619-DA7192971DA9}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{2EC6E1A7-8F62-4017-BA74-46BB263E7846}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{90A7F203-B039-414A-8D89-20025FC1E1EE}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{D7B744BD-8956-4C61-807A-1A25A85741B0}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{B70E3740-3105-4580-BF3C-441CAF45C25A}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{0D9EE16B-A3FE-4072-8453-540C159A53A4}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{E9471CA8-449B-4606-8857-FF789FC9EDD8}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{A08C2166-B210-489F-A9EE-375DDAADCEE9}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{3FA04529-79E6-4A83-A232-92C37A207927}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            // Still part of the summary-and-conclusion run. Adding a key to this run means one
            // more separate call with the same two-name array.
            AddModelStr(
"{6C1B2EA8-B37C-4036-A1B5-5B779432094F}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{E544DE21-B0A6-445E-97F4-ECD79E72E746}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{5BBAAE95-9847-42C9-B181-C9A3325EAA79}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{178391A6-DEB9-4420-B9BC-373A5672BFBB}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{10B5C1EE-C08F-4578-AE92-C84AFB519A45}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{32D77F1E-D1E6-4B5C-A874-FE80A8CB4AB3}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{C5946C7A-964F-4CF5-A72A-9A46AA39EDF2}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{8171B65C-69DE-4FF8-98C5-75822184A7DA}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{3ACFF48D-9B69-458F-BFBF-3672CD5347D8}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{9DEC4790-69CE-4456-8D24-E2092606183C}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{EC5A2F06-3EF5-4798-8834-4BDAA5D45F24}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{5B791F19-A637-4140-BA78-9E6F24896DE1}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{2FE523F5-5398-4D58-A73C-DD0B2201D995}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{574947CB-2887-416D-87BE-0BD99408368D}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{D422C875-5AFE-4ED2-AA93-CCC7CFA71B23}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{B12A83FA-7604-4919-854B-A82BE74E67B9}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{C6295EF2-03CC-46AB-AB44-7814F4F50322}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{1000E3A4-73F9-4495-A08C-17C121FDD1B7}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{2702562F-A386-4110-ADAE-3912E221D0B0}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{54812F32-FAFC-4C57-AD36-B632DB9E4DEE}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            AddModelStr(
"{23C2C504-64C5-4C98-A09F-2A2469BDD244}",
new string[]{
"add-to-modified-summary",
"add-to-modified-conclusion"});



            // The pattern of a conclusion name followed by pm and letter conclusion document names
            // comes back here for this key. The next key breaks that pattern.
            AddModelStr(
"{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}",
new string[]{
"add-to-modified-conclusion"});



            AddDocumentModelStr(
"{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}",
new string[]{
"add-to-pm-conclusion",
"add-to-letter-conclusion"});



            AddModelStr(
"{66AB0C7A-1BFA-4F5F-B883-5E86CCB28E53}",
new string[]{
"add-to-modified-conclusion"});



            // Unlike the earlier paired keys, this key receives only the letter conclusion name
            // through AddDocumentModelStr, with no pm name.
            AddDocumentModelStr(
"{66AB0C7A-1BFA-4F5F-B883-5E86CCB28E53}",
new string[]{
"add-to-letter-conclusion"});



            AddModelStr(
"{DBD41EE1-AAF6-4123-BC41-88AEF6C465EE}",
new string[]{
"add-to-modified-description"});



            // In this list, the pm and letter conclusion2 names go through AddModelStr, while the
            // pm and letter summary names for the same key go through AddDocumentModelStr. So a
            // name's prefix does not decide which helper receives it.
            AddModelStr(
"{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}",
new string[]{
"add-to-modified-summary",
"add-to-pm-conclusion2",
"add-to-letter-conclusion2",
"add-to-modified-conclusion2"});



            AddDocumentModelStr(
"{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}",
new string[]{
"add-to-pm-summary",
"add-to-letter-summary"});



            // The pm, letter and modified conclusion names all go through AddModelStr here, with
            // no matching AddDocumentModelStr call.
            AddModelStr(
"{445C7733-B13B-49FC-B6DA-447E7C66E8C3}",
new string[]{
"add-to-pm-conclusion",
"add-to-letter-conclusion",
"add-to-modified-conclusion"});



            // This key is passed again at the very end of the method with three note names. It
            // therefore reaches AddModelStr twice, with two different lists.
            AddModelStr(
"{A1A2CC75-44C2-47DE-8668-25AE1AA1E3D9}",
new string[]{
"add-to-modified-conclusion"});

            // Both the tree argument and the form identifier come from lk.bsm, so the form
            // searched for is fixed and not chosen per file. AppStorageUnit is cast again here; it
            // is the same object as auditStorage.
            formItem = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm,
MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId());
            // If the tree has no matching form, this whole block is skipped, including the
            // splitter and column changes. The AddModelStr calls after the block still run.
            if (formItem != null)
            {
                MvModelUnit.TMd followUpModel;
                // Gets the checklist model tied to the form item that was found. It takes the same
                // lk.bsm argument as the tree lookup.
                followUpModel = MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.GetFollowUpCheckListModel
(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm,
formItem);
                if (followUpModel != null)
                {
                    // Three integer entries are added, each with the value 250. They are
                    // independent entries, so changing one value here leaves the other two
                    // unchanged.
                    followUpModel.AddModel(new MvModelUnit.TIntMd("splitter1-pos", 250), true);
                    followUpModel.AddModel(new MvModelUnit.TIntMd("splitter2-pos", 250), true);
                    followUpModel.AddModel(new MvModelUnit.TIntMd("splitter3-pos", 250), true);
                    MvModelUnit.TGridMd grid;
                    // The address is matched as written, including the spelling "managment". A
                    // direct cast throws if the model found under that name is not a TGridMd. A
                    // null result passes the cast and is caught by the check below.
                    grid = (MvModelUnit.TGridMd)followUpModel.GetModelWithAddress("followup-endless-managment");
                    if (grid != null)
                    {
                        MvModelUnit.TColMd column;
                        // The "col-edit" column is added before the caption column is read, so
                        // that it exists when it is looked up by name below. It is built around an
                        // empty TStrMd.
                        grid.AddModel(new MvModelUnit.TColMd("col-edit", new MvModelUnit.TStrMd("", "")), true);
                        // The caption column supplies the row count. When it is absent, the new
                        // edit column gets no row entries at all.
                        column = (MvModelUnit.TColMd)grid.GetModelWithAddress("caption");
                        if (column != null)
                        {
                            int rowCount;
                            // The number of entries in the caption column becomes the number of
                            // empty entries appended to the edit column. For example, 4 caption
                            // entries lead to 4 appended entries.
                            rowCount = column.ModelCount();
                            column = (MvModelUnit.TColMd)grid.GetModelWithAddress("col-edit");
                            // The loop runs from row 0 through rowCount - 1 inclusive, which is
                            // rowCount passes: for 4 captions, rows 0, 1, 2 and 3. With 0
                            // captions, row_end is -1 and the body never runs. The body does not
                            // use row itself.
                            if (column != null)
                                for (int row = 0, row_end = rowCount - 1; row <= row_end; ++row)
                                    column.AddModel(new MvModelUnit.TStrMd("", ""), true);
                        }

                    }

                }

            }

            // Begins the final run of calls. Each key gets the same three note names (pm, letter
            // and modified), all through AddModelStr.
            AddModelStr(
"{B676FE9A-B6BA-405B-AE30-208532140E1E}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{978FB9BC-9F78-4829-BFC1-62D2ECA26C89}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{65F3F1EF-9993-45A9-A14A-71516A83D9D2}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{2584CBFB-0729-415C-895F-66D5A01D16AB}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{BB1ADF6A-966D-4D4D-B69D-6BCEFD7F73B4}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{FCC36502-C53E-4803-9DBE-66D441892874}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{87E96DB7-A8D1-4B19-8821-027AA4A481BC}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{4D3D1AEB-FFE6-4B0B-BDDE-0783E4ED8504}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{27E11E41-4685-43A2-9F18-421870EE882B}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{2AEF1150-8E0B-43DE-BA53-7E99141242DD}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            // Another key in the note run. Each key in this run is a separate call with its own
            // copy of the three-name array.
            AddModelStr(
"{597CFCA2-3C8C-469B-BE24-29CC16952328}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{439CFDA2-BE9B-4734-BBC3-C550FAC88A70}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{1AC9A944-EE41-42A5-A42E-F52F0248ACD4}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{7C79DB26-3639-4379-960C-B079E13F0D17}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{DB7DD3CB-CDE9-48ED-BDBD-C81F3B163E62}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{DBA34E81-7A03-48D9-A7ED-A6DABC2E16F8}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{E831954C-F6D7-4EA1-B1B8-AB11DD8E5569}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{81A8E968-957D-4368-B346-D4514FCE79E7}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{764FCC4E-4C50-4783-A2EB-A9A63D9072A4}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{BDF32ABE-249C-4F91-9408-7025FE970B72}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{93CF30F4-960D-4C21-B60E-F4877AA9F4D6}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{D9C40206-619A-459A-97BF-635E64591352}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{6B9F2B13-078A-4BB2-B65A-D0CD7DA2F70B}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            // Still in the note run. No AddDocumentModelStr call appears among these keys.
            AddModelStr(
"{8F0ABDA4-E686-4E65-AA0D-DC06C61052D7}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{FF23174C-3F32-4281-A72A-E76EC705FF5A}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{CE1689C6-E175-487F-B1F0-7A2B5F1C297D}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            AddModelStr(
"{B026C677-30F3-4C20-BF12-20F65BB69932}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});



            // This key already went through AddModelStr with a conclusion name before the
            // follow-up block. This second call gives it the three note names as well, so both
            // calls reach the helper for this key.
            AddModelStr(
"{A1A2CC75-44C2-47DE-8668-25AE1AA1E3D9}",
new string[]{
"add-to-pm-note",
"add-to-letter-note",
"add-to-modified-note"});
        }
    }
}
