/*
 * String key-value store for case file metadata, shaped like a dictionary; KeyName returns a key
 * by index, so COM callers can walk the keys together with Count.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("728AD518-E85D-4865-B010-CA1090F6C1AC")
	]
	public interface IExchangePenneoMetaData
	{
        void Add(String Key, String Value);
        void Clear();
        bool ContainsKey(String Key);
        string KeyName(int Index);
        bool Remove(String Key);
        bool TryGetValue(String Key, out String Value);
        int Count { get; }
        String this[String Key] { get; set; }
	}
}
