/*
 * Declares the concrete client kinds. Each kind derives from TtiJuridicalPerson, or from
 * TtiNaturalPerson for the two private-person kinds, or from TtiPartnership for
 * TtiLimitedPartnership. Every constructor stores its own TPersonType value in PersonType, and for
 * most classes that value is the only difference. Their Assign overrides forward to the base
 * unchanged. Only TtiCorporation and TtiPartnership add data, and each folds its fields into
 * IsEqual and Assign after the base call. They expose those fields through properties hidden from
 * designers.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
namespace tiCustomClientUnit {
    /// <summary>
    /// Adds no fields, so assigning into an association copies exactly what
    /// TtiJuridicalPerson.Assign copies.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiAssociation : TtiJuridicalPerson {
        public TtiAssociation() {
            this.PersonType = TPersonType.ptAssociation;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiCorporation : TtiJuridicalPerson {
        /// <summary>
        /// These fields are internal, so code in the same assembly can reach them directly as well
        /// as through the properties below.
        /// </summary>
        internal int fa_shares;
        internal int fa_votes;
        internal int fb_shares;
        internal int fb_votes;
        /// <summary>
        /// This field is separate from the same-named field in TtiPartnership, so assigning between
        /// a corporation and a partnership does not carry the number across. string.Compare counts
        /// two nulls as equal, but null and "" as different.
        /// </summary>
        internal string fparent_company_orgnr;
        /// <summary>
        /// IsEqual compares this with ==, so values computed differently, such as 0.1 + 0.2 and
        /// 0.3, do not count as equal.
        /// </summary>
        internal double fshare_value;
        public TtiCorporation() {
            this.PersonType = TPersonType.ptCorporation;
        }

        /// <summary>
        /// Casts AClient to TtiCorporation, so the base compare has to rule out other kinds first.
        /// The parent number may be null here, and the share value is compared exactly as a
        /// double.
        /// </summary>
        public override bool IsEqual(TtiCustomClient AClient) {
            bool result = base.IsEqual(AClient);
            if (result) {
                // All six fields must match, and the && chain stops at the first mismatch. For
                // example, equal base data and A counts but B votes of 5 against 6 make the result
                // false.
                result = ((((this.fa_shares == ((TtiCorporation)AClient).fa_shares) && (this.fa_votes == ((TtiCorporation)AClient).fa_votes)) && ((this.fb_shares == ((TtiCorporation)AClient).fb_shares) && (this.fb_votes == ((TtiCorporation)AClient).fb_votes))) && ((string.Compare(this.fparent_company_orgnr, ((TtiCorporation)AClient).fparent_company_orgnr) == 0) && (this.fshare_value == ((TtiCorporation)AClient).fshare_value)));
            }
            return result;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
            // When the source is not a corporation, only the base fields change, and the six share
            // fields keep their previous values.
            if (Client is TtiCorporation) {
                this.fa_shares = ((TtiCorporation)Client).fa_shares;
                this.fa_votes = ((TtiCorporation)Client).fa_votes;
                this.fb_shares = ((TtiCorporation)Client).fb_shares;
                this.fb_votes = ((TtiCorporation)Client).fb_votes;
                this.fparent_company_orgnr = ((TtiCorporation)Client).fparent_company_orgnr;
                this.fshare_value = ((TtiCorporation)Client).fshare_value;
            }
        }

        /// <summary>
        /// Browsable(false) only hides these properties from designer property grids; code can
        /// still read and write them. The same holds for the five properties that follow.
        /// </summary>
        [Browsable(false)]
        public int NoOfAShares {
            get {
                return this.fa_shares;
            }
            set {
                this.fa_shares = value;
            }
        }

        [Browsable(false)]
        public int NoOfAVotes {
            get {
                return this.fa_votes;
            }
            set {
                this.fa_votes = value;
            }
        }

        [Browsable(false)]
        public int NoOfBShares {
            get {
                return this.fb_shares;
            }
            set {
                this.fb_shares = value;
            }
        }

        [Browsable(false)]
        public int NoOfBVotes {
            get {
                return this.fb_votes;
            }
            set {
                this.fb_votes = value;
            }
        }

        [Browsable(false)]
        public string ParentCompanySSN {
            get {
                return this.fparent_company_orgnr;
            }
            set {
                this.fparent_company_orgnr = value;
            }
        }

        [Browsable(false)]
        public double ShareValue {
            get {
                return this.fshare_value;
            }
            set {
                this.fshare_value = value;
            }
        }
    }

    /// <summary>
    /// Like most kinds below, it is set apart only by its PersonType. Its Assign is a plain forward
    /// to the base.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiFoundation : TtiJuridicalPerson {
        public TtiFoundation() {
            this.PersonType = TPersonType.ptFoundation;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiPartnership : TtiJuridicalPerson {
        /// <summary>
        /// This field is protected internal, so TtiLimitedPartnership can write it in its own
        /// Assign.
        /// </summary>
        protected internal string fparent_company_orgnr;
        public TtiPartnership() {
            this.PersonType = TPersonType.ptPartership;
        }

        /// <summary>
        /// The cast assumes the base compare rejects clients that are not partnerships, and
        /// fparent_company_orgnr may be null.
        /// </summary>
        public override bool IsEqual(TtiCustomClient AClient) {
            bool result = base.IsEqual(AClient);
            if (result) {
                // Two null numbers compare as equal, but a null number and an empty one do not.
                result = string.Compare(this.fparent_company_orgnr, ((TtiPartnership)AClient).fparent_company_orgnr) == 0;
            }
            return result;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
            // The is-check also succeeds for a TtiLimitedPartnership source, because that class
            // derives from this one.
            if (Client is TtiPartnership) {
                this.fparent_company_orgnr = ((TtiPartnership)Client).fparent_company_orgnr;
            }
        }

        [Browsable(false)]
        public string ParentCompanySSN {
            get {
                return this.fparent_company_orgnr;
            }
            set {
                this.fparent_company_orgnr = value;
            }
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiSoleProprietorship : TtiJuridicalPerson {
        public TtiSoleProprietorship() {
            this.PersonType = TPersonType.ptSoleProprietorship;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    /// <summary>
    /// This kind derives from TtiPartnership, not directly from TtiJuridicalPerson, so it inherits
    /// ParentCompanySSN and the partnership IsEqual.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiLimitedPartnership : TtiPartnership {
        /// <summary>
        /// The TtiPartnership constructor runs first and sets ptPartership. This line then replaces
        /// that value with ptLimitedPartnership.
        /// </summary>
        public TtiLimitedPartnership() {
            this.PersonType = TPersonType.ptLimitedPartnership;
        }

        public override void Assign( TtiCustomClient Client) {
            // Runs TtiPartnership.Assign, which copies the base fields and, for any partnership
            // source, the parent number.
            base.Assign(Client);
            base.Assign(Client);
            // This check is narrower than the base one. A plain TtiPartnership source still has
            // its number copied by the base call above.
            if (Client is TtiLimitedPartnership) {
                this.fparent_company_orgnr = ((TtiLimitedPartnership)Client).fparent_company_orgnr;
            }
        }
    }

    /// <summary>
    /// Holds no data beyond the base; only PersonType tells it apart from the other juridical
    /// kinds.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiEnkeltBolag : TtiJuridicalPerson {
        public TtiEnkeltBolag() {
            this.PersonType = TPersonType.ptEnkeltBolag;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiRegistreratTrossamfund : TtiJuridicalPerson {
        public TtiRegistreratTrossamfund() {
            this.PersonType = TPersonType.ptRegistreratTrossamfund;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiBostadsrattsforening : TtiJuridicalPerson {
        public TtiBostadsrattsforening() {
            this.PersonType = TPersonType.ptBostadsrattsforening;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiKommunOrkommunalforbund : TtiJuridicalPerson {
        public TtiKommunOrkommunalforbund() {
            this.PersonType = TPersonType.ptKommunOrkommunalforbund;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    /// <summary>
    /// Deriving from TtiNaturalPerson gives this kind SetName splitting, GetFullName, and Surename
    /// and Title in IsEqual and Assign.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiPrivatePerson : TtiNaturalPerson {
        public TtiPrivatePerson() {
            // The TtiNaturalPerson constructor has already set ptNatural, and this line replaces
            // it with ptPrivatePerson.
            this.PersonType = TPersonType.ptPrivatePerson;
        }

        public override void Assign( TtiCustomClient Client) {
            // TtiNaturalPerson.Assign copies Surename and Title only when the source is a natural
            // person. A juridical source leaves both unchanged.
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiJointStockCompany : TtiJuridicalPerson {
        public TtiJointStockCompany() {
            this.PersonType = TPersonType.ptJointStockCompany;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiTradingCompany : TtiJuridicalPerson {
        public TtiTradingCompany() {
            this.PersonType = TPersonType.ptTradingCompany;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    /// <summary>
    /// This is a separate class from TtiSoleProprietorship, not a subclass, so an is-check for
    /// TtiSoleProprietorship does not match it.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiSoleProprietorshipNo : TtiJuridicalPerson {
        public TtiSoleProprietorshipNo() {
            this.PersonType = TPersonType.ptSoleProprietorshipNo;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    /// <summary>
    /// This is a separate class from TtiFoundation, so Assign and is-checks treat the two as
    /// unrelated kinds.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiFoundationOrEndowmentOrFund : TtiJuridicalPerson {
        public TtiFoundationOrEndowmentOrFund() {
            this.PersonType = TPersonType.ptFoundationOrEndowmentOrFund;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    /// <summary>
    /// This kind derives from TtiJuridicalPerson, not TtiPartnership, so it has no
    /// ParentCompanySSN. Assigning a TtiLimitedPartnership into it drops that number.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiLimitedPartnershipNo : TtiJuridicalPerson {
        public TtiLimitedPartnershipNo() {
            this.PersonType = TPersonType.ptLimitedPartnershipNo;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiVoluntaryAssociation : TtiJuridicalPerson {
        public TtiVoluntaryAssociation() {
            this.PersonType = TPersonType.ptVoluntaryAssociation;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiEconomicAssociation : TtiJuridicalPerson {
        public TtiEconomicAssociation() {
            this.PersonType = TPersonType.ptEconomicAssociation;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    /// <summary>
    /// Only PersonType distinguishes this kind, and its Assign copies just the base fields.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiGeneralPartnershipWithSharedResponsibility : TtiJuridicalPerson {
        public TtiGeneralPartnershipWithSharedResponsibility() {
            this.PersonType = TPersonType.ptGeneralPartnershipWithSharedResponsibility;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiPublicLimitedCompany : TtiJuridicalPerson {
        public TtiPublicLimitedCompany() {
            this.PersonType = TPersonType.ptPublicLimitedCompany;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiNorwegianRegisteredForeignCompany : TtiJuridicalPerson {
        public TtiNorwegianRegisteredForeignCompany() {
            this.PersonType = TPersonType.ptNorwegianRegisteredForeignCompany;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    /// <summary>
    /// This class and the two housing kinds after it are unrelated siblings under
    /// TtiJuridicalPerson, with no shared fields of their own.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiResidentialCondominium : TtiJuridicalPerson {
        public TtiResidentialCondominium() {
            this.PersonType = TPersonType.ptResidentialCondominium;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiHousingCooperative : TtiJuridicalPerson {
        public TtiHousingCooperative() {
            this.PersonType = TPersonType.ptHousingCooperative;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiHousingAssociation : TtiJuridicalPerson {
        public TtiHousingAssociation() {
            this.PersonType = TPersonType.ptHousingAssociation;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiPublicEnterprise : TtiJuridicalPerson {
        public TtiPublicEnterprise() {
            this.PersonType = TPersonType.ptPublicEnterprise;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    /// <summary>
    /// Adds nothing to the base; its PersonType is the only thing that sets it apart from the other
    /// juridical kinds.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiOtherLegalPerson : TtiJuridicalPerson {
        public TtiOtherLegalPerson() {
            this.PersonType = TPersonType.ptOtherLegalPerson;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    /// <summary>
    /// Like TtiPrivatePerson, it derives from TtiNaturalPerson. The base constructor's ptNatural is
    /// replaced here by ptPrivatpersonDK.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiPrivatpersonDk : TtiNaturalPerson {
        public TtiPrivatpersonDk() {
            this.PersonType = TPersonType.ptPrivatpersonDK;
        }

        public override void Assign( TtiCustomClient Client) {
            // Forwards to TtiNaturalPerson.Assign, so only a natural-person source brings along
            // Surename and Title.
            base.Assign(Client);
        }
    }

    /// <summary>
    /// This class and every kind after it derive directly from TtiJuridicalPerson and add no
    /// fields. Each differs only in the PersonType its constructor sets.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiAktieselskabDk : TtiJuridicalPerson {
        public TtiAktieselskabDk() {
            this.PersonType = TPersonType.ptAktieselskabDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiAndelsboligforeningDk : TtiJuridicalPerson {
        public TtiAndelsboligforeningDk() {
            this.PersonType = TPersonType.ptAndelsboligforeningDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiAndelsmejeriDk : TtiJuridicalPerson {
        public TtiAndelsmejeriDk() {
            this.PersonType = TPersonType.ptAndelsmejeriDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiAndelsselskabDk : TtiJuridicalPerson {
        public TtiAndelsselskabDk() {
            this.PersonType = TPersonType.ptAndelsselskabDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiAndelsselskabMedBegraensetAnsvarDk : TtiJuridicalPerson {
        public TtiAndelsselskabMedBegraensetAnsvarDk() {
            this.PersonType = TPersonType.ptAndelsselskabMedBegraensetAnsvarDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiAndenForeningDk : TtiJuridicalPerson {
        public TtiAndenForeningDk() {
            this.PersonType = TPersonType.ptAndenForeningDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    /// <summary>
    /// Even though it is a company kind, it does not derive from TtiCorporation, so it has no share
    /// or vote fields.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiAnpartsselskabDk : TtiJuridicalPerson {
        public TtiAnpartsselskabDk() {
            this.PersonType = TPersonType.ptAnpartsselskabDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiBrugsforeningDk : TtiJuridicalPerson {
        public TtiBrugsforeningDk() {
            this.PersonType = TPersonType.ptBrugsforeningDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiEnergiselskabDk : TtiJuridicalPerson {
        public TtiEnergiselskabDk() {
            this.PersonType = TPersonType.ptEnergiselskabDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiEnkeltmandsvirksomhedDk : TtiJuridicalPerson {
        public TtiEnkeltmandsvirksomhedDk() {
            this.PersonType = TPersonType.ptEnkeltmandsvirksomhedDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiErhvervsdrivendeFondDk : TtiJuridicalPerson {
        public TtiErhvervsdrivendeFondDk() {
            this.PersonType = TPersonType.ptErhvervsdrivendeFondDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    /// <summary>
    /// Only the base fields take part in IsEqual and Assign for this kind.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiFilialDk : TtiJuridicalPerson {
        public TtiFilialDk() {
            this.PersonType = TPersonType.ptFilialDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiFondSelvejendeInstitutionDk : TtiJuridicalPerson {
        public TtiFondSelvejendeInstitutionDk() {
            this.PersonType = TPersonType.ptFondSelvejendeInstitutionDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiForeningMedBegraensetAnsvarDk : TtiJuridicalPerson {
        public TtiForeningMedBegraensetAnsvarDk() {
            this.PersonType = TPersonType.ptForeningMedBegraensetAnsvarDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiFrivilligForeningDk : TtiJuridicalPerson {
        public TtiFrivilligForeningDk() {
            this.PersonType = TPersonType.ptFrivilligForeningDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiInteressentskabDk : TtiJuridicalPerson {
        public TtiInteressentskabDk() {
            this.PersonType = TPersonType.ptInteressentskabDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiInvesteringsforeningDk : TtiJuridicalPerson {
        public TtiInvesteringsforeningDk() {
            this.PersonType = TPersonType.ptInvesteringsforeningDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiIvaerksaetterselskabDk : TtiJuridicalPerson {
        public TtiIvaerksaetterselskabDk() {
            this.PersonType = TPersonType.ptIvaerksaetterselskabDK;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }

    /// <summary>
    /// This kind derives from TtiJuridicalPerson rather than TtiPartnership, so it has no parent
    /// number and is not matched by TtiPartnership is-checks.
    /// </summary>
    [TUnitName("tiCustomClientUnit")]
    public class TtiKommanditselskabDk : TtiJuridicalPerson {
        public TtiKommanditselskabDk() {
            this.PersonType = TPersonType.ptKommanditselskabDK;
        }

        /// <summary>
        /// Forwards to the base, so assigning any client into this kind copies only the
        /// TtiJuridicalPerson fields.
        /// </summary>
        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
        }
    }
}
