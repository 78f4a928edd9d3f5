namespace Cyvevia.Engines.ReportCompiler
{
	/// <summary>
	/// Interface that represents a list among several tehings there is an 
	/// addressed list and an endless list. Every list is accessable through 
	/// CompilerListInterface.
	/// 
	/// First or last should be used if there is no previous or next locations
	/// in an endless list.
	/// </summary>
	public interface CompilerListInterface
	{
		/// <summary>
		/// Makes the list pointer point towards the first element in the list.
		/// </summary>
		void first();

		/// <summary>
		/// Makes the list pointer point towards the last element in the list.
		/// </summary>
		void last();

		/// <summary>
		/// Callers should test eol before reading after next; an endless list may have no following
		/// location.
		/// </summary>
		void next();

		/// <summary>
		/// Likewise test bol after previous.
		/// </summary>
		void previous();

		/// <summary>
		/// End Of List
		/// </summary>
		/// <returns></returns>
		bool eol();

		/// <summary>
		/// Begining of List
		/// </summary>
		/// <returns></returns>
		bool bol();

	}

}
