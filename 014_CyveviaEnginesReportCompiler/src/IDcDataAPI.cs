namespace Cyvevia.Engines.ReportCompiler
{
	/// <summary>
	/// Base on the Jalnotix Data Container interface.
	/// </summary>
	public interface IDcDataAPI
	{

		/// <summary>
		/// Decided the type of dta that's on this address.
		/// </summary>
		/// <param name="wpDataId"></param>
		/// <param name="address"></param>
		/// <returns></returns>
		int valueTypeDC(long wpDataId, string address);

		/// <summary>
		/// Addressing matches valueTypeDC; read the type first to choose the right valueAs method.
		/// </summary>
		bool valueAsBooleanDC(long wpDataId, string address);

		long valueAsIntegerDC(long wpDataId, string address);

		double valueAsFloatDC(long wpDataId, string address);

		string valueAsStringDC(long wpDataId, string address);

		/// <summary>
		/// Result is ISO Date
		/// </summary>
		/// <param name="wpDataId"></param>
		/// <param name="address"></param>
		/// <returns></returns>
		string valueAsDateTimeDC(long wpDataId, string address);

		/// <summary>
		/// Returns the instance numbers of the form for this wpDataId.
		/// </summary>
		int[] getFormInstancesDC(long wpDataId, string form);

		/// <summary>
		/// Row count of an endless list at address, used to bound a loop.
		/// </summary>
		int getNumberOfEndlessRowsDC(long wpDataId, string address);
		
	}

}
