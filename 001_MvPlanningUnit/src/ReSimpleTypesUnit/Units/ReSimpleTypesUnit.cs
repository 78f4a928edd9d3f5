/*
 * Turns TTemplateType values and TTemplateTypes sets into display text. TemplateTypesToString
 * walks every enum value and uses TemplateTypeToString for each member it finds. AllTemplateTypes
 * is built in the static constructor before System's class constructor is forced and the empty
 * Initialization runs.
 */
using Borland.Delphi;
using System;

namespace ReSimpleTypesUnit.Units
{
	public sealed class ReSimpleTypesUnit
	{
		private static class TypeReferences
		{
			private readonly static TTemplateType TTemplateType;

			private readonly static TTemplateTypes TTemplateTypes;

			private readonly static TWpTemplateScope TWpTemplateScope;

			private readonly static TWpRange TWpRange;

			private readonly static TReUser TReUser;

			private readonly static TReWpType TReWpType;

			private readonly static TTemplateTypesHelper TTemplateTypesHelper;

			private readonly static TNumbersHelper TNumbersHelper;
		}

		public readonly static TTemplateTypes AllTemplateTypes;

		/// <summary>
		/// ttNoType maps to an empty string. Any value not listed in the switch throws an Exception
		/// whose message carries the value's integer.
		/// </summary>
		public static string TemplateTypeToString(TTemplateType TemplateType)
		{
			string result = default(string);
			switch (TemplateType)
			{
				case TTemplateType.ttNoType:
					result = "";
					break;
				case TTemplateType.ttBFL:
					result = "BFL";
					break;
				case TTemplateType.ttARL:
					result = "ÅRL";
					break;
				case TTemplateType.ttARL_RS:
					result = "ÅRL-RS";
					break;
				case TTemplateType.ttISA:
					result = "ISA";
					break;
				default:
					throw new Exception("TemplateType out of range " + Borland.Vcl.Units.SysUtils.IntToStr((int)TemplateType));
			}
			return result;
		}

		/// <summary>
		/// Builds a comma-separated list with no spaces, with names in ascending ordinal order from
		/// ttNoType up to ttISA. ttNoType is always skipped. A set holding only ttARL gives "ÅRL".
		/// </summary>
		public static string TemplateTypesToString(TTemplateTypes TemplateTypes)
		{
			TTemplateType ttType = default(TTemplateType);
			// If nothing matches, as with an empty set or one holding only ttNoType, result keeps
			// this default and the method returns null, not "".
			string result = default(string);
			bool first = true;
			ttType = TTemplateType.ttNoType;
			do
			{
				// Tests membership by ANDing the set's integer value with 1 shifted left by the
				// member's ordinal. Ordinals of 8 or more always count as absent.
				if (ttType != TTemplateType.ttNoType && ((byte)ttType >= 8 ? 0 : (int)TemplateTypes & 1 << (int)ttType) != 0)
				{
					if (first)
						result = TemplateTypeToString(ttType);
					else
						result = result + "," + TemplateTypeToString(ttType);
					first = false;
				}
				ttType = (TTemplateType)((int)ttType + 1);
			} while (ttType <= TTemplateType.ttISA);
			return result;
		}

		static ReSimpleTypesUnit()
		{
			// The set includes ttNoType, yet TemplateTypesToString leaves it out, so printing this
			// set shows only the four named types.
			ReSimpleTypesUnit.AllTemplateTypes = TTemplateTypes.ttNoType | TTemplateTypes.ttBFL | TTemplateTypes.ttARL | TTemplateTypes.ttARL_RS | TTemplateTypes.ttISA;
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
