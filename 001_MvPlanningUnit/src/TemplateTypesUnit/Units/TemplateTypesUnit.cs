/*
 * Gives TTemplateData items an ordering by Name through CompareField. Its static setup forces
 * System's class constructor and calls the empty Initialization. Default-valued fields of
 * TTemplateColumn, TTemplateData and TTemplateDataList sit in TypeReferences.
 */
using Borland.Delphi;

namespace TemplateTypesUnit.Units
{
	public sealed class TemplateTypesUnit
	{
		private static class TypeReferences
		{
			private readonly static TTemplateColumn TTemplateColumn;

			private readonly static TTemplateData TTemplateData;

			private readonly static TTemplateDataList TTemplateDataList;
		}

		static TemplateTypesUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		/// <summary>
		/// Folds the result of __n5c13c701d68c16d38d30a747 on the two Names to -1, 0 or 1, calling
		/// it twice when the first call is not negative. An argument that is not a TTemplateData
		/// becomes null through as, and reading its Name then throws NullReferenceException.
		/// </summary>
		internal static int CompareField(object Item1, object Item2)
		{
			int result;
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((Item1 as TTemplateData).Name, (Item2 as TTemplateData).Name) < 0)
				result = -1;
			else
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((Item1 as TTemplateData).Name, (Item2 as TTemplateData).Name) == 0)
				result = 0;
			else
				result = 1;
			return result;
		}

		public static void Initialization()
		{
		}
	}
}
