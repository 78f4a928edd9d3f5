using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Dbgrids;
using Borland.Vcl.Imglist;
using Borland.Vcl.Controls;
using Borland.Vcl.Comctrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Buttons;
using Borland.Vcl.Db;
using Borland.Vcl.Menus;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Mask;
using Borland.Vcl.Stdctrls;
using Borland.Vcl.Extctrls;
using Borland.Vcl.FilCtrl;
using Borland.Vcl.Grids;
using Borland.Vcl.Toolwin;
using tiLKFUnit;
using tiAddressUnit;
using tiPhoneNumberUnit;
using tiFiscalYearUnit;
using TiCompanyRoleUnit;
namespace tiCustomClientUnit
{
#if CLIENT_CLASS_REPEAT // repeat of ValidateFilesFormUnit/Units/ValidateFilesFormUnit.cs (TPersonType) and of the client classes of TtiCustomClient.cs, TtiNaturalPerson.cs, TtiJuridicalPerson.cs, tiCustomClient2.cs, tiCustomClientUnit.cs
	/// <summary>
	/// Ordinals are positional: each value indexes cPersonTypeNames, so a new member must be added
	/// at the matching position in that array or every later name shifts by one.
	/// </summary>
	public enum TPersonType
	{
		TypeUnknown,
		TypeNaturalPerson,
		TypeEconomicAssociation,
		TypeCorporation,
		TypeFoundation,
		TypePartnership,
		TypeLimitedPartnership,
		TypeSoleProprietorship,
		TypePrivatePersonNo,
		TypeCorporationNo,
		TypeGeneralPartnershipWithSharedResponsibility,
		TypeSoleProprietorshipNo,
		TypeFoundationOrEndowmentOrFund,
		TypeLimitedPartnershipNo,
		TypeVoluntaryAssociation,
		TypeForestOwnersCooperative,
		TypeGeneralPartnershipWithSeparateResponsibility,
		TypePublicLimitedCompany,
		TypeNorwegianRegisteredForeignCompany,
		TypeResidentialCondominium,
		TypeHousingCooperative,
		TypeHousingAssociation,
		TypePublicEnterprise,
		TypeOtherLegalPerson,
		TypeNaturalPersonDk,
		TypeJointStockCompanyDk,
		TypeHousingAssociationDk,
		TypeCooperativeDairyDk,
		TypeCooperativeCompanyDk,
		TypeCooperativeCompanyWithLimitedLiabilityDk,
		TypeOtherAssociationDk,
		TypePrivateLimitedCompanyDk,
		TypePurchasingAssociationDk,
		TypeEnergyCompanyDk,
		TypeSoleProprietorshipDk,
		TypeCommercialFoundationDk,
		TypeBranchDk,
		TypeSelfOwnedFoundationDk,
		TypeAssociationWithLimitedLiabilityDk,
		TypeVoluntaryAssociationDk,
		TypePartnershipDk,
		TypeInvestmentAssociationDk,
		TypeStartuDk,
		TypeLimitedPartnershipDk,
		TypeEmployeeInvestmentSocietyDk,
		TypePublicFirmDk,
		TypeLimitedPartnershipSeDk,
		TypeCompanyWithLimitedLiabilityDk,
		TypeSoleProprietorshipNot,
		TypeRegisteredReligiousCommunity,
		TypeTenancyConditionAssociation,
		TypeMunicipalityOrMunicipalAssociation
	}
	/// <summary>
	/// Common base for all client legal-form classes; derives from TtiLKF, so it carries whatever
	/// TtiLKF holds.
	/// </summary>
	public class TtiCustomClient : TtiLKF
	{
	}
	public class TtiNaturalPerson : TtiCustomClient
	{
	}
	public class TtiJuridicalPerson : TtiCustomClient
	{
	}
	public class TtiCorporation : TtiCustomClient
	{
	}
	public class TtiPartnership : TtiCustomClient
	{
	}
	public class TtiLimitedPartnership : TtiCustomClient
	{
	}
	public class TtiFoundation : TtiCustomClient
	{
	}
	public class TtiAssociation : TtiCustomClient
	{
	}
	public class TtiSoleProprietorship : TtiCustomClient
	{
	}
	public class TtiEnkeltBolag : TtiCustomClient
	{
	}
	public class TtiRegistreratTrossamfund : TtiCustomClient
	{
	}
	public class TtiBostadsrattsforening : TtiCustomClient
	{
	}
	public class TtiKommunOrkommunalforbund : TtiCustomClient
	{
	}
	public class TtiPrivatePerson : TtiCustomClient
	{
	}
	public class TtiJointStockCompany : TtiCustomClient
	{
	}
	public class TtiTradingCompany : TtiCustomClient
	{
	}
	public class TtiSoleProprietorshipNo : TtiCustomClient
	{
	}
	public class TtiFoundationOrEndowmentOrFund : TtiCustomClient
	{
	}
	public class TtiLimitedPartnershipNo : TtiCustomClient
	{
	}
	public class TtiVoluntaryAssociation : TtiCustomClient
	{
	}
	public class TtiEconomicAssociation : TtiCustomClient
	{
	}
	public class TtiGeneralPartnershipWithSharedResponsibility : TtiCustomClient
	{
	}
	public class TtiPublicLimitedCompany : TtiCustomClient
	{
	}
	public class TtiNorwegianRegisteredForeignCompany : TtiCustomClient
	{
	}
	public class TtiResidentialCondominium : TtiCustomClient
	{
	}
	public class TtiHousingCooperative : TtiCustomClient
	{
	}
	public class TtiHousingAssociation : TtiCustomClient
	{
	}
	public class TtiPublicEnterprise : TtiCustomClient
	{
	}
	public class TtiOtherLegalPerson : TtiCustomClient
	{
	}
	/// <summary>
	/// The Danish legal-form classes below each pair with a Dk member of TPersonType.
	/// </summary>
	public class TtiPrivatpersonDk : TtiCustomClient
	{
	}
	public class TtiAktieselskabDk : TtiCustomClient
	{
	}
	public class TtiAndelsboligforeningDk : TtiCustomClient
	{
	}
	public class TtiAndelsmejeriDk : TtiCustomClient
	{
	}
	public class TtiAndelsselskabDk : TtiCustomClient
	{
	}
	public class TtiAndelsselskabMedBegraensetAnsvarDk : TtiCustomClient
	{
	}
	public class TtiAndenForeningDk : TtiCustomClient
	{
	}
	public class TtiAnpartsselskabDk : TtiCustomClient
	{
	}
	public class TtiBrugsforeningDk : TtiCustomClient
	{
	}
	public class TtiEnergiselskabDk : TtiCustomClient
	{
	}
	public class TtiEnkeltmandsvirksomhedDk : TtiCustomClient
	{
	}
	public class TtiErhvervsdrivendeFondDk : TtiCustomClient
	{
	}
	public class TtiFilialDk : TtiCustomClient
	{
	}
	public class TtiFondSelvejendeInstitutionDk : TtiCustomClient
	{
	}
	public class TtiForeningMedBegraensetAnsvarDk : TtiCustomClient
	{
	}
	public class TtiFrivilligForeningDk : TtiCustomClient
	{
	}
	public class TtiInteressentskabDk : TtiCustomClient
	{
	}
	public class TtiInvesteringsforeningDk : TtiCustomClient
	{
	}
	public class TtiIvaerksaetterselskabDk : TtiCustomClient
	{
	}
	public class TtiKommanditselskabDk : TtiCustomClient
	{
	}
	public class TtiMedarbejderinvesteringsselskabDk : TtiCustomClient
	{
	}
	public class TtiOffentligEjetVirksomhedDk : TtiCustomClient
	{
	}
	public class TtiPartnerselskabDk : TtiCustomClient
	{
	}
	public class TtiSelskabMedBegraensetAnsvarDk : TtiCustomClient
	{
	}
#endif
}
namespace tiCustomClientUnit.Units
{
	public sealed class tiCustomClientUnit
	{
		/// <summary>
		/// One name per TPersonType member, in declaration order; for example index 3
		/// (TypeCorporation) gives "Aktiebolag". The three "Privatperson" entries at 1, 8 and 24
		/// are separate types that share a display name, so a lookup by name is ambiguous.
		/// </summary>
		public static readonly string[] cPersonTypeNames = {
"Okänd typ","Privatperson","Ekonomisk förening","Aktiebolag","Stiftelse/Ideell förening","Handelsbolag","Kommanditbolag","Enskild firma","Privatperson","Aksjeselskap","Ansvarlig selskap med solidarisk ansvar","Enkeltpersonforetak","Stiftelse, legat, fond","Kommandittselskap","Forening, lag, innretning","amvirkeforetak (SA)","Ansvarlig selskap med delt ansvar","Almennaksjeselskap","Norskregistrert utenlands foretak","Eier seksjon sameie (Boligsameie)","Borettslag","Boligbyggelag","Offentlig foretak","Annen juridisk person","Privatperson","Aktieselskab","Andelsboligforening","Andelsmejeri","Andelsselskab","Andelsselskab med begrænset ansvar","Anden forening","Anpartsselskab","Brugsforening","Energiselskab","Enkeltmandsvirksomhed","Erhvervsdrivende fond","Filial","Fond/selvejende institution","Forening med begrænset ansvar","Frivillig forening","Interessentskab","Investeringsforening","Iværksætterselskab","Kommanditselskab","Medarbejderinvesteringsselskab","Offentlig ejet virksomhed","Partnerselskab","Selskab med begrænset ansvar","Enkelt bolag","Registrerat trossamfund","Bostadsrättsförening","Kommun/kommunalförbund"};
	}
}
