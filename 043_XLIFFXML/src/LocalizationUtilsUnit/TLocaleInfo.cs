/*
 * Stores one pair of a numeric locale id and a language name, the record that the localization
 * utilities fill and search. Apart from the two fields, each member either forces the shared
 * unit's static setup or hands a TObject-style operation to TObjectHelper. The operation gets
 * either the instance or a TLocaleInfoClass metaclass value as Self.
 */
using Borland.Delphi;
using LocalizationUtilsUnit.Units;

namespace LocalizationUtilsUnit
{
	internal partial class TLocaleInfo
	{
		/// <summary>
		/// Holds either a full culture LCID or only its low 10 bits, depending on which kind of
		/// entry created it. Lookups and duplicate removal compare this value for equality.
		/// </summary>
		public uint LocaleId;
		/// <summary>
		/// Holds a culture name or a two-letter ISO language name, matching the kind of LocaleId
		/// stored beside it.
		/// </summary>
		public string LanguageId;

      /// <summary>
      /// Runs the LocalizationUtilsUnit class constructor first, so that unit's static state is
      /// ready before any TLocaleInfo is used.
      /// </summary>
      static TLocaleInfo()
      {
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.LocalizationUtilsUnit).TypeHandle);
      }

      public TLocaleInfo()
      {
      }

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
      public static string ClassName(TLocaleInfoClass Self)
      {
         return TObjectHelper.ClassName(Self);
      }

      [TMethod(4u)]
      public static bool ClassNameIs(TLocaleInfoClass Self, [System.Runtime.InteropServices.In] string Name)
      {
         return TObjectHelper.ClassNameIs(Self, Name);
      }

      [TMethod(4u)]
      [return: TAliasType(typeof(TClass))]
      public static TClass ClassParent(TLocaleInfoClass Self)
      {
         return TObjectHelper.ClassParent(Self);
      }

      [TMethod(4u)]
      public static System.Type ClassInfo(TLocaleInfoClass Self)
      {
         return TObjectHelper.ClassInfo(Self);
      }

      [TMethod(4u)]
      public static bool InheritsFrom(TLocaleInfoClass Self, TClass AClass)
      {
			return TObjectHelper.InheritsFrom(Self,AClass);
      }

      [TMethod(4u)]
      public static System.Reflection.MemberInfo MethodAddress(TLocaleInfoClass Self, [System.Runtime.InteropServices.In] string AName)
      {
			return TObjectHelper.MethodAddress(Self,AName);
      }
		
      [TMethod(4u)]
      public static string MethodName(TLocaleInfoClass Self, System.Reflection.MemberInfo ACode)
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
