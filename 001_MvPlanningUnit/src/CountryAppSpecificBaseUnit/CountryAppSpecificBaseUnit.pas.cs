/*
 * Supplies the default country-specific texts and settings of an audit application through virtual
 * methods that subclasses can override. Most of these methods return fixed values, but the
 * update-related ones throw until a subclass overrides them. The status-line text is built from
 * the global audit application's active storage unit, combining firm name, a lock marker and the
 * financial year. Two static helpers check and remap account-claim codes d1–d12, based on the
 * audit-step version and on whether a post is an income post. Switch lookups turn file-name
 * formats and conversion types into display labels, and the remaining members forward object calls
 * to TObjectHelper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AccountUnit;
using AuditAppUnit.Units;
using AuditStorageUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using CompDataUnit;
using FileNameComposerUnit;
using MvAuditStepModelsUnit;
using OptionsUnit;
using ReTypes;

namespace CountryAppSpecificBaseUnit
{
	/// <summary>Base class to TAppUtils, there defines the country specific functions for the audit application.</summary>
	[TUnitName("CountryAppSpecificBaseUnit")]
	public partial class TBaseCountryAppUtils
	{
		
		/// <summary>
		/// Reads the active storage unit once into a local, so the firm name, lock state and
		/// financial year all come from the same unit. The result starts with one prefix for
		/// templates and another for client files, then the firm name, then the financial-year text
		/// from GetFinancialYearText.
		/// </summary>
		public virtual string GetStatusLineText(bool IsTemplate)
		{
			cd tp = default(cd);
			tp.AuditStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
			string tmp = TCompData.GetFirmName(tp.AuditStorageUnit);
			// StrCmp treats null as empty, so a null firm name also gets the fixed placeholder.
			if ((StrCmp(tmp, "")) == 0)
				tmp = "Inget företagsnamn angivet";
			// The lock marker and its date are added only when a unit exists, the user has locked
			// the file, and the text is not for a template.
			if (((tp.AuditStorageUnit != null)) && tp.AuditStorageUnit.UserHasLockedFile && !IsTemplate)
				tmp = ((tmp) + (" [")) + ("LÅST FIL") + (" ") + tp.AuditStorageUnit.UserHasLockedFileDate + ("]");
			if (IsTemplate)
				return Borland.Vcl.Units.SysUtils.Format("Mall: %0:S %1:S", new object[]{tmp, GetFinancialYearText(ref tp)});
			else
				return Borland.Vcl.Units.SysUtils.Format("Klient: %0:S %1:S", new object[]{tmp, GetFinancialYearText(ref tp)});
		}
		/// <summary>
		/// The base version always returns an empty string, so there is no connection text unless a
		/// subclass overrides it.
		/// </summary>
		public virtual string GetStatusLineFileConnectionText(TBaseAppStorageUnit AppStorageUnit)
		{
			return "";
		}
		/// <summary>
		/// Template extension and list file name are plain constants that a subclass can override.
		/// </summary>
		public virtual string AuditTemplateExt()
		{
			return "rem";
		}
		public virtual string AuditTemplate_ListTopFile()
		{
			return "mallrs.rem";
		}
		/// <summary>
		/// Empty hook: the base class performs no directory validation.
		/// </summary>
		public virtual void ValidateApplicationDirectory()
		{
		}
		/// <summary>
		/// These three update settings have no usable default and throw on the base class, so any
		/// subclass whose update path calls them must override all three.
		/// </summary>
		public virtual string UpdateHost()
		{
			throw new Exception("Update your T<lang>AppUtils.UpdateHost prev ReVar.cUpdateHost");
		}
		public virtual string UpdateHostPath()
		{
			throw new Exception("Update your T<lang>AppUtils.UpdateHostPath prev ReVar.cUpdateHostPath");
		}
		public virtual string UpdateAppId()
		{
			throw new Exception("Update your T<lang>AppUtils.UpdateAppId prev ReVar.TApp_Glo.UpdateAppId");
		}
		public virtual string UpdateXmlIndex()
		{
			return "re";
		}
		/// <summary>
		/// Instance checking is off by default; a subclass turns it on by overriding.
		/// </summary>
		public virtual bool UseInstanceCheck()
		{
			return false;
		}
		public virtual string RunMultipleInstancesMsg()
		{
			return "You are about to launch Audit, but the application\r\nis already running. Do you want to revert to the already running\r\nprogram?\r\n\r\nIf you answer \"No\" You are about to run multiple versions\r\nsimultaneously.";
		}
		
		/// <summary>
		/// All default percentages are kept as text, not numbers, in the returned struct.
		/// </summary>
		public virtual TKeyOnPlanDefault KeyOnPlanDefaultValues()
		{
			var tmp = default(TKeyOnPlanDefault);
			tmp.Percent1 = "5";
			tmp.Percent2 = "2";
			tmp.Percent3 = "2";
			tmp.Percent4 = "2";
			tmp.Percent5 = "4";
			tmp.PercentWO = "85";
			return tmp;
		}
		public virtual int MaxAccountsManagerYears()
		{
			return 6;
		}
		/// <summary>
		/// The default format is also one of the flags combined in UsedFileNameComposers below.
		/// </summary>
		public virtual TFileNameFormat DefaultFileNameComposer()
		{
			return FileNameComposerUnit.TFileNameFormat.fnfCustNo_Name_FinancialYear;
		}
		public virtual TFileNameFormats UsedFileNameComposers()
		{
			// These eight flags match the eight cases handled by FileNameComposerVisualName, so a
			// format added here needs a label there too.
			return FileNameComposerUnit.TFileNameFormats.fnfName_Year | FileNameComposerUnit.TFileNameFormats.fnfCustNo_Year | FileNameComposerUnit.TFileNameFormats.fnfName_CustNo_Year | FileNameComposerUnit.TFileNameFormats.fnfCustNo_FinancialYear | FileNameComposerUnit.TFileNameFormats.fnfName_FinancialYear | FileNameComposerUnit.TFileNameFormats.fnfSSN_FinancialYear | FileNameComposerUnit.TFileNameFormats.fnfCustNo_Name_FinancialYear | FileNameComposerUnit.TFileNameFormats.fnfSSN_Name_FinancialYear;
		}		
		/// <summary>
		/// Not virtual: labels are the same for every subclass, and any unlisted format throws,
		/// with its integer value in the message.
		/// </summary>
		public string FileNameComposerVisualName(TFileNameFormat FileNameFormat)
		{
			switch (FileNameFormat)
			{
				case FileNameComposerUnit.TFileNameFormat.fnfName_Year:
					return "Företagsnamn + År";
				case FileNameComposerUnit.TFileNameFormat.fnfCustNo_Year:
					return "Klientnr + År";
				case FileNameComposerUnit.TFileNameFormat.fnfName_CustNo_Year:
					return "Företagsnamn + Klientnr + År";
				case FileNameComposerUnit.TFileNameFormat.fnfCustNo_FinancialYear:
					return "Klientnr + Räkenskapsår";
				case FileNameComposerUnit.TFileNameFormat.fnfName_FinancialYear:
					return "Företagsnamn + Räkenskapsår";
				case FileNameComposerUnit.TFileNameFormat.fnfSSN_FinancialYear:
					return "Organisationsnummer + Räkenskapsår";
				case FileNameComposerUnit.TFileNameFormat.fnfCustNo_Name_FinancialYear:
					return "Klientnr + Företagsnamn + Räkenskapsår";
				case FileNameComposerUnit.TFileNameFormat.fnfSSN_Name_FinancialYear:
					return "Organisationsnummer + Företagsnamn + Räkenskapsår";
				default:
					throw new Exception("Internal error: FileNameComposerVisualName called with unknown parameter " + Borland.Vcl.Units.SysUtils.IntToStr((int) FileNameFormat));
			}
		}
		/// <summary>
		/// The base class returns the default value of the type, so no conversion types are offered
		/// unless a subclass overrides this.
		/// </summary>
		public virtual TConvTypes ConversionIDs()
		{
			return default(TConvTypes);
		}
		/// <summary>
		/// The base default is false for every conversion type.
		/// </summary>
		public virtual bool ConversionIDRegistryDefaultV(TConvType ConvType)
		{
			return false;
		}
		/// <summary>
		/// Covers eleven conversion types; any other value throws with its integer value in the
		/// message.
		/// </summary>
		public string ConversionIDVisualLabel(TConvType ConvType)
		{
			switch (ConvType)
			{
				case TConvType.ctEmptSign:
					return "Ta bort alla datum/signaturer";
				case TConvType.ctEmptAccRef:
					return "Ta bort alla referenser i Kontosammanställningen på alla BR-/RR-sidor";
				case TConvType.ctEmptCheckL:
					return "Töm alla checklistor (bockar och noteringar)";
				case TConvType.ctUpdCheckL:
					return "Uppdatera till senaste version av alla checklistor";
				case TConvType.ctUpdAudStep:
					return "Uppdatera till senaste version av åtgärdsbanken. Notera att alla egna anpassningar försvinner";
				case TConvType.ctUpdTempl:
					return "Uppdatera till senaste version av ordbehandlingsmallen";
				case TConvType.ctEmptPL5:
					return "Nollställ alla inställningar i Väsentlighets- och riskbedömningen";
				case TConvType.ctEmptIRisc:
					return "Nollställ alla registrerade inneboende, betydande och oegentlighetsrisker";
				case TConvType.ctRinseExtDoc:
					return "Ta bort alla bifogade externa filer som tillhör räkenskapsår äldre än 1 år";
				case TConvType.ctCreatePDF:
					return "Vill du skapa en PDF av hela dokumentationen (exkl bifogade externa filer)?\r\nDen kommer att sparas i samma mapp som föregående års revisionsfil.";
				case TConvType.ctRinseLYExtDoc:
					return "Ta bort alla bifogade externa filer som tillhör föregående räkenskapsår";
				default:
					throw new Exception("Internal error: ConversionIDVisualLabel called with unknown parameter " + Borland.Vcl.Units.SysUtils.IntToStr((int) ConvType));
			}
		}
		
		/// <summary>
		/// Handles the same eleven types as ConversionIDVisualLabel, so a new conversion type has
		/// to be added to both switches.
		/// </summary>
		public string ConversionIDVisualHelpText(TConvType ConvType)
		{
			switch (ConvType)
			{
				case TConvType.ctEmptSign:
					return "Tar bort alla datum och signaturer som sattes i fjorårets revisionsfil.";
				case TConvType.ctEmptAccRef:
					return "Tar bort alla fjorårets referenser i Kontosammanställningen på alla BR-/RR-sidor.";
				case TConvType.ctEmptCheckL:
					return "Tar bort alla fjorårets bockar och noteringar i alla checklistor.\r\n\r\n(Detta kan även göras för varje enskild checklista på respektive sida i det nya årets revisionsfil.)";
				case TConvType.ctUpdCheckL:
					return "Uppdatera till senaste version av alla checklistor - HelpText";
				case TConvType.ctUpdAudStep:
					return "Uppdatera till senaste version av åtgärdsbanken. Notera att alla egna anpassningar försvinner - HelpText";
				case TConvType.ctUpdTempl:
					return "Uppdatera till senaste version av ordbehandlingsmallen - HelpText";
				case TConvType.ctEmptPL5:
					return "Nollställer alla inställningar på sidan Bedömning av väsentlighet och risk.\r\n\r\n(Nya/ändrade inställningar kan alltid göras på den sidan med knappen \"Guide för väsentlighet och risk\".)";
				case TConvType.ctEmptIRisc:
					return "Vid nollställning av alla registrerade inneboende, betydande och oegentlighetsrisker från föregående års fil, måste alla risker sättas på nytt i det nya årets revisionsfil.\r\nÄven satta kryss för B. risk på åtgärder på arbetssidorna (BR/RR) kommer att tömmas.";
				case TConvType.ctRinseExtDoc:
					return "Tar bort alla bifogade externa filer som tillhör räkenskapsår äldre än 1 år.\r\nFöregående räkenskapsårs bifogade filer och Årsoberoende dokument behålls alltid.\r\n\r\n(Bifogade filer som tas bort i det nya årets revisionsfil finns fortfarande kvar i tidigare års revisionsfil/-er!\r\nFördel med att ta bort äldre års bifogade filer, som inte behövs för det nya årets revisionsdokumentation, är även att revisionsfilen blir mindre och går snabbare att öppna/spara.)";
				case TConvType.ctCreatePDF:
					return "Skapa en PDF av dokumentationen (exkl bifogade externa filer) som sparas i samma mapp som föregående års revisionsfil - HelpText";
				case TConvType.ctRinseLYExtDoc:
					return "Tar bort alla bifogade externa filer som tillhör föregående räkenskapsår.\r\nÅrsoberoende dokument behålls alltid.\r\n\r\n(Bifogade filer som tas bort i det nya årets revisionsfil finns fortfarande kvar i tidigare års revisionsfil/-er!\r\nFördel med att ta bort äldre års bifogade filer, som inte behövs för det nya årets revisionsdokumentation, är även att revisionsfilen blir mindre och går snabbare att öppna/spara.)";
				default:
					throw new Exception("Internal error: ConversionIDVisualHelpText called with unknown parameter " + Borland.Vcl.Units.SysUtils.IntToStr((int) ConvType));
			}
		}
		/// <summary>
		/// When the active unit's audit-step version is not guided, every code is accepted.
		/// Otherwise income posts accept d1–d6 and all other posts accept d7–d12. Comparisons are
		/// exact and ordinal, so "D1" or " d1" fail. Example: an income post with "d7" gives false,
		/// and a non-income post with "d7" gives true.
		/// </summary>
		[TMethod(MethodKind.vtkStaticMethod)]
		public static bool CheckACtoPostInRange(ff Self, string Post, string AC)
		{
			TAuditStorageUnit tp = null;
			bool result = false;
			tp = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
			// The version check runs before the null check, so a non-guided result returns true
			// even without a storage unit.
			if ((TAuditStepHandler.GetAuditStepVersion(tp)) == ReTypes.GuidedAuditTypes.gtNoneGuidedAudit)
				result = true;
			else if (tp != null)
			{
				// Only the post's account type decides which group of codes is valid; the code
				// itself is never parsed as a number.
				if ((TAccountManager.GetPostAccountType(TAccountManager.hp.bov, tp, Post)) == ReTypes.TPostAccountType.pacIncome)
				{
					if (((StrCmp(AC, "d1")) == 0) || ((StrCmp(AC, "d2")) == 0) || ((StrCmp(AC, "d3")) == 0) || ((StrCmp(AC, "d4")) == 0) || ((StrCmp(AC, "d5")) == 0) || ((StrCmp(AC, "d6")) == 0))
						result = true;
				}
				else if (((StrCmp(AC, "d7")) == 0) || ((StrCmp(AC, "d8")) == 0) || ((StrCmp(AC, "d9")) == 0) || ((StrCmp(AC, "d10")) == 0) || ((StrCmp(AC, "d11")) == 0) || ((StrCmp(AC, "d12")) == 0))
					result = true;
			}
			return result;
		}
		/// <summary>
		/// Throws when the audit is not guided. For income posts, d1–d7 and d9 keep their code. For
		/// other posts, d1–d6 move up by six to d7–d12, while d7 and d9 stay unchanged. Any other
		/// code returns an empty string, so callers can tell an unmapped code apart. Example: a
		/// non-income post with "d4" returns "d10".
		/// </summary>
		[TMethod(MethodKind.vtkStaticMethod)]
		public static string GetAccontClaimConvertVer100ToVer101(ff Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string AC, [In] string Post)
		{
			TAuditStorageUnit tp = null;
			string result = "";
			tp = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
			if ((TAuditStepHandler.GetAuditStepVersion(tp)) == ReTypes.GuidedAuditTypes.gtNoneGuidedAudit)
			{
				throw new Exception("There is someting wrong here a Convert is not to be done now ->TBaseCountryAppUtils.GetAccontClaimConvertVer100ToVer101");
			}
			// With no active storage unit nothing is mapped and the empty string is returned.
			if (tp != null)
			{
				if ((TAccountManager.GetPostAccountType(TAccountManager.hp.bov, tp, Post)) == ReTypes.TPostAccountType.pacIncome)
				{
					if ((StrCmp(AC, "d1")) == 0)
						result = "d1";
					else if ((StrCmp(AC, "d2")) == 0)
						result = "d2";
					else if ((StrCmp(AC, "d3")) == 0)
						result = "d3";
					else if ((StrCmp(AC, "d4")) == 0)
						result = "d4";
					else if ((StrCmp(AC, "d5")) == 0)
						result = "d5";
					else if ((StrCmp(AC, "d6")) == 0)
						result = "d6";
					else if ((StrCmp(AC, "d7")) == 0)
						result = "d7";
					else if ((StrCmp(AC, "d9")) == 0)
						result = "d9";
				}
				else if ((StrCmp(AC, "d1")) == 0)
					result = "d7";
				else if ((StrCmp(AC, "d2")) == 0)
					result = "d8";
				else if ((StrCmp(AC, "d3")) == 0)
					result = "d9";
				else if ((StrCmp(AC, "d4")) == 0)
					result = "d10";
				else if ((StrCmp(AC, "d5")) == 0)
					result = "d11";
				else if ((StrCmp(AC, "d6")) == 0)
					result = "d12";
				else if ((StrCmp(AC, "d7")) == 0)
					result = "d7";
				else if ((StrCmp(AC, "d9")) == 0)
					result = "d9";
			}
			return result;
		}
		
		/// <summary>
		/// Instance members from here forward directly to TObjectHelper and add no logic of their
		/// own.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// Static forwarders take the instance explicitly as Self and pass it on unchanged.
		/// </summary>
		[TMethod(MethodKind.vtkStaticMethod)]
		public static string ClassName(ff Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(MethodKind.vtkStaticMethod)]
		public static bool ClassNameIs(ff Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(MethodKind.vtkStaticMethod)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(ff Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(MethodKind.vtkStaticMethod)]
		public static Type ClassInfo(ff Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(MethodKind.vtkStaticMethod)]
		public static bool InheritsFrom(ff Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(MethodKind.vtkStaticMethod)]
		public static System.Reflection.MemberInfo MethodAddress(ff Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(MethodKind.vtkStaticMethod)]
		public static string MethodName(ff Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Financial year 1 is used only when its start is non-empty; otherwise the status line
		/// gets an empty financial-year part instead of whatever GetWholeFinancialYear would
		/// return.
		/// </summary>
		private static string GetFinancialYearText([In] ref cd statusLine)
		{
			if ((StrCmp(TCompData.GetStartFinancialYear(statusLine.AuditStorageUnit, 1), "")) != 0)
				return TCompData.GetWholeFinancialYear(statusLine.AuditStorageUnit, 1);
			else
				return "";
		}
		/// <summary>
		/// Compares ordinally, byte for byte, with null mapped to empty, so StrCmp(null, "") is 0
		/// and case or culture never makes two codes equal.
		/// </summary>
		private static int StrCmp(string Left, string Right)
		{
			return string.CompareOrdinal(Left ?? "", Right ?? "");
		}
		/// <summary>
		/// Forces the class constructor of
		/// CountryAppSpecificBaseUnit.Units.CountryAppSpecificBaseUnit to run before this class is
		/// first used, so whatever that constructor sets up exists by then.
		/// </summary>
		static TBaseCountryAppUtils()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CountryAppSpecificBaseUnit.Units.CountryAppSpecificBaseUnit).TypeHandle);
		}
	}
}
