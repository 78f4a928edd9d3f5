// The product's word-processor attribute factory (unit WordProcessorAttributes): creators registered by attribute id
// (001's RegisterNeededDelphiClasses) rebuild stored attributes; written from its callers.
using System.Collections.Generic;

namespace WordProcessorAttributes
{
	public class TWordProcessorAttributeFactory
	{
		internal static TWordProcessorAttributeFactory FInstance;
		readonly Dictionary<string, IWordProcessorAttributeCreator> FCreators = new Dictionary<string, IWordProcessorAttributeCreator>();
		static TWordProcessorAttributeFactory Instance { get { return FInstance ?? (FInstance = new TWordProcessorAttributeFactory()); } }

		public static void RegisterCreator(string aId, IWordProcessorAttributeCreator Creator) { Instance.FCreators[aId] = Creator; }
		public static void UnregisterCreator(string aId) { Instance.FCreators.Remove(aId); }
		/// <summary>The attribute of that id from its registered creator; null when no creator has the id.</summary>
		public static IWordProcessorAttribute CreateAttribute(string aId)
		{
			IWordProcessorAttributeCreator c;
			return Instance.FCreators.TryGetValue(aId, out c) ? c.CreateWordProcessorAttribute(aId) : null;
		}
	}
}
