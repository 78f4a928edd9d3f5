/*
 * Holds a field note: a title, a comment, a geographic title and an ordered list of text/value
 * items. Subclasses supply the field value accessors and Clone. ReadFromStream and WriteToStream
 * serialize the note with a leading format version byte. Setting AnythingChanged to true is pushed
 * up to the owning list set by SetOwner, and Show also goes through that owner.
 */
using System;
using System.ComponentModel;
using System.IO;
using FieldNoteListUnit;
using FieldNotesTypes;



namespace FieldNoteUnit
{
	[Borland.Delphi.TUnitName("FieldNoteUnit")]
	public abstract partial class TFieldNote : IFieldNote, System.IDisposable
	{
		/// <summary>
		/// The owner is stored untyped. AnythingChanged and Show cast it to TFieldNoteList, so any
		/// non-null owner must be of that type.
		/// </summary>
		internal object FOwner;
		internal bool FAnythingChanged;
		internal string FTitle;
		internal string FComment;
		/// <summary>
		/// Holds TFieldNoteItem objects, which the indexer casts back. Dispose frees the list once,
		/// guarded by Disposed_.
		/// </summary>
		internal Borland.Vcl.TObjectList FItems;
		internal string FGeographicTitle;
		protected internal bool Disposed_;
		
		public TFieldNote()
		{
			FItems = new Borland.Vcl.TObjectList();
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FItems.Free();
				Disposed_ = true;
			}

		}
		public abstract void SetFieldValue(double Value);
		public abstract double GetFieldValue();
		public abstract IFieldNote Clone();
		
		public string Comment
		{
			[System.Runtime.CompilerServices.SpecialName]
			get
			{
				return FComment;
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			set
			{
				FComment = value;
			}
		}
		
		public string GeographicTitle
		{
			[System.Runtime.CompilerServices.SpecialName]
			get
			{
				return FGeographicTitle;
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			set
			{
				FGeographicTitle = value;
			}
		}
		
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public TFieldNoteItem this[int Index]
		{
			get
			{
				return (TFieldNoteItem)FItems[Index];
			}
		}
		
		public string Title
		{
			[System.Runtime.CompilerServices.SpecialName]
			get
			{
				return FTitle;
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			set
			{
				FTitle = value;
			}
		}
		
		public int ItemsCount
		{
			[System.Runtime.CompilerServices.SpecialName]
			get
			{
				return FItems.Count;
			}
		}
		
		public bool AnythingChanged
		{
			[System.Runtime.CompilerServices.SpecialName]
			get
			{
				return FAnythingChanged;
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			set
			{
				// Only a real change does anything, and only a change to true is passed to the
				// owner. Setting the flag to false leaves the owner's flag as it is.
				if (FAnythingChanged != value)
				{
					FAnythingChanged = value;
					if (FOwner != null && FAnythingChanged)
					{
						((TFieldNoteList)FOwner).AnythingChanged = true;
					}
					
				}
				
			}
			
		}

		public object GetInstance()
		{
			return this;
		}

		public void SetOwner(object aOwner)
		{
			FOwner = aOwner;
		}
		
		public virtual void ReadFromStream(Borland.Vcl.TStream Stream)
		{
			TFieldNoteItem Item;
			int Count = 0;
			int Value = 0;
			byte FileIOVersion = 0;
			// The first byte is the format version. Version 2 and above store a count followed by
			// self-serialized items. Older data store all the texts, then a separate count of
			// integer values that are paired with the texts by index.
			Stream.ReadBuffer(ref FileIOVersion,1);
			FTitle = CyveviaSystemUtils.TStreamHelper.ReadString(Stream);
			FComment = CyveviaSystemUtils.TStreamHelper.ReadString(Stream);
			FGeographicTitle = CyveviaSystemUtils.TStreamHelper.ReadString(Stream);
			string[] ItemsArray;
			if (FileIOVersion >= 2)
			{
				Stream.ReadBuffer(ref Count,4);
				for (int I = 0; I < Count; I++)
				{
					Item = new TFieldNoteItem("",0);
					Item.ReadFromStream(Stream);
					AddItem(Item);
				}
			}
			else
			{
				Stream.ReadBuffer(ref Count,4);
				// A negative count gives an empty array, so the text loop below runs zero times.
				ItemsArray = new string[Count < 0 ? 0 : Count];
				for (int I = 0; I < Count; I++)
				{
					ItemsArray[I] = CyveviaSystemUtils.TStreamHelper.ReadString(Stream);
				}
				Stream.ReadBuffer(ref Count,4);
				// Values beyond the number of texts cannot be paired, so they raise an exception.
				// Texts beyond the value count are dropped: for example, 3 texts and 2 values
				// yield 2 items.
				if (Count > ItemsArray.Length)
				{
					throw new System.Exception("TFieldNote.ReadFromStream: Item value count exceeds item text count.");
				}
				for (int I = 0; I < Count; I++)
				{
					Stream.ReadBuffer(ref Value,4);
					AddItem(new TFieldNoteItem(ItemsArray[I],Value));
				}
			}

		}
		
		public virtual void WriteToStream(Borland.Vcl.TStream Stream)
		{
			// Always writes version 2, which is the layout ReadFromStream reads through
			// TFieldNoteItem.ReadFromStream.
			byte FileIOVersion = 2;
			Stream.WriteBuffer(FileIOVersion,1);
			CyveviaSystemUtils.TStreamHelper.WriteString(Stream,FTitle);
			CyveviaSystemUtils.TStreamHelper.WriteString(Stream,FComment);
			CyveviaSystemUtils.TStreamHelper.WriteString(Stream,FGeographicTitle);
			int Count = ItemsCount;
			Stream.WriteBuffer(Count,4);
			for (int I = 0; I < ItemsCount; I++)
			{
				this[I].WriteToStream(Stream);
			}
		}
		
		public virtual void Assign(IFieldNote Source)
		{
			// Source must wrap a TFieldNote, because the result of GetInstance is cast. Items are
			// rebuilt as new objects from Text and Value rather than shared, and AnythingChanged
			// is not touched.
			TFieldNote ASource = (TFieldNote)Source.GetInstance();
			FTitle = ASource.FTitle;
			FComment = ASource.FComment;
			FGeographicTitle = ASource.FGeographicTitle;
			FItems.Clear();
			int I = 0;
			int stop = ASource.ItemsCount - 1;
			if (stop >= I)
			{
				stop = stop + 1;
				do
				{
					FItems.Add(new TFieldNoteItem(ASource[I].Text,ASource[I].Value));
					I++;
				}
				while (I != stop);
			}
		}
		
		public bool IsEmpty()
		{
			// GeographicTitle does not count here, so a note that has only a geographic title is
			// still empty.
			return string.IsNullOrEmpty(Title) && ItemsCount == 0 && string.IsNullOrEmpty(Comment);
		}
		
		public virtual void Empty()
		{
			FTitle = "";
			FComment = "";
			FGeographicTitle = "";
			ClearItems();
		}
		
		public virtual void NewYear()
		{
			int Row = 0;
			int stop = ItemsCount - 1;
			if (stop >= Row)
			do
			{
				// Resets every value to 0 but keeps each item's text.
				this[Row].Value = 0;
				Row++;
			}
			while (Row != stop + 1);
		}
		
		public void AddItem(TFieldNoteItem aItem)
		{
			FItems.Add(aItem);
		}
		
		public void ClearItems()
		{
			FItems.Clear();
		}
		
		/// <summary>
		/// Delegates to the owner with false as the last argument, so SetOwner must have supplied a
		/// TFieldNoteList first.
		/// </summary>
		public void Show(TPrintFieldNote aPrintFieldNote, FieldNotesTypes.TPrintFieldNoteHeader aOnPrintFieldNoteHeader)
		{
			((TFieldNoteList)FOwner).Show(this,aPrintFieldNote,aOnPrintFieldNoteHeader,false);
		}
		
		[Browsable(false)]
		public object Owner
		{
			get
			{
				return FOwner;
			}
		}
	}
}
