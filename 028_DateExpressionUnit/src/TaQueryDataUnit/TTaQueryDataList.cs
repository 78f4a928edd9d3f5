/*
 * Keeps per-query records holding a note, an executed flag and a status, keyed by query id and
 * financial start and end dates, in a list sorted by SortCompareQueryDataList. Every getter and
 * setter goes through FindQueryData. Getters never add a record and fall back to an empty note,
 * false or qdsNone, while setters create a missing record on first write. Read loads the XML that
 * Write produces and, if loading throws, rewinds and reads the older binary layout instead.
 */
namespace TaQueryDataUnit {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using TDateTime = Borland.Delphi.TDateTime;
	[Borland.Delphi.TUnitName("TaQueryDataUnit")]
	public partial class TTaQueryDataList : SortedObjectListUnit.TSortedObjectList {
		/// <summary>
		/// The probe sets only id and dates, and the comparer also checks FFinancialYearUniqueId2
		/// as the TTaQueryData constructor leaves it. On a hit the probe is freed and the stored
		/// record returned. On a miss with AAutoAdd the probe itself is inserted and returned, and
		/// the list then holds it; otherwise it is freed and null returned.
		/// </summary>
		internal TTaQueryData FindQueryData([In] string AQueryId, TDateTime StartDate, TDateTime EndDate, bool AAutoAdd) {
			TTaQueryData _Key = new TTaQueryData();
			int _Index = 0;
			TTaQueryData result;
			_Key.Id = AQueryId;
			_Key.FinancialStartDate = StartDate;
			_Key.FinancialEndDate = EndDate;
			if (this.Search(_Key, ref _Index)) {
				_Key.Free();
				result = (TTaQueryData)base[_Index];
			}
			else if (AAutoAdd) {
				base.Add(_Key);
				result = _Key;
			}
			else {
				_Key.Free();
				result = null;
			}
			return result;
		}
		
		internal string GetNote([In] string AQueryId, TDateTime StartDate, TDateTime EndDate) {
			TTaQueryData _Data;
			string result;
			_Data = this.FindQueryData(AQueryId, StartDate, EndDate, false);
			if (_Data != null) {
				result = _Data.FNote;
			}
			else {
				result = Borland.Vcl.Units.SysUtils.EmptyStr;
			}
			return result;
		}
		
		internal void SetNote([In] string AQueryId, TDateTime StartDate, TDateTime EndDate, [In] string AValue) {
			TTaQueryData _Data = this.FindQueryData(AQueryId, StartDate, EndDate, true);
			_Data.FNote = AValue;
			return;
		}
		
		internal bool GetExecuted([In] string AQueryId, TDateTime StartDate, TDateTime EndDate) {
			TTaQueryData _Data;
			bool result;
			_Data = this.FindQueryData(AQueryId, StartDate, EndDate, false);
			if (_Data != null) {
				result = _Data.FExecuted;
			}
			else {
				result = false;
			}
			return result;
		}
		
		internal void SetExecuted([In] string AQueryId, TDateTime StartDate, TDateTime EndDate, bool AValue) {
			TTaQueryData _Data = this.FindQueryData(AQueryId, StartDate, EndDate, true);
			_Data.FExecuted = AValue;
			// Clearing the executed flag also resets the status to qdsNone; setting it true leaves
			// the status unchanged.
			if (!AValue) {
				_Data.FStatus = TQueryDataStatus.qdsNone;
			}
			return;
		}
		
		internal TQueryDataStatus GetStatus([In] string AQueryId, TDateTime StartDate, TDateTime EndDate) {
			TTaQueryData _Data;
			TQueryDataStatus result;
			_Data = this.FindQueryData(AQueryId, StartDate, EndDate, false);
			if (_Data != null) {
				result = _Data.FStatus;
			}
			else {
				result = TQueryDataStatus.qdsNone;
			}
			return result;
		}
		
		internal void SetStatus([In] string AQueryId, TDateTime StartDate, TDateTime EndDate, TQueryDataStatus AValue) {
			TTaQueryData _Data = this.FindQueryData(AQueryId, StartDate, EndDate, true);
			_Data.FStatus = AValue;
			return;
		}
		
		internal void ReadOldFormat(TStream AStream, string AFileVersion) {
			TTaQueryData _QueryData;
			int I;
			int _W1;
			int _Count = default(int);
			this.Clear();
			AStream.Read(ref _Count, 4);
			_W1 = _Count - 1;
			I = 0;
			if (_W1 >= I) {
				do {
					_QueryData = new TTaQueryData();
					_QueryData.ReadOldFormat(AStream, AFileVersion);
					this.Add(_QueryData);
				} while (_W1 != I++);
			}
			return;
		}
		
		internal static int SortCompareQueryDataList(object AItem1, object AItem2) {
			int result;
			TTaQueryData Item1;
			TTaQueryData Item2;
			Item1 = (TTaQueryData)AItem1;
			Item2 = (TTaQueryData)AItem2;
			// Ids compare by the user's locale, then by the financial start and end dates, then by
			// the year id, so records for one query sit next to each other.
			result = Borland.Vcl.Units.SysUtils.CompareStr(Item1.FId, Item2.FId, TLocaleOptions.loUserLocale);
			if (result == 0) {
				if (Item1.FinancialStartDate < Item2.FinancialStartDate) {
					result = -1;
				}
				else if (Item1.FinancialStartDate > Item2.FinancialStartDate) {
					result = 1;
				}
				else if (Item1.FinancialEndDate < Item2.FinancialEndDate) {
					result = -1;
				}
				else if (Item1.FinancialEndDate > Item2.FinancialEndDate) {
					result = 1;
				}
			}
			if (result == 0) {
				// The year id breaks ties only when the id and both dates are equal.
				result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CompareIntegers(Item1.FFinancialYearUniqueId2, Item2.FFinancialYearUniqueId2);
			}
			return result;
		}
		
		public TTaQueryDataList() : base(new SortedObjectListUnit.TCompareEvent(SortCompareQueryDataList)) {
		}
		
		public void Read(TStream AStream) {
			TTaQueryData Item;
			string FileVersion;
			IXMLNode Node;
			IXMLDocument XMLDoc = new TXMLDocument(null);
			XMLDoc.SetOptions(default(TXMLDocOptions));
			XMLDoc.SetParseOptions((TParseOptions)(1 << (int)TParseOption.poPreserveWhiteSpace));
			// Cleared before the try, so if the parse fails the old-format reader starts from an
			// empty list.
			this.Clear();
			try {
				XMLDoc.LoadFromStream(AStream, TXMLEncodingType.xetUnknown);
				IXMLNode Child = XMLDoc.GetDocumentElement();
				FileVersion = TTaQueryData.ChildTextValue(TTaQueryData.p.gd, Child, "file-version");
				// Walks the sibling chain from the first data node and skips nodes that are not
				// data elements; a missing data-list node throws here, which sends control to the
				// fallback.
				Node = Child.GetChildNodes().FindNode("data-list").GetChildNodes().FindNode("data");
				while (Node != null) {
					if (Node.GetNodeType() == TNodeType.ntElement && string.CompareOrdinal(Node.GetLocalName(), "data") == 0) {
						Item = new TTaQueryData();
						Item.Read(Node, FileVersion);
						this.Add(Item);
					}
					Node = Node.NextSibling();
				}
			}
			catch (System.Exception) {
				// Any exception rewinds the stream and retries it as the binary format with a
				// fixed version string.
				AStream.Seek(0L, TSeekOrigin.soBeginning);
				this.ReadOldFormat(AStream, "2007.1");
			}
			return;
		}
		
		public void Write(TStream AStream) {
			int I;
			IXMLDocument XMLDoc = new TXMLDocument(null);
			XMLDoc.SetOptions(default(TXMLDocOptions));
			XMLDoc.SetParseOptions((TParseOptions)(1 << (int)TParseOption.poPreserveWhiteSpace));
			XMLDoc.SetActive(true);
			// Writes file-version 1 and then one data child per record in list order, so the file
			// keeps the list's sort order.
			XMLDoc.SetEncoding("ISO-8859-1");
			XMLDoc.SetDocumentElement(XMLDoc.CreateElement("ta-query-data-document", ""));
			XmlUnit.TXml.AddIntegerChild(XMLDoc.GetDocumentElement(), "file-version", 1);
			IXMLNode DataList = XMLDoc.GetDocumentElement().AddChild("data-list", -1);
			if (this.Count - 1 >= 0) {
				for (I = 0; I <= this.Count - 1; ++I) {
					(base[I] as TTaQueryData).Write(DataList.AddChild("data", -1));
				}
			}
			XMLDoc.SaveToStream(AStream);
			return;
		}
		
		public void DeleteQueryDataForFinancialYear(TDateTime StartDate, TDateTime EndDate) {
			int I;
			TTaQueryData Item;
			for (I = this.Count - 1; I >= 0; --I) {
				Item = base[I] as TTaQueryData;
				if (Item.FinancialStartDate == StartDate && Item.FinancialEndDate == EndDate) {
					this.Delete(I);
				}
			}
			return;
		}
		
		public void DeleteQueryDataForQuery([In] string AQueryId) {
			int I;
			// Removes every record of the query, across all date ranges, comparing ids ordinally.
			for (I = this.Count - 1; I >= 0; --I) {
				if (string.CompareOrdinal(((TTaQueryData)base[I]).Id, AQueryId) == 0) {
					this.Delete(I);
				}
			}
			return;
		}
		
		public SortedObjectListUnit.TSortedObjectList NotesForAllOtherYears([In] string AQueryId, int AFinancialYearUniqueId2) {
			return null;
		}
		
		[System.Runtime.CompilerServices.IndexerName("Note")]
		[System.ComponentModel.Browsable(false)]
		public string this[[In] string AQueryId, TDateTime StartDate, TDateTime EndDate] {
			get {
				return this.GetNote(AQueryId, StartDate, EndDate);
			}
			[param: In] set {
				this.SetNote(AQueryId, StartDate, EndDate, value);
				return;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_Executed([In] string AQueryId, TDateTime StartDate, TDateTime EndDate) {
			return this.GetExecuted(AQueryId, StartDate, EndDate);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Executed([In] string AQueryId, TDateTime StartDate, TDateTime EndDate, bool AValue) {
			this.SetExecuted(AQueryId, StartDate, EndDate, AValue);
			return;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public TQueryDataStatus get_Status([In] string AQueryId, TDateTime StartDate, TDateTime EndDate) {
			return this.GetStatus(AQueryId, StartDate, EndDate);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Status([In] string AQueryId, TDateTime StartDate, TDateTime EndDate, TQueryDataStatus AValue) {
			this.SetStatus(AQueryId, StartDate, EndDate, AValue);
			return;
		}
		
		/// <summary>
		/// Unlike set_Executed, this resets executed and status on every existing record of the
		/// query, over all date ranges, and creates no record.
		/// </summary>
		public void NotExecutedAnyYear([In] string AQueryId) {
			int I;
			TTaQueryData Item;
			for (I = 0; I <= this.Count - 1; ++I) {
				Item = base[I] as TTaQueryData;
				if (string.CompareOrdinal(Item.FId, AQueryId) == 0) {
					Item.FExecuted = false;
					Item.FStatus = TQueryDataStatus.qdsNone;
				}
			}
			return;
		}
	}
}
