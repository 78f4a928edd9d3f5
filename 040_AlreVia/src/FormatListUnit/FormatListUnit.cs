/*
 * Keeps format records in a sorted id/object list and adds, looks up, filters and persists them.
 * TFormatList wraps that list: Add gives a record a free id when its id is empty, and AddOrFree
 * keeps only one of two mutually equal records. LoadFromXml and SaveToXml map "format" elements to
 * record subtypes by their "data-type" attribute. TFormatListIterator walks a list by position and
 * yields only records of one data type, or all records when the type is 0.
 */
namespace FormatListUnit
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using System.Collections.Generic;

    using Borland.Delphi;
	using Borland.Vcl;

	using IxreVo;
	using SortedIdObjectListUnit;
	
	#region TFormatList
	[TUnitName("FormatListUnit")]
	public class TFormatList : System.IDisposable
	{
		#region Constructors
		public TFormatList() : base()
		{
			FList = new TSortedIdObjectList("FL");
		}
		#endregion

		#region Properties
		internal TSortedIdObjectList FList;

		/// <summary>
		/// Set after the first Dispose, so repeated Dispose or Free calls free FList only once.
		/// </summary>
		protected internal bool Disposed_;

		[IndexerName("Items")]
		[Browsable(false)]
		public TFormatFieldData this[int I] => GetItem(I);

		[Browsable(false)]
		public int Count => GetCount();
		#endregion

		#region Methods
		internal int GetCount()
		{
			return this.FList.Count;
		}

		internal TFormatFieldData GetItem(int I)
		{
			// The stored object is cast with "as", so an entry that is not a TFormatFieldData
			// comes back as null; GetNext skips such entries.
			return this.FList.get_Objects(I) as TFormatFieldData;
		}


		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				this.FList.Free();
				this.Disposed_ = true;
			}
		}

		public void Add(TFormatFieldData Format)
		{
			// A record with a null or empty id is keyed by the list's first free id, so no record
			// is stored under an empty key.
			if (string.IsNullOrEmpty(Format.Id))
			{
				Format.FId = this.GetFirstFreeId();
			}

			this.FList.AddObject(Format.Id, Format);
		}


		/// <summary>
		/// A match needs Equal to hold in both directions. On a match the argument is freed and the
		/// stored record is returned, so callers must keep the returned reference, not the one they
		/// passed in.
		/// </summary>
		public TFormatFieldData AddOrFree(TFormatFieldData Format)
		{
			TFormatFieldData result = null;
			for (int I = 0; I <= FList.Count - 1; I++)
			{
				if (this[I].Equal(Format) && Format.Equal(this[I]))
				{
					result = this[I];
					Format.Free();
					return result;
				}
			}
			result = Format;
			this.Add(Format);
			return result;
		}

		public void Clear()
		{
			this.FList.Clear();
		}

		public string GetFirstFreeId()
		{
			return this.FList.GetFirstFreeId();
		}

		/// <summary>
		/// Linear scan that returns the first match or null; a null Id and an empty Id compare as
		/// equal.
		/// </summary>
		public TFormatFieldData Find([In] string Id)
		{
			TFormatFieldData result = null;
			for (int I = 0; I <= this.FList.Count - 1; I++)
			{
				if ((this[I].Id ?? "") == (Id ?? ""))
				{
					result = this[I];
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the first record with this data type, or null if none has it.
		/// </summary>
		public TFormatFieldData Find(TAddressType DataType)
		{
			TFormatFieldData result = null;
			for (int I = 0; I <= this.FList.Count - 1; I++)
			{
				if (this[I].DataType == DataType)
				{
					result = this[I];
					break;
				}
			}

			return result;
		}


		/// <summary>
		/// The default of 0 makes the iterator yield every record.
		/// </summary>
		public TFormatListIterator GetIterator(TAddressType DataType = 0)
		{
			return new TFormatListIterator(this, DataType);
		}


		public void LoadFromXml(IXMLNode ParentNode, string ListNodeName)
		{
			// If the named child node is missing, the list is left unchanged; entries already in
			// the list are never cleared.
			IXMLNode ListNode = ParentNode.GetChildNodes().FindNode(ListNodeName);
			if (ListNode != null)
			{
				for (int i = 0; i <= ListNode.GetChildNodes().GetCount() - 1; i++)
				{
					var xmlNode = ListNode.GetChildNodes().GetNode(i);
					if (xmlNode.GetNodeType() == TNodeType.ntElement && (xmlNode.GetLocalName() ?? "") == "format")
					{
						string id = Convert.ToString(xmlNode.GetAttributeNS("id", ""));
						string TypeName = Convert.ToString(xmlNode.GetAttributeNS("data-type", ""));
						TFormatFieldData formatData = null;
						if (TypeName == "Boolean")
						{
							formatData = new TFormatBoolean(id);
						}
						else if (TypeName == "Integer")
						{
							formatData = new TFormatInteger(id);
						}
						else if (TypeName == "Float")
						{
							formatData = new TFormatFloat(id);
						}
						else if (TypeName == "String")
						{
							formatData = new TFormatString(id);
						}
						else if (TypeName == "DateTime")
						{
							formatData = new TFormatDateTime(id);
						}

						if (formatData != null)
						{
							formatData.LoadFromXml(xmlNode);
							this.Add(formatData);
						}
					}
				}
			}
		}

		public void SaveToXml(IXMLNode ListNode)
		{
			for (int I = 0; I <= this.Count - 1; I++)
			{
				var format = this[I];
				var _node = ListNode.AddChild("format", -1);
				_node.SetAttributeNS("id", "", format.Id);
				// The type text is looked up by the enum's integer value, so a round trip needs
				// that text to match a name LoadFromXml accepts.
				_node.SetAttributeNS("data-type", "", IxreVo.Units.IxreVo.TAddressTypeStrings[(int)format.DataType]);
				format.SaveToXml(_node);
			}
		}

		public void Free()
		{
			this.Dispose();
		}

		#endregion
	}
	#endregion

	#region TFormatListIterator
	[TUnitName("FormatListUnit")]
	public class TFormatListIterator
	{
		#region Constructors
		public TFormatListIterator(TFormatList List, TAddressType DataType) : base()
		{
			FList = List;
			FDataType = DataType;
			FNextIndex = 0;
		}
		#endregion

		#region Properties
		internal TFormatList FList;

		internal TAddressType FDataType;

		internal int FNextIndex;

		#endregion

		#region Methods
		public TFormatFieldData GetNext()
		{
			TFormatFieldData result;
			for( ; ; )
			{
				// Count is read on every call, so records added during iteration are still
				// reached; past the end, every call returns null.
				if (this.FNextIndex < this.FList.Count)
				{
					result = this.FList[this.FNextIndex];
					this.FNextIndex++;
					if ( result != null &&
						(this.FDataType == result.DataType ||
						this.FDataType == 0) )
					{
						break;
					}
				}
				else
				{
					result = null;
					break;
				}
			}

			return result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		#endregion
	}
	#endregion
}
