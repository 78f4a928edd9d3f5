/*
 * Static checks that decide, from a post code, whether an audit post carries risks and whether it
 * has a time of control. The two risk checks read the local language from the storage unit. Only
 * when that language equals "sve", ignoring case, do they exclude certain post codes; for any
 * other language every post has risks.
 */
using AuditStorageUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Vcl.Units;
using System.Runtime.InteropServices;

namespace MvAuditStepModelsUnit
{
	[TUnitName("MvAuditStepModelsUnit")]
	public class TPostHandler
	{
		public static bool PostHasRisks(TBaseAppStorageUnit AppStorageUnit, [In] string Post)
		{
			bool RESULTX = true;
			// A storage that is not a TAuditStorageUnit fails this cast.
			string Language = ((TAuditStorageUnit)AppStorageUnit).LocalLanguage;
			if (SysUtils.AnsiSameText(Language, "sve"))
			{
				// Ordinal comparison is case-sensitive, so "fr" or "sk" still count as having
				// risks.
				if ((0 == string.CompareOrdinal(Post, "FR") || 0 == string.CompareOrdinal(Post, "SK")))
					RESULTX = false;
				else
					RESULTX = true;
			}
			return RESULTX;
		}

		public static bool PostHasRisksOnAccountClaim(TBaseAppStorageUnit AppStorageUnit, [In] string Post)
		{
			bool RESULTX = true;
			string Language = ((TAuditStorageUnit)AppStorageUnit).LocalLanguage;
			if (SysUtils.AnsiSameText(Language, "sve"))
			{
				// Excludes the same codes as PostHasRisks, plus "ÅR".
				if ((0 == string.CompareOrdinal(Post, "FR") || 0 == string.CompareOrdinal(Post, "SK") || 0 == string.CompareOrdinal(Post, "ÅR")))
					RESULTX = false;
				else
					RESULTX = true;
			}
			return RESULTX;
		}

		public static bool PostHasTimeOfControl(string Post, out string UsedWhenRef)
		{
			// The language is not checked here. For example, "SK" returns false with UsedWhenRef
			// "w2", and "FR" returns true with UsedWhenRef null.
			bool RESULTX = (0 != string.CompareOrdinal(Post, "SK")) && (0 != string.CompareOrdinal(Post, "ÅR"));
			if (!RESULTX)
				UsedWhenRef = "w2";
			else
				UsedWhenRef = null;
			return RESULTX;
		}
	}
}
