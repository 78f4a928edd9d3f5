/*
 * Builds a tree of XML-backed records: a TVelvoZo root with status fields that takes person or
 * company records, and a company record that takes employee counts, owner and subsidiary
 * companies, a chairman, board members and key persons. Each record keeps its data in internal
 * fields behind plain get/set properties and overrides ValidateAttachingItem to name the child
 * types it accepts. Children are read back by class through GetItemOfClass and GetCountOfClass,
 * keyed on the child's Meta.Instance. Each static constructor first runs a unit type's class
 * constructor. The second namespace holds result arguments for two asynchronous web service calls.
 */
namespace VelvoZo {
    [global::Borland.Delphi.TUnitNameAttribute("VelvoZo")]
    public partial class TZalviNorPersonXml : TVelvoZoObject {
        
        /// <summary>
        /// Each field below backs one Browsable property of the same name without the F; the
        /// properties read and write the field directly, with no validation, trimming or change
        /// notice, so any value, null strings included, is stored as given.
        /// </summary>
        internal string FLastName;
        
        internal string FZipCode;
        
        internal string FRemark;
        
        /// <summary>
        /// Plain TDateTime with no TDate attribute on its property, unlike FDateOfBirth below,
        /// whose property, getter return and setter parameter all carry TDate.
        /// </summary>
        internal global::Borland.Delphi.TDateTime FRemarkDate;
        
        internal global::Borland.Delphi.TDateTime FDateOfBirth;
        
        internal string FSsn;
        
        internal string FCity;
        
        internal string FAddress;
        
        internal string FFirstName;
        
        /// <summary>
        /// Starts at 0 like every int field, which equals the DefaultValue(0) declared on ObjectNo,
        /// so a fresh object already holds its declared default.
        /// </summary>
        internal int FObjectNo;
        
        internal int FAge;
        
        internal string FMunicipalityName;
        
        internal TZalviNorPersonGender FGender;
        
        internal string FAddress2;
        
        internal string FMunicipalityNo;
        
        internal string FTaxClass;
        
        /// <summary>
        /// Returns false for every item, the value TZalviNorCompanyXml and TVelvoZo return for item
        /// types they do not list, so a person record accepts no child type by this check.
        /// </summary>
        protected internal override bool ValidateAttachingItem(global::XmlObject.TXmlObject Item) {
            return default(bool);
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Address {
            get {
                return this.FAddress;
            }
            set {
                this.FAddress = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Address2 {
            get {
                return this.FAddress2;
            }
            set {
                this.FAddress2 = value;
            }
        }
        
        /// <summary>
        /// DefaultValue(0) lets component-model tools such as property grids and designers treat 0
        /// as the unchanged value; FAge starts at 0, so a new record matches it.
        /// </summary>
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Age {
            get {
                return this.FAge;
            }
            set {
                this.FAge = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string City {
            get {
                return this.FCity;
            }
            set {
                this.FCity = value;
            }
        }
        
        /// <summary>
        /// The TDate attribute is applied three times, to the property, the getter's return value
        /// and the setter's parameter; keep all three if the property is rewritten so each view of
        /// the member carries it.
        /// </summary>
        [global::System.ComponentModel.Browsable(true)]
        [global::Borland.Delphi.TDate()]
        public global::Borland.Delphi.TDateTime DateOfBirth {
            [return: global::Borland.Delphi.TDate()]
            get {
                return this.FDateOfBirth;
            }
            [param: global::Borland.Delphi.TDate()]
            set {
                this.FDateOfBirth = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string FirstName {
            get {
                return this.FFirstName;
            }
            set {
                this.FFirstName = value;
            }
        }
        
        /// <summary>
        /// The default is given as a short 0, which matches the first ordinal of
        /// TZalviNorPersonGender. Keep it in step if the enum's first value changes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(((short)(0)))]
        [global::System.ComponentModel.Browsable(true)]
        public TZalviNorPersonGender Gender {
            get {
                return this.FGender;
            }
            set {
                this.FGender = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string LastName {
            get {
                return this.FLastName;
            }
            set {
                this.FLastName = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string MunicipalityNo {
            get {
                return this.FMunicipalityNo;
            }
            set {
                this.FMunicipalityNo = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string MunicipalityName {
            get {
                return this.FMunicipalityName;
            }
            set {
                this.FMunicipalityName = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int ObjectNo {
            get {
                return this.FObjectNo;
            }
            set {
                this.FObjectNo = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Remark {
            get {
                return this.FRemark;
            }
            set {
                this.FRemark = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public global::Borland.Delphi.TDateTime RemarkDate {
            get {
                return this.FRemarkDate;
            }
            set {
                this.FRemarkDate = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Ssn {
            get {
                return this.FSsn;
            }
            set {
                this.FSsn = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string TaxClass {
            get {
                return this.FTaxClass;
            }
            set {
                this.FTaxClass = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string ZipCode {
            get {
                return this.FZipCode;
            }
            set {
                this.FZipCode = value;
            }
        }
        
        /// <summary>
        /// RunClassConstructor runs the static constructor of the VelvoZo.Units.VelvoZo type if it
        /// has not run yet and does nothing otherwise, so that type's static members are
        /// initialized before this class finishes its own type setup.
        /// </summary>
        static TZalviNorPersonXml() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelvoZo.Units.VelvoZo).TypeHandle);
        }
        
        /// <summary>
        /// With DefaultParameterValue(null), callers that honour the attribute may omit AOwner,
        /// passing null to the TXmlObject base; the constructor itself sets no fields, so every
        /// field starts at its type default.
        /// </summary>
        public TZalviNorPersonXml([global::System.Runtime.InteropServices.DefaultParameterValue(null)] global::XmlObject.TXmlObject AOwner) : 
                base(AOwner) {
        }
    }
    
    [global::Borland.Delphi.TUnitNameAttribute("VelvoZo")]
    public partial class TVelvoZoObject : global::XmlObject.TXmlObject {
        /// <summary>
        /// TVelvoZoObject is the common base of the record classes here and, like them, forces the
        /// unit type's class constructor to run before its own static setup completes.
        /// </summary>
        static TVelvoZoObject() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelvoZo.Units.VelvoZo).TypeHandle);
        }
        
        /// <summary>
        /// Forwards AOwner, null when omitted, to TXmlObject and does nothing else.
        /// </summary>
        public TVelvoZoObject([global::System.Runtime.InteropServices.DefaultParameterValue(null)] global::XmlObject.TXmlObject AOwner) : 
                base(AOwner) {
        }
    }
    
    [global::Borland.Delphi.TUnitNameAttribute("VelvoZo")]
    public partial class TZalviNorCompanyXml : TVelvoZoObject {
        
        /// <summary>
        /// Company fields come in parallel street and postal groups (address, city, zip code,
        /// municipality number and name) plus contact and registry text; chairman, board members,
        /// key persons, owner and subsidiary companies and employee counts are not fields but
        /// attached child records, reached through the helpers below.
        /// </summary>
        internal string FManagingDirectorSsn;
        
        internal string FTelefax;
        
        internal string FEmail;
        
        internal string FAccountant;
        
        internal string FContactPersonSsn;
        
        internal string FTelephone;
        
        internal string FManagingDirector;
        
        internal string FIndustry;
        
        /// <summary>
        /// An int, so it starts at 0, but unlike ObjectNo its property declares no DefaultValue.
        /// </summary>
        internal int FEstablished;
        
        internal string FAuditor;
        
        internal string FWeb;
        
        /// <summary>
        /// Plain TDateTime; the RegistrationDate property carries no TDate attribute.
        /// </summary>
        internal global::Borland.Delphi.TDateTime FRegistrationDate;
        
        internal string FAccountantOrgNo;
        
        internal string FIndustryCode;
        
        internal string FMobil;
        
        internal string FContactPerson;
        
        internal string FAuditorOrgNo;
        
        internal string FPostalZipCode;
        
        internal string FPostalCity;
        
        internal string FPostalAddress;
        
        internal string FCompanyType;
        
        internal string FName;
        
        internal int FObjectNo;
        
        internal string FComment;
        
        internal string FState;
        
        internal string FOrgNo;
        
        internal string FStreetZipCode;
        
        internal string FStreetCity;
        
        internal string FStreetAddress;
        
        internal string FPostalMunicipalityName;
        
        internal string FStreetMunicipalityName;
        
        internal string FPostalMunicipalityNo;
        
        internal string FStreetMunicipalityNo;
        
        internal string FObjective;
        
        /// <summary>
        /// Returns the Index-th attached child of class TZalviNorBoardMemberXml; Index pairs with
        /// GetBoardMemberCount, the same pattern Emploees uses when it walks 0 to GetCountOfClass -
        /// 1. The explicit cast throws InvalidCastException if the item found is of another type.
        /// </summary>
        internal TZalviNorBoardMemberXml GetBoardMember(int Index) {
            return ((TZalviNorBoardMemberXml)(this.GetItemOfClass(TZalviNorBoardMemberXml.Meta.Instance, Index)));
        }
        
        /// <summary>
        /// Counts attached children of class TZalviNorBoardMemberXml; this is the bound for
        /// GetBoardMember and the BoardMembers indexer.
        /// </summary>
        internal int GetBoardMemberCount() {
            return this.GetCountOfClass(TZalviNorBoardMemberXml.Meta.Instance);
        }
        
        /// <summary>
        /// Always asks for index 0, so only the first chairman child is reachable through this
        /// helper.
        /// </summary>
        internal TZalviNorChairmanXml GetChairman() {
            return ((TZalviNorChairmanXml)(this.GetItemOfClass(TZalviNorChairmanXml.Meta.Instance, 0)));
        }
        
        /// <summary>
        /// Same lookup as GetBoardMember, over TZalviNorKeyPersonXml children; pair Index with
        /// GetKeyPersonCount.
        /// </summary>
        internal TZalviNorKeyPersonXml GetKeyPerson(int Index) {
            return ((TZalviNorKeyPersonXml)(this.GetItemOfClass(TZalviNorKeyPersonXml.Meta.Instance, Index)));
        }
        
        internal int GetKeyPersonCount() {
            return this.GetCountOfClass(TZalviNorKeyPersonXml.Meta.Instance);
        }
        
        /// <summary>
        /// Index 0 only: the first owner-company child. TZalviNorSubsidiaryCompanyXml derives from
        /// TZalviNorOwnerCompanyXml, so whether a subsidiary can be returned here rests on whether
        /// GetItemOfClass matches subclasses.
        /// </summary>
        internal TZalviNorOwnerCompanyXml GetOwnerCompany() {
            return ((TZalviNorOwnerCompanyXml)(this.GetItemOfClass(TZalviNorOwnerCompanyXml.Meta.Instance, 0)));
        }
        
        /// <summary>
        /// Index-th TZalviNorSubsidiaryCompanyXml child; pair Index with GetSubsidiaryCompanyCount.
        /// </summary>
        internal TZalviNorSubsidiaryCompanyXml GetSubsidiaryCompany(int Index) {
            return ((TZalviNorSubsidiaryCompanyXml)(this.GetItemOfClass(TZalviNorSubsidiaryCompanyXml.Meta.Instance, Index)));
        }
        
        internal int GetSubsidiaryCompanyCount() {
            return this.GetCountOfClass(TZalviNorSubsidiaryCompanyXml.Meta.Instance);
        }
        
        protected internal override bool ValidateAttachingItem(global::XmlObject.TXmlObject Item) {
            // @as holds the result as 0 or 1 and is turned into a bool on return.
            int @as;
            // True when Item is any of the six child types a company takes; since the 'is' tests
            // are type checks, subclasses pass too (a subsidiary also passes the owner-company
            // test) and a null Item fails all six, giving false.
            if ((!(Item is TZalviNorEmploeesXml) 
                        && (!(Item is TZalviNorOwnerCompanyXml) 
                        && (!(Item is TZalviNorSubsidiaryCompanyXml) 
                        && (!(Item is TZalviNorChairmanXml) 
                        && (!(Item is TZalviNorBoardMemberXml) && !(Item is TZalviNorKeyPersonXml))))))) {
                @as = 0;
            }
            else {
                @as = 1;
            }
            return (@as != 0);
        }
        
        /// <summary>
        /// Returns the Count of the first attached TZalviNorEmploeesXml whose Year equals AYear, or
        /// 0 when there are no such children or none matches; a stored count of 0 and a missing
        /// year therefore look the same to callers.
        /// </summary>
        public int Emploees([global::System.Runtime.InteropServices.In] int AYear) {
            TZalviNorEmploeesXml e;
            int @as;
            int bw;
            int bx;
            int by;
            // bx is the result, preset to 0 for the no-match case; by is the start index 0 and bw
            // the loop index.
            bx = 0;
            by = 0;
            // Highest valid index: count - 1. With no employee children this is -1, the test below
            // fails and the loop is skipped.
            @as = (this.GetCountOfClass(TZalviNorEmploeesXml.Meta.Instance) - 1);
            bw = by;
            if ((@as >= bw)) {
                // Turns the last index into an exclusive bound: with 3 children, @as becomes 3 and
                // bw takes 0, 1, 2.
                @as = (@as + 1);
                do {
                    e = ((TZalviNorEmploeesXml)(this.GetItemOfClass(TZalviNorEmploeesXml.Meta.Instance, bw)));
                    // First match wins: with Year values 5, 7, 7 holding counts 10, 12, 15, AYear
                    // 7 returns 12 and the third entry is never read.
                    if ((e.Year == AYear)) {
                        bx = e.Count;
                        break;
                    }
                    bw = (bw + 1);
                }
                while ((bw != @as));
            }
            return bx;
        }
        
        /// <summary>
        /// Browsable(false) keeps these computed, read-only child views out of property browsers,
        /// while the data properties are Browsable(true).
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public int BoardMemberCount {
            get {
                return this.GetBoardMemberCount();
            }
        }
        
        /// <summary>
        /// IndexerName makes this C# indexer appear to other languages and reflection as
        /// BoardMembers; it reads GetBoardMember, so the same Index bounds apply.
        /// </summary>
        [global::System.Runtime.CompilerServices.IndexerName("BoardMembers")]
        [global::System.ComponentModel.Browsable(false)]
        public TZalviNorBoardMemberXml this[int Index] {
            get {
                return this.GetBoardMember(Index);
            }
        }
        
        /// <summary>
        /// Returns the first chairman child as GetChairman does; there is no setter, so the value
        /// comes only from the attached children.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public TZalviNorChairmanXml Chairman {
            get {
                return this.GetChairman();
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public int KeyPersonCount {
            get {
                return this.GetKeyPersonCount();
            }
        }
        
        /// <summary>
        /// The class's single int indexer already serves board members, so key persons are read
        /// through this method, marked SpecialName and named like a property getter; from C# it is
        /// called as get_KeyPersons(i), bounded by KeyPersonCount.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        public TZalviNorKeyPersonXml get_KeyPersons(int Index) {
            return this.GetKeyPerson(Index);
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public TZalviNorOwnerCompanyXml OwnerCompany {
            get {
                return this.GetOwnerCompany();
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public int SubsidiaryCompanyCount {
            get {
                return this.GetSubsidiaryCompanyCount();
            }
        }
        
        /// <summary>
        /// Same arrangement as get_KeyPersons, for subsidiaries, bounded by SubsidiaryCompanyCount.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        public TZalviNorSubsidiaryCompanyXml get_SubsidiaryCompanies(int Index) {
            return this.GetSubsidiaryCompany(Index);
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Accountant {
            get {
                return this.FAccountant;
            }
            set {
                this.FAccountant = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string AccountantOrgNo {
            get {
                return this.FAccountantOrgNo;
            }
            set {
                this.FAccountantOrgNo = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Auditor {
            get {
                return this.FAuditor;
            }
            set {
                this.FAuditor = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string AuditorOrgNo {
            get {
                return this.FAuditorOrgNo;
            }
            set {
                this.FAuditorOrgNo = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Comment {
            get {
                return this.FComment;
            }
            set {
                this.FComment = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string CompanyType {
            get {
                return this.FCompanyType;
            }
            set {
                this.FCompanyType = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string ContactPerson {
            get {
                return this.FContactPerson;
            }
            set {
                this.FContactPerson = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string ContactPersonSsn {
            get {
                return this.FContactPersonSsn;
            }
            set {
                this.FContactPersonSsn = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Email {
            get {
                return this.FEmail;
            }
            set {
                this.FEmail = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public int Established {
            get {
                return this.FEstablished;
            }
            set {
                this.FEstablished = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Industry {
            get {
                return this.FIndustry;
            }
            set {
                this.FIndustry = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string IndustryCode {
            get {
                return this.FIndustryCode;
            }
            set {
                this.FIndustryCode = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string ManagingDirector {
            get {
                return this.FManagingDirector;
            }
            set {
                this.FManagingDirector = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string ManagingDirectorSsn {
            get {
                return this.FManagingDirectorSsn;
            }
            set {
                this.FManagingDirectorSsn = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Mobil {
            get {
                return this.FMobil;
            }
            set {
                this.FMobil = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Name {
            get {
                return this.FName;
            }
            set {
                this.FName = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Objective {
            get {
                return this.FObjective;
            }
            set {
                this.FObjective = value;
            }
        }
        
        /// <summary>
        /// As on the person record, DefaultValue(0) matches the zero a new object starts with.
        /// </summary>
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int ObjectNo {
            get {
                return this.FObjectNo;
            }
            set {
                this.FObjectNo = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string OrgNo {
            get {
                return this.FOrgNo;
            }
            set {
                this.FOrgNo = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string PostalAddress {
            get {
                return this.FPostalAddress;
            }
            set {
                this.FPostalAddress = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string PostalCity {
            get {
                return this.FPostalCity;
            }
            set {
                this.FPostalCity = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string PostalMunicipalityNo {
            get {
                return this.FPostalMunicipalityNo;
            }
            set {
                this.FPostalMunicipalityNo = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string PostalMunicipalityName {
            get {
                return this.FPostalMunicipalityName;
            }
            set {
                this.FPostalMunicipalityName = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string PostalZipCode {
            get {
                return this.FPostalZipCode;
            }
            set {
                this.FPostalZipCode = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public global::Borland.Delphi.TDateTime RegistrationDate {
            get {
                return this.FRegistrationDate;
            }
            set {
                this.FRegistrationDate = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string State {
            get {
                return this.FState;
            }
            set {
                this.FState = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Telephone {
            get {
                return this.FTelephone;
            }
            set {
                this.FTelephone = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Telefax {
            get {
                return this.FTelefax;
            }
            set {
                this.FTelefax = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string StreetAddress {
            get {
                return this.FStreetAddress;
            }
            set {
                this.FStreetAddress = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string StreetCity {
            get {
                return this.FStreetCity;
            }
            set {
                this.FStreetCity = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string StreetMunicipalityNo {
            get {
                return this.FStreetMunicipalityNo;
            }
            set {
                this.FStreetMunicipalityNo = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string StreetMunicipalityName {
            get {
                return this.FStreetMunicipalityName;
            }
            set {
                this.FStreetMunicipalityName = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string StreetZipCode {
            get {
                return this.FStreetZipCode;
            }
            set {
                this.FStreetZipCode = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Web {
            get {
                return this.FWeb;
            }
            set {
                this.FWeb = value;
            }
        }
        
        /// <summary>
        /// Same unit class-constructor call as the other record classes, run before this class's
        /// own static setup completes.
        /// </summary>
        static TZalviNorCompanyXml() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelvoZo.Units.VelvoZo).TypeHandle);
        }
        
        /// <summary>
        /// Passes AOwner, null when omitted, to the base; children are added afterwards, limited to
        /// the types ValidateAttachingItem above returns true for.
        /// </summary>
        public TZalviNorCompanyXml([global::System.Runtime.InteropServices.DefaultParameterValue(null)] global::XmlObject.TXmlObject AOwner) : 
                base(AOwner) {
        }
    }
    
    [global::Borland.Delphi.TUnitNameAttribute("VelvoZo")]
    public partial class TZalviNorBoardMemberXml : TVelvoZoObject {
        
        /// <summary>
        /// Name, date of birth and position of one board member; read from a company through
        /// GetBoardMember or the BoardMembers indexer.
        /// </summary>
        internal string FName;
        
        internal global::Borland.Delphi.TDateTime FDateOfBirth;
        
        internal string FPosition;
        
        /// <summary>
        /// Returns false for any item, so a board member accepts no children by this check.
        /// </summary>
        protected internal override bool ValidateAttachingItem(global::XmlObject.TXmlObject Item) {
            return default(bool);
        }
        
        /// <summary>
        /// Date of birth carries TDate on the property, getter return and setter parameter, as on
        /// the person record.
        /// </summary>
        [global::System.ComponentModel.Browsable(true)]
        [global::Borland.Delphi.TDate()]
        public global::Borland.Delphi.TDateTime DateOfBirth {
            [return: global::Borland.Delphi.TDate()]
            get {
                return this.FDateOfBirth;
            }
            [param: global::Borland.Delphi.TDate()]
            set {
                this.FDateOfBirth = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Name {
            get {
                return this.FName;
            }
            set {
                this.FName = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Position {
            get {
                return this.FPosition;
            }
            set {
                this.FPosition = value;
            }
        }
        
        static TZalviNorBoardMemberXml() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelvoZo.Units.VelvoZo).TypeHandle);
        }
        
        public TZalviNorBoardMemberXml([global::System.Runtime.InteropServices.DefaultParameterValue(null)] global::XmlObject.TXmlObject AOwner) : 
                base(AOwner) {
        }
    }
    
    [global::Borland.Delphi.TUnitNameAttribute("VelvoZo")]
    public partial class TZalviNorChairmanXml : TVelvoZoObject {
        
        /// <summary>
        /// Chairman details are kept wholly as text, Address included, with no date field or split
        /// address group.
        /// </summary>
        internal string FProcuration;
        
        internal string FName;
        
        internal string FComment;
        
        internal string FRole;
        
        internal string FAddress;
        
        /// <summary>
        /// Returns false for any item, so a chairman accepts no children by this check.
        /// </summary>
        protected internal override bool ValidateAttachingItem(global::XmlObject.TXmlObject Item) {
            return default(bool);
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Address {
            get {
                return this.FAddress;
            }
            set {
                this.FAddress = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Comment {
            get {
                return this.FComment;
            }
            set {
                this.FComment = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Name {
            get {
                return this.FName;
            }
            set {
                this.FName = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Procuration {
            get {
                return this.FProcuration;
            }
            set {
                this.FProcuration = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Role {
            get {
                return this.FRole;
            }
            set {
                this.FRole = value;
            }
        }
        
        static TZalviNorChairmanXml() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelvoZo.Units.VelvoZo).TypeHandle);
        }
        
        public TZalviNorChairmanXml([global::System.Runtime.InteropServices.DefaultParameterValue(null)] global::XmlObject.TXmlObject AOwner) : 
                base(AOwner) {
        }
    }
    
    [global::Borland.Delphi.TUnitNameAttribute("VelvoZo")]
    public partial class TZalviNorKeyPersonXml : TVelvoZoObject {
        
        /// <summary>
        /// Key person fields match a board member's plus Status; read from a company through
        /// get_KeyPersons.
        /// </summary>
        internal string FName;
        
        internal global::Borland.Delphi.TDateTime FDateOfBirth;
        
        internal string FStatus;
        
        internal string FPosition;
        
        /// <summary>
        /// Returns false for any item, so a key person accepts no children by this check.
        /// </summary>
        protected internal override bool ValidateAttachingItem(global::XmlObject.TXmlObject Item) {
            return default(bool);
        }
        
        [global::Borland.Delphi.TDate()]
        [global::System.ComponentModel.Browsable(true)]
        public global::Borland.Delphi.TDateTime DateOfBirth {
            [return: global::Borland.Delphi.TDate()]
            get {
                return this.FDateOfBirth;
            }
            [param: global::Borland.Delphi.TDate()]
            set {
                this.FDateOfBirth = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Name {
            get {
                return this.FName;
            }
            set {
                this.FName = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Position {
            get {
                return this.FPosition;
            }
            set {
                this.FPosition = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Status {
            get {
                return this.FStatus;
            }
            set {
                this.FStatus = value;
            }
        }
        
        static TZalviNorKeyPersonXml() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelvoZo.Units.VelvoZo).TypeHandle);
        }
        
        public TZalviNorKeyPersonXml([global::System.Runtime.InteropServices.DefaultParameterValue(null)] global::XmlObject.TXmlObject AOwner) : 
                base(AOwner) {
        }
    }
    
    [global::Borland.Delphi.TUnitNameAttribute("VelvoZo")]
    public partial class TZalviNorOwnerCompanyXml : TVelvoZoObject {
        
        /// <summary>
        /// Owner-company fields; TZalviNorSubsidiaryCompanyXml reuses them all by inheritance.
        /// </summary>
        internal string FName;
        
        /// <summary>
        /// Share is a single-precision float, so a value such as 33.3 is held only approximately;
        /// the setter enforces no range.
        /// </summary>
        internal float FShare;
        
        internal string FOrgNo;
        
        /// <summary>
        /// Returns false for any item; subsidiaries inherit this override too.
        /// </summary>
        protected internal override bool ValidateAttachingItem(global::XmlObject.TXmlObject Item) {
            return default(bool);
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string Name {
            get {
                return this.FName;
            }
            set {
                this.FName = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string OrgNo {
            get {
                return this.FOrgNo;
            }
            set {
                this.FOrgNo = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public float Share {
            get {
                return this.FShare;
            }
            set {
                this.FShare = value;
            }
        }
        
        static TZalviNorOwnerCompanyXml() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelvoZo.Units.VelvoZo).TypeHandle);
        }
        
        public TZalviNorOwnerCompanyXml([global::System.Runtime.InteropServices.DefaultParameterValue(null)] global::XmlObject.TXmlObject AOwner) : 
                base(AOwner) {
        }
    }
    
    [global::Borland.Delphi.TUnitNameAttribute("VelvoZo")]
    public partial class TZalviNorSubsidiaryCompanyXml : TZalviNorOwnerCompanyXml {
        /// <summary>
        /// Declares only its static constructor and constructor, so a subsidiary carries Name,
        /// OrgNo and Share from TZalviNorOwnerCompanyXml and is told apart only by its class.
        /// </summary>
        static TZalviNorSubsidiaryCompanyXml() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelvoZo.Units.VelvoZo).TypeHandle);
        }
        
        public TZalviNorSubsidiaryCompanyXml([global::System.Runtime.InteropServices.DefaultParameterValue(null)] global::XmlObject.TXmlObject AOwner) : 
                base(AOwner) {
        }
    }
    
    [global::Borland.Delphi.TUnitNameAttribute("VelvoZo")]
    public partial class TZalviNorEmploeesXml : TVelvoZoObject {
        
        /// <summary>
        /// One year/count pair; TZalviNorCompanyXml.Emploees scans these by Year and returns Count
        /// of the first match.
        /// </summary>
        internal int FYear;

        internal int FCount;

        /// <summary>
        /// Returns false for any item, so an employee entry accepts no children by this check.
        /// </summary>
        protected internal override bool ValidateAttachingItem(global::XmlObject.TXmlObject Item) {
            return default(bool);
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public int Year {
            get {
                return this.FYear;
            }
            set {
                this.FYear = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public int Count {
            get {
                return this.FCount;
            }
            set {
                this.FCount = value;
            }
        }
        
        static TZalviNorEmploeesXml() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelvoZo.Units.VelvoZo).TypeHandle);
        }
        
        public TZalviNorEmploeesXml([global::System.Runtime.InteropServices.DefaultParameterValue(null)] global::XmlObject.TXmlObject AOwner) : 
                base(AOwner) {
        }
    }
    
    [global::Borland.Delphi.TUnitNameAttribute("VelvoZo")]
    public partial class TVelvoZo : TVelvoZoObject {
        
        /// <summary>
        /// StatusText takes its table index from this field's ordinal.
        /// </summary>
        internal TZalviNorStatus FStatus;
        
        /// <summary>
        /// Free text set alongside Status; nothing here derives it from FStatus.
        /// </summary>
        internal string FStatusMessage;
        
        /// <summary>
        /// Looks up the display text for the current status in the unit's status text table, using
        /// the enum's ordinal as the index. The table must have an entry for every TZalviNorStatus
        /// value. Adding a status without extending the table breaks this lookup.
        /// </summary>
        internal string GetStausText() {
            // The (byte) cast takes the enum's ordinal, so ordinal 2 reads entry 2 of the table.
            return global::VelvoZo.Units.VelvoZo.ZalviNorStatusText[((byte)(this.FStatus))];
        }
        
        protected internal override bool ValidateAttachingItem(global::XmlObject.TXmlObject Item) {
            int @as;
            // True only for person or company records, and for their subclasses since 'is' is a
            // type check; a null Item gives false.
            if ((!(Item is TZalviNorPersonXml) && !(Item is TZalviNorCompanyXml))) {
                @as = 0;
            }
            else {
                @as = 1;
            }
            return (@as != 0);
        }
        
        /// <summary>
        /// Read-only and Browsable(false): it is computed from Status on each read, so it follows
        /// the current Status with no stored copy.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public string StatusText {
            get {
                return this.GetStausText();
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public TZalviNorStatus Status {
            get {
                return this.FStatus;
            }
            set {
                this.FStatus = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        public string StatusMessage {
            get {
                return this.FStatusMessage;
            }
            set {
                this.FStatusMessage = value;
            }
        }
        
        static TVelvoZo() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VelvoZo.Units.VelvoZo).TypeHandle);
        }
        
        /// <summary>
        /// Forwards AOwner, null when omitted, to the base; person and company records attach to
        /// this root.
        /// </summary>
        public TVelvoZo([global::System.Runtime.InteropServices.DefaultParameterValue(null)] global::XmlObject.TXmlObject AOwner) : 
                base(AOwner) {
        }
    }
}

namespace webservices {
    [global::Borland.Delphi.TUnitNameAttribute("webservices.IAkRegservice")]
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCompanyDetailsByOrgNoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Return values of the completed call, as handed to the constructor; _Result reads element
        /// 0.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so instances come from code in this assembly; exception, cancelled and
        /// userState go to AsyncCompletedEventArgs, which _Result consults first.
        /// </summary>
        internal GetCompanyDetailsByOrgNoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public string _Result {
            get {
                // RaiseExceptionIfNecessary throws InvalidOperationException when the call was
                // cancelled and a TargetInvocationException wrapping Error when it failed, so the
                // result is read only after success.
                this.RaiseExceptionIfNecessary();
                // 'as string' yields null rather than throwing when element 0 is not a string; a
                // null element also gives null.
                return this.results[0] as string;
            }
        }
        
        /// <summary>
        /// Runs the class constructor of the webservices.Units.IAkRegservice type first, as the
        /// record classes do with their unit type.
        /// </summary>
        static GetCompanyDetailsByOrgNoCompletedEventArgs() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::webservices.Units.IAkRegservice).TypeHandle);
        }
    }
    
    [global::Borland.Delphi.TUnitNameAttribute("webservices.IAkRegservice")]
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueryCompanyCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Return values of the completed company query; only element 0 is read.
        /// </summary>
        private object[] results;
        
        internal QueryCompanyCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Keeps the array as passed; cancellation and error state live in the base class.
            this.results = results;
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public string _Result {
            get {
                // Same pattern as GetCompanyDetailsByOrgNoCompletedEventArgs._Result: throw on
                // cancel or error, then element 0 as a string, or null when it is not one.
                this.RaiseExceptionIfNecessary();
                return this.results[0] as string;
            }
        }
        
        static QueryCompanyCompletedEventArgs() {
            // Same IAkRegservice class-constructor call as the other event arguments class.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::webservices.Units.IAkRegservice).TypeHandle);
        }
    }
}
