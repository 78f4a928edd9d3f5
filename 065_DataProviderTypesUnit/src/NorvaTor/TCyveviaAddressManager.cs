/*
 * Keeps a registry of address factories and turns XML address text into address objects by asking
 * each factory in turn, with a five-entry cache of recent results. GetInstance hands out one
 * lazily created shared manager. GetAddress(string) checks the cache first. Otherwise it parses
 * the XML with whitespace preserved and passes the root element to the node overload. That
 * overload returns the first non-null factory result, or throws when FailOnMissingAddressFactory
 * is set. GetFactory and GetFactoryIndex find the first factory whose HandlesAddress accepts a
 * given address.
 */
namespace NorvaTor
{
	using System;
	using Borland.Delphi;
	using System.ComponentModel;
	using Borland.Vcl;
	using IxreVo;
	using JalreRix;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	public class TCyveviaAddressManager : IDisposable
	{
		internal const byte MaxCache = 5;
		internal static TCyveviaAddressManager FManager;
		[StructLayout(LayoutKind.Auto)]
		internal struct TCacheItem
		{
			public string XmlAddress;
			public ICyveviaAddress Address;
		}

		internal TObjectList FList;
		internal int FCachePos = 0;
		internal bool FFailOnMissingAddressFactory;
		/// <summary>
		/// Ring buffer of recent text-to-address results, sized to MaxCache.
		/// </summary>
		internal TCacheItem[] FCache = new TCacheItem[5];
		/// <summary>
		/// Overwrites slots round-robin: FCachePos wraps to 0 once it reaches 5, so the sixth entry
		/// replaces slot 0.
		/// </summary>
		internal void AddInCache(string aXmlAddress, ICyveviaAddress aAddress)
		{
			if (FCachePos >= MaxCache)
			{
				FCachePos = 0;
			}

			FCache[FCachePos].XmlAddress = aXmlAddress;
			FCache[FCachePos].Address = aAddress;
			FCachePos++;
		}

		/// <summary>
		/// Scans all five slots. Unused slots hold a null string compared as empty, and GetAddress
		/// only looks up non-empty text, so those slots never match. A hit returns a duplicate so
		/// that the cached instance itself is never handed out.
		/// </summary>
		internal ICyveviaAddress FindInCache(string aXmlAddress)
		{
			int X;
			ICyveviaAddress result = default(ICyveviaAddress);
			result = null;
			X = 0;
			do
			{
				if (0 == string.CompareOrdinal(FCache[X].XmlAddress ?? "", aXmlAddress ?? ""))
				{
					result = FCache[X].Address.Duplicate();
					break;
				}

				X++;
			}
			while (X != MaxCache);
			return result;
		}

		public TCyveviaAddressManager()
		{
			FList = new TObjectList();
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FList.Free();
				Disposed_ = true;
			}
		}

		public void RegisterAddressFactory(TCyveviaAddressFactory Factory)
		{
			FList.Add(Factory);
		}

		/// <summary>
		/// Walks from the end so that deleting at X does not shift entries not yet visited; every
		/// factory with a matching id is removed.
		/// </summary>
		public void UnregisterAddressFactory(string FactoryId)
		{
			int X;
			X = FList.Count - 1;
			if (X >= 0)
			{
				do
				{
					if (0 == string.CompareOrdinal((FList[X] as TCyveviaAddressFactory).FactoryId ?? "", FactoryId ?? ""))
					{
						FList.Delete(X);
					}

					X--;
				}
				while (X != -1);
			}

		}

		public ICyveviaAddress GetAddress(string XmlAddress)
		{
			ICyveviaAddress result = default(ICyveviaAddress);
			IXMLDocument XmlDoc;
			result = null;
			// Null or empty text returns null without parsing or caching.
			if (0 != string.CompareOrdinal(XmlAddress ?? "", ""))
			{
				result = FindInCache(XmlAddress);
				if (result == null)
				{
					XmlDoc = new TXMLDocument(null);
					XmlDoc.SetOptions(default(TXMLDocOptions));
					XmlDoc.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
					XmlDoc.LoadFromXML(XmlAddress);
					result = GetAddress(XmlDoc.GetDocumentElement());
					if (result != null)
					{
						// The cache keeps its own duplicate, separate from the instance returned
						// to the caller.
						AddInCache(XmlAddress, result.Duplicate());
					}
				}

			}

			return result;
		}

		public ICyveviaAddress GetAddress(IXMLNode RootAddressElement)
		{
			int X;
			int EndIndex;
			ICyveviaAddress result = default(ICyveviaAddress);
			result = null;
			X = 0;
			EndIndex = FList.Count - 1;
			if (EndIndex >= X)
			{
				EndIndex++;
				do
				{
					// Factories are asked in registration order, and the first non-null answer
					// wins.
					result = (FList[X] as TCyveviaAddressFactory).GetAddress(RootAddressElement);
					if (result != null)
					{
						break;
					}

					X++;
				}
				while (X != EndIndex);
			}

			if (result == null)
			{
				if (FailOnMissingAddressFactory)
				{
					// The message uses the text of the root element's child node named "k".
					throw new System.Exception(string.Format("Address factory for {0} not found.",
						RootAddressElement.GetChildNodes().FindNode("k").GetText()));
				}

			}

			return result;
		}

		public TCyveviaAddressFactory GetFactory(ICyveviaAddress BaseAddress)
		{
			TCyveviaAddressFactory result = default(TCyveviaAddressFactory);
			int FactoryIndex;
			FactoryIndex = GetFactoryIndex(BaseAddress);
			if (FactoryIndex == -1)
			{
				result = null;
			}
			else
			{
				result = FList[FactoryIndex] as TCyveviaAddressFactory;
			}
			return result;
		}

		/// <summary>
		/// Returns -1 when no factory is registered or none handles BaseAddress.
		/// </summary>
		public int GetFactoryIndex(ICyveviaAddress BaseAddress)
		{
			int X;
			int EndIndex;
			int result = default(int);
			result = - 1;
			X = 0;
			EndIndex = FList.Count - 1;
			if (EndIndex >= X)
			{
				EndIndex++;
				do
				{
					if ((FList[X] as TCyveviaAddressFactory).HandlesAddress(BaseAddress))
					{
						result = X;
						break;
					}

					X++;
				}
				while (X != EndIndex);
			}

			return result;
		}


		public TCyveviaAddressFactory get_Factory(int I)
		{
			return FList[I] as TCyveviaAddressFactory;
		}


		[Browsable(false)]
		public int Count
		{
			get
			{
				return FList.Count;
			}
		}


		[Browsable(false), IndexerName("Factories")]
		public TCyveviaAddressFactory this[int I]
		{
			get
			{
				return get_Factory(I);
			}
		}


		[Browsable(false)]
		public bool FailOnMissingAddressFactory
		{
			get
			{
				return this.FFailOnMissingAddressFactory;
			}
			set
			{
				FFailOnMissingAddressFactory = value;
			}
		}

		public static TCyveviaAddressManager GetInstance()
		{
			TCyveviaAddressManager result = default(TCyveviaAddressManager);
			if (FManager == null)
			{
				FManager = new TCyveviaAddressManager();
			}

			result = FManager;
			return result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
		protected internal bool Disposed_;
	}
}
