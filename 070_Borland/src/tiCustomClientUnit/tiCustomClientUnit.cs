/*
 * Declares four client classes derived from TtiJuridicalPerson, and each constructor sets
 * PersonType to its own TPersonType value. Their Assign overrides only call the base version, so
 * copying behaves exactly as it does in TtiJuridicalPerson.
 */
namespace tiCustomClientUnit
{
    using Borland.Delphi;
    using Borland.Vcl;

    [TUnitName("tiCustomClientUnit")]
    public class TtiMedarbejderinvesteringsselskabDk : TtiJuridicalPerson
    {
        /// <summary>
        /// The type is set at construction, so code that reads PersonType can tell these classes
        /// apart without a type check.
        /// </summary>
        public TtiMedarbejderinvesteringsselskabDk()
        {
            this.PersonType = TPersonType.ptMedarbejderinvesteringsselskabDK;
        }

        /// <summary>
        /// Adds nothing to the base copy. Any class-specific fields would need to be copied here,
        /// after the base call.
        /// </summary>
        public override void Assign(TtiCustomClient Client)
        {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiOffentligEjetVirksomhedDk : TtiJuridicalPerson
    {
        public TtiOffentligEjetVirksomhedDk()
        {
            this.PersonType = TPersonType.ptOffentligEjetVirksomhedDK;
        }

        public override void Assign(TtiCustomClient Client)
        {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiPartnerselskabDk : TtiJuridicalPerson
    {
        public TtiPartnerselskabDk()
        {
            this.PersonType = TPersonType.ptPartnerselskabDK;
        }

        public override void Assign(TtiCustomClient Client)
        {
            base.Assign(Client);
        }
    }

    [TUnitName("tiCustomClientUnit")]
    public class TtiSelskabMedBegraensetAnsvarDk : TtiJuridicalPerson
    {
        public TtiSelskabMedBegraensetAnsvarDk()
        {
            this.PersonType = TPersonType.ptSelskabMedBegraensetAnsvarDK;
        }

        public override void Assign(TtiCustomClient Client)
        {
            base.Assign(Client);
        }
    }
}
