/*
 * Holds three app storage codes and resets the shared TBaseAppStorageUnit.FNextId counter to 0.
 */
using BaseAppStorageUnit;

namespace BaseAppStorageUnit.Units
{
	public sealed class BaseAppStorageUnit
	{
		#region Public Constants

		public const string cSVE_RS = "RS";
		public const string cSVE_ISA = "ISA";
		public const string cDAN_ISA = "DISA";

		#endregion Public Constants

		#region Unit initialization

		/// <summary>
		/// Reading the constants above never runs this constructor, because C# inlines const
		/// values.
		/// </summary>
		static BaseAppStorageUnit()
		{
			TBaseAppStorageUnit.FNextId = 0;
		}

		#endregion Unit initialization
	}
}
