/*
 * Declares three model classes with no behaviour of their own. Each constructor passes its
 * arguments unchanged to TMd or, for TMvQuotationModel, to TIndLstMd. Two of the classes also
 * declare public string constants for use as keys. Each class's static constructor first runs the
 * type initializer of the shared unit type.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;

namespace RemovedModels_SVE2006_Unit
{
	[TUnitName("RemovedModels_SVE2006_Unit")]
	public partial class TMvDescriptionModel : TMd
	{
		/// <summary>
		/// These are compile-time constants: callers copy the value at build time, so changing one
		/// means rebuilding every assembly that uses it.
		/// </summary>
		public const string cAccountingPrincipleBaseModel = "accountingprinciples";

		public const string CCaption_label = "caption-label";

		public const string CHelptext_memo = "helptext-memo";

		public const string CDescriptiontext_memo = "descriptiontext-memo";

		/// <summary>
		/// All three classes point at the same unit type, and the runtime runs a type initializer
		/// at most once, so whichever class is touched first triggers it.
		/// </summary>
		static TMvDescriptionModel() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RemovedModels_SVE2006_Unit.Units.RemovedModels_SVE2006_Unit).TypeHandle);

		public TMvDescriptionModel([In] string Id)
			: base(Id)
		{
		}

		public TMvDescriptionModel([In] string Id, [In] string Caption)
			: base(Id, Caption)
		{
		}

		/// <summary>
		/// Builds the model from an XML element; FileVersion and Options go straight to the TMd
		/// constructor, with Options defaulting to 0.
		/// </summary>
		[TIdentifier("CreateXml")]
		public TMvDescriptionModel(IXMLNode ModelElement, string FileVersion, [In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			: base(ModelElement, FileVersion, Options)
		{
		}

		/// <summary>
		/// Empty body; any default state comes from the base constructor.
		/// </summary>
		public TMvDescriptionModel()
		{
		}
	}

	[TUnitName("RemovedModels_SVE2006_Unit")]
	public partial class TMvQuotationModel : TIndLstMd
	{
		static TMvQuotationModel() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RemovedModels_SVE2006_Unit.Units.RemovedModels_SVE2006_Unit).TypeHandle);

		public TMvQuotationModel([In] string Id)
			: base(Id)
		{
		}

		public TMvQuotationModel([In] string Id, [In] string Caption)
			: base(Id, Caption)
		{
		}

		/// <summary>
		/// Same XML construction path as the other two classes, but through TIndLstMd.
		/// </summary>
		[TIdentifier("CreateXml")]
		public TMvQuotationModel(IXMLNode ModelElement, string FileVersion, [In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			: base(ModelElement, FileVersion, Options)
		{
		}

		public TMvQuotationModel()
		{
		}
	}

	[TUnitName("RemovedModels_SVE2006_Unit")]
	public partial class TMvCompanyInfoModel : TMd
	{
		/// <summary>
		/// Except for cCompanyInfoModel, each constant is a lowercase hyphenated key ending in
		/// -edit, -combo, -chk or -endless.
		/// </summary>
		public const string cCompanyInfoModel = "CompanyInfo";

		public const string cAccountingSystemEdit = "accounting-system-edit";

		public const string cSupplierEdit = "supplier-edit";

		public const string cVatRegistrationEdit = "vat-registration-edit";

		public const string cLineOfBusinessEdit = "line-of-business-edit";

		public const string cAccountancy1Combo = "accountancy1-combo";

		public const string cVoluntaryLiabilityChk = "voluntary-liability-chk";

		public const string cBankNameEdit = "bankname-edit";

		public const string cContactPersonEdit = "contact-person-edit";

		public const string cPledgedAssetsEdit = "pledgedassets-edit";

		public const string cContingentLiabilityEdit = "contingent-liability-edit";

		public const string cAuthorizedSignatoryBank1Edit = "authorized-signatory-bank-1-edit";

		public const string cAuthorizedSignatoryBank2Edit = "authorized-signatory-bank-2-edit";

		public const string cProxygiver1Edit = "proxygiver1-edit";

		public const string cProxygiver2Edit = "proxygiver2-edit";

		public const string cAgreementListEndless = "agreementlist-endless";

		public const string cEstateListEndless = "estatelist-endless";

		public const string cOtherDataListEndless = "otherdatalist-endless";

		public const string cSpecificationEdit = "specification-edit";

		public const string cDescriptionEdit = "description-edit";

		public const string cReferenceEdit = "reference-edit";

		/// <summary>
		/// Shares the unit-type initializer with the two classes above.
		/// </summary>
		static TMvCompanyInfoModel() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RemovedModels_SVE2006_Unit.Units.RemovedModels_SVE2006_Unit).TypeHandle);

		public TMvCompanyInfoModel([In] string Id)
			: base(Id)
		{
		}

		public TMvCompanyInfoModel([In] string Id, [In] string Caption)
			: base(Id, Caption)
		{
		}

		[TIdentifier("CreateXml")]
		public TMvCompanyInfoModel(IXMLNode ModelElement, string FileVersion, [In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			: base(ModelElement, FileVersion, Options)
		{
		}

		public TMvCompanyInfoModel()
		{
		}
	}
}
