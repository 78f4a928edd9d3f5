namespace Cyvevia.Engines.ReportCompiler
{
	/// <summary>
	/// To the query data you create duplicates. One for each dataId that the user
	/// performs a report compilation with.
	/// </summary>
	public interface ICaDataAPI 
	{

		/// <summary>
		/// nextCA is normaly not used since the list is in control when
		/// it is used. The section only store action where it actually use 
		/// perhaps one element at the time.
		/// </summary>
		/// <param name="wpDataId"></param>
		void nextCA(long wpDataId);

		/// <summary>
		/// Reports end of the current section's list for this wpDataId.
		/// </summary>
		bool eolCA(long wpDataId);

		/// <summary>
		/// Pairs with beginSectionCA; sections must be closed in the order they were opened.
		/// </summary>
		void endSectionCA(long wpDataId);

		/// <summary>
		/// Decided the type of dta that's on this address.
		/// </summary>
		/// <param name="wpDataId"></param>
		/// <param name="address"></param>
		/// <returns></returns>
		int valueTypeCA(long wpDataId, string address);

		/// <summary>
		/// return true if there are nothing on this adress.
		/// </summary>
		/// <param name="wpDataId"></param>
		/// <param name="address"></param>
		/// <returns></returns>
		bool anythingInCA(long wpDataId, string address, bool emptyIsAnything);
		

		bool valueAsBooleanCA(long wpDataId, string address);

		long valueAsIntegerCA(long wpDataId, string address);

		double valueAsFloatCA(long wpDataId, string address);

		string valueAsStringCA(long wpDataId, string address);

		/// <summary>
		/// Result is ISO Date
		/// </summary>
		/// <param name="wpDataId"></param>
		/// <param name="address"></param>
		/// <returns></returns>
		string valueAsDateTimeCA(long wpDataId, string address);

        /// <summary>
        /// Starts a repeating section at loopAddress; every begin needs a matching endSectionCA.
        /// </summary>
        void beginSectionCA(long wpDataId, string loopAddress);

        /// <summary>
        /// providerId and data are passed through as given.
        /// </summary>
        void initSectionDataCA(long wpDataId, string providerId, string data);
    }
}
