/*
 * Holds process-wide risk and materiality option settings and loads them from an optional customer
 * XML file. When the type is first used, its static constructor allocates three option arrays,
 * initializes a long list of dependent units and then calls daq, which calls FillRiskOptions.
 * FillRiskOptions passes each recognised section of the file to a per-section reader, and each
 * reader overwrites one array slot per tag. With no file, ResetRiskOptions clears the inherent and
 * combined risk entries instead. The class also provides "t"/"f" string conversions for booleans
 * and text constants for account-claim changes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl; 
using Borland.Vcl.Units;
using MvModelUnit;
using ReTypes;
using GarvoLia;
using BaseAppStorageUnit;
using TemplatesUnit;
using CountryAppSpecificBaseUnit;
using CompDataUnit;
using CnvToIncludeProcessUnit;
using MvCompanyDescriptionUnit;
using MvUtilsUnit;
using RiskFrameUnit;
using AuditStepStructureBaseUnit;
using MvDocumentationGuideUnit;
using ReAptaSelectionTypeUnit;
using AuditStorageUnit;
using AuditConstUnit;
using AuditAppUnit;
using CyveviaSystemTypes;
using BasicXmlUnit;
using AuditConversionUnit;
using CYVEVIADateUnit;
using AuditStrings;
using CYVEVIAMessagesUnit;
using CountrySpecificBaseUnit;
using VersionUnit;

namespace MvAuditStepModelsUnit.Units
{
	/// <summary>
	/// All of its mutable state is in the three static option arrays, which the readers,
	/// ResetRiskOptions and the static constructor share.
	/// </summary>
	public sealed class MvAuditStepModelsUnit
	{
		private class TypeReferences
		{
			public TGuidColMd TGuidColMd;
			public TReWriteXmlParam TReWriteXmlParam;
			public TShortStrMd TShortStrMd;
			public TPostTypeMd TPostTypeMd;
			public TInternalControl TInternalControl;
			public TSubstantiveTesting TSubstantiveTesting;
			public TMateriality TMateriality;
			public TInherentRisk TInherentRisk;
			public TControlRisk TControlRisk;
			public TCombinedRisk TCombinedRisk;
			public TSelectionMain TSelectionMain;
			public TSelectionClient TSelectionClient;
			public TMaterialityOptionRec TMaterialityOptionRec;
			public TInherentRiskOptionRec TInherentRiskOptionRec;
			public string[] TCombinedRiskTexts;
			public TMaterialityOptionRec[] TMaterialityOptions;
			public TInherentRiskOptionRec[] TInherentRiskOptions;
			public TAccountClaimClearOption TAccountClaimClearOption;
			public TAccountClaimClearOptions TAccountClaimClearOptions;
			public TAccountClaim TAccountClaim;
			public TAccountClaimList TAccountClaimList;
			public TAccountClaimStatus TAccountClaimStatus;
			public TTypeOfControl TTypeOfControl;
			public TCtrlMd TCtrlMd;
			public TWcgwMd TWcgwMd;
			public TProcessMd TProcessMd;
			public TPostMd TPostMd;
			public TWhen TWhen;
			public TActiveStages TActiveStages;
			public TReviewType TReviewType;
			public TUpdateStages TUpdateStages;
			public TStepMd TStepMd;
			public TStepListUnderPostType TStepListUnderPostType;
			public TSortedStepsList TSortedStepsList;
			public TAuditStepHandler TAuditStepHandler;
			public TPostHandler TPostHandler;
		}

		/// <summary>
		/// Compares against "t" only, ignoring case: "t" and "T" give true, while "true", "f" and
		/// any other text give false.
		/// </summary>
		internal static bool StrToBoolean([In]string S)
		{
			return SysUtils.AnsiSameText(S, "t");
		}

		/// <summary>
		/// Writes the form that StrToBoolean reads back, so BooleanToStr(true) gives "t", which
		/// StrToBoolean turns back into true.
		/// </summary>
		internal static string BooleanToStr(bool B)
		{
			if (B)
						return "t";
			else
						return "f";
		}

		/// <summary>
		/// The account-claim change texts below are public constants, so their values are copied
		/// into any code that uses them at build time; changing one means rebuilding that code.
		/// </summary>
		public const string cAccountClaim_InherentRiskChanged = "InherentRisk changed";

		public const string cAccountClaim_ControlRiskChanged = "ControlRisk changed";

		public const string cAccountClaim_CombinedRiskChanged = "CombinedRisk changed";

		public const string cAccountClaim_Cleared = "account claim cleared";

		public const string cAccountClaim_DateChanged = "Date changed";

		public const string cAccountClaim_EssentialChanged = "Essential changed";

		public const string cAccountClaim_EvaluationTextChanged = "EvaluationText changed";

		public const string cAccountClaim_FulfillmentChanged = "Fulfillment changed";

		public const string cAccountClaim_PostTypeItemRefChanged = "PostTypeItemRef changed";

		public const string cAccountClaim_ReferenceChanged = "Reference changed";

		public const string cAccountClaim_SignatureChanged = "Signature changed";

		/// <summary>
		/// Six texts indexed by casting a TCombinedRisk value to int; ReadCombinedRiskText fills
		/// them from the combined-risk section, and ResetRiskOptions clears them.
		/// </summary>
		internal static string[] CombinedRiskTexts;

		/// <summary>
		/// Four entries indexed by (int)TMateriality, written here by ReadMaterialityOption.
		/// </summary>
		internal static TMaterialityOptionRec[] MaterialityOptions;

		/// <summary>
		/// Four entries indexed by (int)TInherentRisk, set by ReadInherentRiskOption and
		/// ResetRiskOptions.
		/// </summary>
		internal static TInherentRiskOptionRec[] InherentRiskOptions;

		/// <summary>
		/// Resets slot M to empty text, use on and no customer override before looking for the tag,
		/// so a missing tag leaves these defaults rather than values from an earlier load.
		/// </summary>
		internal static void ReadMaterialityOption(IXMLNode Node, [In]string TagName, TMateriality M)
		{
			Object useValue = default(Object);
			IXMLNode optionNode;

			MaterialityOptions[(int)M].Text = "";
			MaterialityOptions[(int)M].UseMateriality = true;
			MaterialityOptions[(int)M].CustomerOverridesUse = false;
			// Searches only the section's own child list, so a tag nested deeper is not found.
			optionNode = Node.GetChildNodes().FindNode(TagName, "");
			if (optionNode != null)
			{
				MaterialityOptions[(int)M].Text = SysUtils.Trim(optionNode.GetText());
				useValue = optionNode.GetAttributeNS("use", "");
				// Any present use value counts as a customer choice, and CustomerOverridesUse
				// becomes true in every such case. Use stays on unless the value equals "false"
				// ignoring case: use="False" turns it off, while use="no" or use="0" keeps it on.
				if (!Variants.VarIsNull(useValue))
				{
					MaterialityOptions[(int)M].UseMateriality = !SysUtils.AnsiSameText(Convert.ToString(useValue), "false");
					MaterialityOptions[(int)M].CustomerOverridesUse = true;
				}
			}
		}

		/// <summary>
		/// Follows the same reset-then-read steps as ReadMaterialityOption, applied to slot Ir of
		/// InherentRiskOptions with UseRisk as the use flag. For example, &lt;high use="FALSE"&gt;
		/// High &lt;/high&gt; gives Text "High", UseRisk false and CustomerOverridesUse true.
		/// </summary>
		internal static void ReadInherentRiskOption(IXMLNode Node, [In]string TagName, TInherentRisk Ir)
		{
			Object useValue = default(Object);
			IXMLNode optionNode;

			InherentRiskOptions[(int)Ir].Text = "";
			InherentRiskOptions[(int)Ir].UseRisk = true;
			InherentRiskOptions[(int)Ir].CustomerOverridesUse = false;
			optionNode = Node.GetChildNodes().FindNode(TagName, "");
			if (optionNode != null)
			{
				InherentRiskOptions[(int)Ir].Text = SysUtils.Trim(optionNode.GetText());
				useValue = optionNode.GetAttributeNS("use", "");
				if (!Variants.VarIsNull(useValue))
				{
					InherentRiskOptions[(int)Ir].UseRisk = !SysUtils.AnsiSameText(Convert.ToString(useValue), "false");
					InherentRiskOptions[(int)Ir].CustomerOverridesUse = true;
				}
			}
		}

		/// <summary>
		/// Clears slot Cmr first, then stores the trimmed text of the matching child if there is
		/// one; no use attribute is read for combined risk.
		/// </summary>
		internal static void ReadCombinedRiskText(IXMLNode Node, [In]string TagName, TCombinedRisk Cmr)
		{
			IXMLNode textNode;

			CombinedRiskTexts[(int)Cmr] = "";
			textNode = Node.GetChildNodes().FindNode(TagName, "");
			if (textNode != null)
						CombinedRiskTexts[(int)Cmr] = SysUtils.Trim(textNode.GetText());
		}

		/// <summary>
		/// Used when no options file exists: it turns UseRisk on and clears Text for the four
		/// inherent-risk slots, and clears all six combined-risk texts. The materiality slots and
		/// the CustomerOverridesUse flags are left as they are.
		/// </summary>
		internal static void ResetRiskOptions()
		{
			InherentRiskOptions[0].UseRisk = true;
			InherentRiskOptions[1].UseRisk = true;
			InherentRiskOptions[2].UseRisk = true;
			InherentRiskOptions[3].UseRisk = true;
			InherentRiskOptions[0].Text = "";
			InherentRiskOptions[1].Text = "";
			InherentRiskOptions[2].Text = "";
			InherentRiskOptions[3].Text = "";
			CombinedRiskTexts[0] = "";
			CombinedRiskTexts[1] = "";
			CombinedRiskTexts[2] = "";
			CombinedRiskTexts[3] = "";
			CombinedRiskTexts[4] = "";
			CombinedRiskTexts[5] = "";
		}

		/// <summary>
		/// Sections are matched by local name, ignoring case, and other children are skipped. A
		/// section missing from the file leaves its slots holding whatever they held before. A
		/// section that appears twice ends with the later one's values, since each reader resets
		/// its slot first.
		/// </summary>
		internal static void FillRiskOptions()
		{
			IXMLNode childNode;
			IXMLNode sectionNode;
			string optionsPath;
			IXMLDocument document;

			// ExtractFilePath keeps the trailing backslash, so an executable at C:\Audit\App.exe
			// gives C:\Audit\customer\options.xml.
			optionsPath = SysUtils.ExtractFilePath(Forms.Application.ExeName) + "customer\\options.xml";
			if (SysUtils.FileExists(optionsPath))
			{
				document = new TXMLDocument(null);
				document.SetOptions(0);
				document.SetActive(true);
				// Whitespace is preserved both in the parse options and on the underlying DOM
				// document before loading. The readers trim every text they store, so surrounding
				// spaces never reach the arrays.
				document.SetParseOptions(document.GetParseOptions() | (TParseOptions)(1 << (int)TParseOption.poPreserveWhiteSpace));
				((IDOMParseOptions)document.GetDOMDocument()).preserveWhiteSpace = true;
				document.LoadFromFile(optionsPath);
				if (document.GetDocumentElement() != null)
				{
					 // lastIndex is taken once before the loop; a root element with no children
					 // gives -1, and the body does not run.
					 for (int index = 0, lastIndex = document.GetDocumentElement().GetChildNodes().GetCount( )- 1; index <= lastIndex; index++)
					{
						childNode = document.GetDocumentElement().GetChildNodes().Get(index);
						sectionNode = childNode;
						if (SysUtils.AnsiSameText(sectionNode.GetLocalName(), "materiality"))
								{
									ReadMaterialityOption(sectionNode, "blank", TMateriality.mtBlank);
									ReadMaterialityOption(sectionNode, "low", TMateriality.mtLow);
									ReadMaterialityOption(sectionNode, "medium", TMateriality.mtMedium);
									ReadMaterialityOption(sectionNode, "high", TMateriality.mtHigh);
								}
						else
							if (SysUtils.AnsiSameText(sectionNode.GetLocalName(), "inherent-risk"))
								{
									ReadInherentRiskOption(sectionNode, "blank", TInherentRisk.irBlank);
									ReadInherentRiskOption(sectionNode, "low", TInherentRisk.irLow);
									ReadInherentRiskOption(sectionNode, "medium", TInherentRisk.irMedium);
									ReadInherentRiskOption(sectionNode, "high", TInherentRisk.irHigh);
								}
						else
							if (SysUtils.AnsiSameText(sectionNode.GetLocalName(), "combined-risk"))
								{
									ReadCombinedRiskText(sectionNode, "blank", TCombinedRisk.cmrBlank);
									ReadCombinedRiskText(sectionNode, "lowest", TCombinedRisk.cmrLowest);
									ReadCombinedRiskText(sectionNode, "lower", TCombinedRisk.cmrLower);
									ReadCombinedRiskText(sectionNode, "medium", TCombinedRisk.cmrMedium);
									ReadCombinedRiskText(sectionNode, "higher", TCombinedRisk.cmrHigher);
									ReadCombinedRiskText(sectionNode, "highest", TCombinedRisk.cmrHighest);
								}
					}

				}
				// Drops the document reference once all sections are read; ResetRiskOptions is not
				// called on this path.
				document = null;
				return;
			}
			else
					ResetRiskOptions();
		}

		/// <summary>
		/// Runs FillRiskOptions once from the static constructor, so the options file is read a
		/// single time per process. Later edits to the file are not picked up unless
		/// FillRiskOptions is called again.
		/// </summary>
		public static void daq()
		{
			FillRiskOptions();
		}
		
		static MvAuditStepModelsUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit).TypeHandle);
			// The arrays are created before daq and before the dependency chain because
			// FillRiskOptions and ResetRiskOptions index into them and would fail on null arrays.
			// The sizes 6, 4 and 4 match the six combined-risk tags and the four materiality and
			// four inherent-risk tags.
			CombinedRiskTexts = new string[6];
			MaterialityOptions = new TMaterialityOptionRec[4];
			InherentRiskOptions = new TInherentRiskOptionRec[4];
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ReTypes.Units.ReTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::GarvoLia.Units.GarvoLia).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TemplatesUnit.Units.TemplatesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CountryAppSpecificBaseUnit.Units.CountryAppSpecificBaseUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CompDataUnit.Units.CompDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CnvToIncludeProcessUnit.Units.CnvToIncludeProcessUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStepStructureBaseUnit.Units.AuditStepStructureBaseUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ReAptaSelectionTypeUnit.Units.ReAptaSelectionTypeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditConstUnit.Units.AuditConstUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditAppUnit.Units.AuditAppUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::BasicXmlUnit.Units.BasicXmlUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditConversionUnit.Units.AuditConversionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStrings.Units.AuditStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::VersionUnit.Units.VersionUnit).TypeHandle);
			// Runs after Forms, SysUtils and the XML units above, which FillRiskOptions uses to
			// find the executable and parse the file.
			daq();
		}
	}
}
