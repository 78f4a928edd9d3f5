/*
 * Maps Windows locale ids to language names and back, escapes control characters, builds LCID and
 * language-id values, and loads a translated resource module. Both lookups share one static list,
 * FLocaleInfos, which is built on first use from every .NET culture and then sorted and thinned of
 * repeated ids. LoadNewResourceModule chains the helpers: it derives a file name, loads the file
 * as data, compares checksums and passes the handle to SetResourceHInstance. ModifyLowerAnsi and
 * RestoreLowerAnsi form an encode/decode pair.
 */
using Borland.Vcl;
namespace LocalizationUtilsUnit
{
	using Borland.Delphi;
	
	[TUnitName("LocalizationUtilsUnit")]
	public partial class TLocalizationUtils
	{
		/// <summary>
		/// Forces LocalizationUtilsUnit's static initialization. That unit supplies
		/// CompareLocaleInfo and cCannotSetResourceHInstance, both used below.
		/// </summary>
		static TLocalizationUtils()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.LocalizationUtilsUnit).TypeHandle);
		}

		public TLocalizationUtils()
		{
		}
		
		/// <summary>
		/// Stays null until InitLocaleInfo first runs; after that, every lookup reuses the same
		/// list.
		/// </summary>
		internal static Borland.Vcl.TObjectList FLocaleInfos;

		/// <summary>
		/// Locale id and language list
		/// </summary>
		[TMethod(4u)]
		internal static void InitLocaleInfo(TLocalizationUtilsClass Self)
		{
			// Builds the list only once. Each culture adds a language-only entry and a full entry,
			// and RemoveDuplicates then collapses entries that share a LocaleId.
			if (FLocaleInfos == null)
			{
				FLocaleInfos  = new Borland.Vcl.TObjectList();
				foreach (System.Globalization.CultureInfo Loce in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures))
				{
					AddInfo(Loce, false);
					AddInfo(Loce, true);
				}

				RemoveDuplicates();
			}
		}
		
		internal static void AddInfo(System.Globalization.CultureInfo aCultureInfo, bool AddSubLanguage)
		{
			TLocaleInfo Info = new TLocaleInfo();
			// A full entry keeps the whole LCID and the culture name. A language-only entry keeps
			// only the low 10 bits, the primary-language field that MakeLangID fills, together
			// with the two-letter name; an LCID of 0x0409 gives 0x009.
			if (AddSubLanguage)
			{
				Info.LocaleId   = unchecked((System.UInt32)aCultureInfo.LCID); 
				Info.LanguageId = aCultureInfo.Name;
			}
			else
			{
				Info.LocaleId   = unchecked((uint)(aCultureInfo.LCID & 0x3FF));
				Info.LanguageId = aCultureInfo.TwoLetterISOLanguageName;
			}
			
			FLocaleInfos.Add(Info);
		}
		
		internal static void RemoveDuplicates()
		{
			// The sort must come first, because the loop only compares neighbours. Walking
			// backwards lets Delete(I+1) remove the later of two equal ids without shifting
			// indexes still to visit, and the lower-index entry survives. Lists with fewer than
			// two items skip the loop.
			FLocaleInfos.Sort(new Borland.Vcl.TListSortCompare(Units.LocalizationUtilsUnit.CompareLocaleInfo));
			int I = FLocaleInfos.Count-2;
			if (I>=0)
				do
				{
					if (((TLocaleInfo)(FLocaleInfos[I])).LocaleId == ((TLocaleInfo)(FLocaleInfos[I+1])).LocaleId)
						FLocaleInfos.Delete(I+1);
					-- I;
				}
				while (!(I < 0));
		}
		
		internal static bool CheckDLLCrc(int Handle)
		{
			bool Result;
			int aChecksum=0, aOur = 0;
			// The result is true only when both checksum calls return non-zero and the two values
			// are equal. If a call fails, the comparison is skipped.
			Result = (imports.Windows.CheckSumMappedFile(Handle, ref aChecksum) != System.IntPtr.Zero)
			  && (imports.Windows.CheckSumMappedFile(Borland.Vcl.Units.WinUtils.HInstance(), ref aOur) != System.IntPtr.Zero);
			if (Result)
				Result = aOur == aChecksum;
			return Result;
		}
		
		internal static int SetResourceHInstance(int NewInstance)
		{
			int Result  = 0;
			// Looks for a loaded assembly whose first module's instance handle equals HInstance.
			// On a match it returns NewInstance; otherwise it returns 0, which
			// LoadNewResourceModule treats as failure.
			foreach (System.Reflection.Assembly Loce in System.AppDomain.CurrentDomain.GetAssemblies())
			{
				if (System.Runtime.InteropServices.Marshal.GetHINSTANCE(Loce.GetModules()[0]) == Borland.Vcl.Units.WinUtils.HInstance())
				{
					Result = NewInstance;
					break;
				}
			}
			
			return Result;
		}
		
		/// <summary>
		/// GetLanguageId
		/// </summary>
		public static string GetLanguageId(uint LocaleId)
		{
			int I;
			
			// Searches in list order and returns the first entry with an equal LocaleId. If none
			// matches, it raises an Exception carrying the id.
			InitLocaleInfo(TLocalizationUtilsClass.Instance);
			for (I = 0; I<FLocaleInfos.Count; ++ I)
				if (((TLocaleInfo)(FLocaleInfos[I])).LocaleId == LocaleId)
					return ((TLocaleInfo)(FLocaleInfos[I])).LanguageId;

			throw Borland.Vcl.ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.GetMetaFromHandle(typeof(System.Exception).TypeHandle), "TLocalizationUtils.GetLanguageId: Language id not found.(%d)", new object[]{LocaleId});
		}
		
		/// <summary>
		/// GetLocaleId
		/// </summary>
		public static uint GetLocaleId(string LanguageId)
		{
			int I;

			InitLocaleInfo(TLocalizationUtilsClass.Instance);
			// Null and empty names count as equal. string.Equals is ordinal and case-sensitive, so
			// the name must match a stored name exactly.
			for (I = 0; I<FLocaleInfos.Count; ++ I)
				if (string.Equals(((TLocaleInfo)(FLocaleInfos[I])).LanguageId ?? "", LanguageId ?? ""))
					return ((TLocaleInfo)(FLocaleInfos[I])).LocaleId;
			
			throw Borland.Vcl.ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.GetMetaFromHandle(typeof(System.Exception).TypeHandle), "TLocalizationUtils.GetLocaleId: Locale id not found. (%s)", new object[]{LanguageId});
		}

		/// <summary>
		/// ModifyLowerAnsi
		/// </summary>
		public static string ModifyLowerAnsi([System.Runtime.InteropServices.In] string Str)
		{
			string Result;
			int I;
			int B;
			
			Result = "";
			// Codes below 31 become a backslash, the decimal code and a semicolon, and a backslash
			// is doubled. For example, a, tab, b, backslash becomes a\9;b\\.
			for (I = 1; I<=(Str != null ? Str.Length : 0); ++ I)
			{
				B = Str[I-1];
				if (B < 31)
					Result = Result + Borland.Vcl.Units.SysUtils.Format("\\%d;", new object[]{B});
				else if (B == 92)
					Result = Result + "\\\\";
				else
					Result = Result + Str[I-1].ToString();
			}
			
			return Result;
		}
		
		/// <summary>
		/// RestoreLowerAnsi
		/// </summary>
		public static string RestoreLowerAnsi([System.Runtime.InteropServices.In] string Str)
		{
			string Result = "";

			int I = 1;
			int Start;
			int J;
			bool End;
			do
			{
				End   = true;
				Start = I;
				I     = Borland.Vcl.Units.StrUtils.PosEx("\\", Str, I);
				if (I > 0)
				{
					Result = Result + Str.Substring(Start-1, I-Start);
					if (Str[I+1-1] == '\\')
					{                               // It's an escaped slash \\
						Result = Result + "\\";
						I += 2;
					}
                  else
						{
							J  = I+1;
                     while (Str[J-1] != ';')
								++ J;
							byte LB  = unchecked((byte)(Borland.Vcl.Units.SysUtils.StrToInt(Str.Substring(I, J-(I+1)))));
							Result = Result + ((char)(LB)).ToString();
							I = J+1;
						}
					
					End = false;
				}
            else if (Str != null)
					Result = Result + Str.Substring(Start-1);
			}
			while (!End);
			
			return Result;
		}
		
		/// <summary>
		/// MakeLCID
		/// </summary>
		public static uint MakeLCID(ushort LanguageID, ushort SortID)
		{
			// SortID fills the high 16 bits and LanguageID the low 16, so MakeLCID(0x0409, 1)
			// gives 0x00010409.
			return unchecked(((uint)(SortID)) << 16 | LanguageID);
		}
		
		/// <summary>
		/// MakeLangID
		/// </summary>
		public static ushort MakeLangID(byte PrimaryLanguage, byte SubLanguage)
		{
			// The primary language fills bits 0-9 and the sub-language starts at bit 10, so
			// MakeLangID(0x09, 0x01) gives 0x0409. The unchecked cast drops any bits above 16, so
			// only sub-language values up to 63 survive intact.
			return unchecked((ushort)(SubLanguage << 10 | PrimaryLanguage));
		}

		/// <summary>
		/// LoadNewResourceModule
		/// </summary>
		public static void LoadNewResourceModule(uint Locale, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool ForceLocaleId)
		{
			// Locale 0x0409 is skipped unless ForceLocaleId is set.
			if ((Locale != 0x0409) || ForceLocaleId)
			{
				string FileName = Borland.Vcl.Units.Forms.Application.ExeName;
				// The translation file lies beside the executable and uses the extension that
				// Languages lists for this locale.
				FileName = Borland.Vcl.Units.SysUtils.ChangeFileExt(FileName, "." + Borland.Vcl.Units.SysUtils.Languages().Ext[Borland.Vcl.Units.SysUtils.Languages().IndexOf(Locale)]);
				// Loads the file as data only. A zero handle raises the last OS error, a checksum
				// mismatch raises a message naming both files, and a zero from
				// SetResourceHInstance raises cCannotSetResourceHInstance.
				int aHandle  = unchecked((System.Int32)(Borland.Vcl.THandleHelper.op_Implicit(Borland.Vcl.Units.Windows.LoadLibraryEx(FileName, System.IntPtr.Zero, imports.Windows.LOAD_LIBRARY_AS_DATAFILE))));
				if (aHandle != 0)
				{
					if (CheckDLLCrc(aHandle))
					{
						if (SetResourceHInstance(aHandle) == 0)
							throw new System.Exception(Units.LocalizationUtilsUnit.cCannotSetResourceHInstance);
					}
					else
						throw Borland.Vcl.ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.GetMetaFromHandle(typeof(System.Exception).TypeHandle), "Translationfile %s is older than %s", new object[]{FileName, Borland.Vcl.Units.Forms.Application.ExeName});
				}
				else
					Borland.Vcl.Units.SysUtils.RaiseLastOSError();
			}
		}

		/// <summary>
		/// CYVEVIAGetFormatSettings
		/// </summary>
		public static void CYVEVIAGetFormatSettings(System.UInt32 Locale)
		{
			// Switches the thread locale so that GetFormatSettings reads that locale's settings.
			// The finally block restores the previous locale even if reading fails.
			System.UInt32 Curr = Borland.Vcl.Units.Windows.GetThreadLocale();
			try 
			{
				Borland.Vcl.Units.Windows.SetThreadLocale(Locale);
				Borland.Vcl.Units.SysUtils.GetFormatSettings();
			}
         finally
			{
				Borland.Vcl.Units.Windows.SetThreadLocale(Curr);
			}
		}

      /// <summary>
      /// The remaining members hand TObject-style operations to TObjectHelper, with the instance or
      /// the TLocalizationUtilsClass metaclass value as Self.
      /// </summary>
      public void Free()
      {
         TObjectHelper.Free(this);
      }

      [return: TAliasType(typeof(TClass))]
      public TClass ClassType()
      {
         return TObjectHelper.ClassType(this);
      }

      [TMethod(4u)]
      public static string ClassName(TLocalizationUtilsClass Self)
      {
         return TObjectHelper.ClassName(Self);
      }

      [TMethod(4u)]
      public static bool ClassNameIs(TLocalizationUtilsClass Self, [System.Runtime.InteropServices.In] string Name)
      {
         return TObjectHelper.ClassNameIs(Self, Name);
      }

      [TMethod(4u)]
      [return: TAliasType(typeof(TClass))]
      public static TClass ClassParent(TLocalizationUtilsClass Self)
      {
         return TObjectHelper.ClassParent(Self);
      }

      [TMethod(4u)]
      public static System.Type ClassInfo(TLocalizationUtilsClass Self)
      {
         return TObjectHelper.ClassInfo(Self);
      }

      [TMethod(4u)]
      public static bool InheritsFrom(TLocalizationUtilsClass Self, TClass AClass)
      {
         return TObjectHelper.InheritsFrom(Self, AClass);
      }

      [TMethod(4u)]
      public static System.Reflection.MemberInfo MethodAddress(TLocalizationUtilsClass Self, [System.Runtime.InteropServices.In] string AName)
      {
			return TObjectHelper.MethodAddress(Self,AName);
      }

      [TMethod(4u)]
      public static string MethodName(TLocalizationUtilsClass Self, System.Reflection.MemberInfo ACode)
      {
         return TObjectHelper.MethodName(Self, ACode);
      }

      public object FieldAddress([System.Runtime.InteropServices.In] string AName)
      {
         return TObjectHelper.FieldAddress(this, AName);
      }

      public void Dispatch(ref object Message)
      {
         TObjectHelper.Dispatch(this, ref Message);
      }
	}
}
