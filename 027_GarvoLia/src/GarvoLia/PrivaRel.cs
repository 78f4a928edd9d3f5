/*
 * Models a saved ledger selection query and its free-form name/value attributes, and supports
 * copying and an XML round trip. TSelectionQueryAttributes keeps its pairs in a Delphi TStringList
 * as "name=value" lines. TTellanexSelectionQuery creates every sub-object it holds in its
 * constructor, including one attribute set, and frees them in Dispose. SaveToXml writes fixed
 * child element names that LoadFromXml looks up again by the same strings, so the two methods must
 * be changed together. Assign hands each source part to the matching owned object's Assign instead
 * of swapping references, so a query keeps its own instances.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using XmlUnit;
using JournalIdExpressionUnit;
using JournalEntryIdExpressionUnit;
using DateExpressionUnit;
using TextExpressionUnit;
using AccountIdExpressionUnit;
using AmountExpressionUnit;

namespace GarvoLia
{
	[TUnitName ("GarvoLia")]
	public partial class TSelectionQueryAttributes : IDisposable
	{
		/// <summary>
		/// Each attribute is one "name=value" line; lookups by name go through TStringList's
		/// Values, Names and ValueFromIndex.
		/// </summary>
		internal TStringList FList; 
		/// <summary>
		/// Guards Dispose so the list is freed only once, however often Dispose is called.
		/// </summary>
		protected internal bool Disposed_;

		internal string GetAttribute (string Name)
		{
			string Result;
			// A name that is not present yields an empty string, the same result as a name stored
			// with an empty value.
			Result = FList.get_Values (Name);
			return Result;
		}
		internal int GetCount ()
		{
			return FList.Count;
		}
		internal string GetName (int I)
		{
			return FList.get_Names (I);
		}
		internal string GetValue (int I)
		{
			return FList.get_ValueFromIndex (I);
		}
		/// <summary>
		/// TStringList's Values setter removes the entry when Value is empty, so setting "" deletes
		/// the attribute rather than storing it.
		/// </summary>
		internal void SetAttribute (string Name, string Value)
		{
			FList.set_Values (Name, Value);
		}
		public TSelectionQueryAttributes ()
		{
			FList = new TStringList ();
		}
		public virtual void Dispose ()
		{
			if (!Disposed_)
			{
				FList.Free ();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Builds a fresh instance with its own list and fills it through Assign, so later edits to
		/// either object's pairs go through separate lists.
		/// </summary>
		public TSelectionQueryAttributes Duplicate ()
		{
			TSelectionQueryAttributes Result;
			Result = new TSelectionQueryAttributes ();
			Result.Assign (this);
			return Result;
		}
		public void Assign (TSelectionQueryAttributes QueryAttributes)
		{
			// Replaces every current pair with the source's pairs; anything held before is
			// discarded.
			FList.Assign (QueryAttributes.FList);
		}
		public void Delete (int I)
		{
			FList.Delete (I);
		}
		public void Delete (string Name)
		{
			int F;
			// IndexOfName gives -1 for an absent name, so deleting a missing name does nothing,
			// whereas Delete(int) passes the index straight to the list.
			F = FList.IndexOfName (Name);
			if (F >= 0)
				FList.Delete (F);
		}
		/// <summary>
		/// Writes one "attribute" element per entry in list order, each with "name" and "value"
		/// children; for the pairs a=1 and b=2 that is two attribute elements.
		/// </summary>
		public void SaveToXml (IXMLNode AttributesNode)
		{
			int I;
			IXMLNode Node;

			for (I = 0; I <= Count - 1; I++)
			{
				Node = AttributesNode.AddChild ("attribute", -1);
				TXml.AddStringChild (Node, "name", this[I]);
				TXml.AddStringChild (Node, "value", this.get_Value (I));
			}
		}
		/// <summary>
		/// Merges into the existing list without clearing it: names already present are overwritten
		/// and other names are kept. Children not named "attribute" are skipped, and a missing name
		/// or value child reads as "", which the Values setter treats as a removal.
		/// </summary>
		public void LoadFromXml (IXMLNode AttributesNode)
		{
			IXMLNode Node;
			// First returns null when the element has no children, so the loop is skipped and
			// nothing changes.
			Node = AttributesNode.GetChildNodes ().First ();
			if (Node != null)
				do
				{
					if (Node.GetLocalName () == "attribute")
						set_Attribute (TXml.ChildTextValue (Node, "name", ""), TXml.ChildTextValue (Node, "value", ""));
					Node = Node.NextSibling ();
				} while (Node != null);
		}
		/// <summary>
		/// Indexing by position returns the attribute's name, not its value; get_Value(I) gives the
		/// matching value.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName ("Name")]
		[System.ComponentModel.Browsable (false)]
		public string this[int I]
		{
			get
			{
				return GetName (I);
			}
		}
		public string get_Value (int I)
		{
			return GetValue (I);
		}
		public string get_Attribute (string Name)
		{
			return GetAttribute (Name);
		}
		public void set_Attribute (string Name, string Value)
		{
			SetAttribute (Name, Value);
		}
		[System.ComponentModel.Browsable (false)]
		public int Count
		{
			get
			{
				return GetCount ();
			}
		}
		public void Free ()
		{
			TObjectHelper.Free (this);
		}
		public TClass ClassType ()
		{
			return TObjectHelper.ClassType (this);
		}
	}

	[TUnitName ("GarvoLia")]
	public class TTellanexSelectionQuery : IDisposable
	{
		/// <summary>
		/// Set to a new GUID string in the constructor, so two new queries never share an Id unless
		/// one is copied with SameId.
		/// </summary>
		internal string FId;
		internal string FCaption;
		internal string FDescription;
		internal TJournalIdExpression FJournalIdExpression;
		internal TJournalEntryIdExpression FJournalEntryIdExpression;
		internal TJournalEntryDateExpression FJournalEntryDateExpression;
		internal TLedgerEntryDateExpression FLedgerEntryDateExpression;
		internal TJournalEntryTextExpression FJournalEntryTextExpression;
		internal TLedgerEntryTextExpression FLedgerEntryTextExpression;
		internal TAccountIdList FAccountsNewCOAT;
		internal TAccountIdList FAccountsOldCOAT;
		internal TLedgerEntryAmountExpression FLedgerEntryAmountExpression;
		internal TAmountValue FMusAmount;
		internal TSelectionQueryAttributes FAttributes;
		protected internal bool Disposed_;

		/// <summary>
		/// Creates every owned part here, so none of the read-only properties returns null before
		/// Dispose.
		/// </summary>
		public TTellanexSelectionQuery ()
		{
			FId = Guid.NewGuid ().ToString ();
			FCaption = "";
			FDescription = "";
			FJournalIdExpression = new TJournalIdExpression ();
			FJournalEntryIdExpression = new TJournalEntryIdExpression ();
			FJournalEntryDateExpression = new TJournalEntryDateExpression ();
			FLedgerEntryDateExpression = new TLedgerEntryDateExpression ();
			FJournalEntryTextExpression = new TJournalEntryTextExpression ();
			FLedgerEntryTextExpression = new TLedgerEntryTextExpression ();
			FAccountsNewCOAT = new TAccountIdList ();
			FAccountsOldCOAT = new TAccountIdList ();
			FLedgerEntryAmountExpression = new TLedgerEntryAmountExpression ();
			FMusAmount = new TAmountValue ();
			FAttributes = new TSelectionQueryAttributes ();
		}
		/// <summary>
		/// Frees each owned part once, guarded by Disposed_, so a second call is a no-op.
		/// </summary>
		public virtual void Dispose ()
		{
			if (!Disposed_)
			{
				FJournalIdExpression.Free ();
				FJournalEntryIdExpression.Free ();
				FJournalEntryDateExpression.Free ();
				FLedgerEntryDateExpression.Free ();
				FJournalEntryTextExpression.Free ();
				FLedgerEntryTextExpression.Free ();
				FAccountsNewCOAT.Free ();
				FAccountsOldCOAT.Free ();
				FLedgerEntryAmountExpression.Free ();
				FMusAmount.Free ();
				FAttributes.Free ();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// By default the copy keeps the fresh GUID from its own constructor; pass SameId true to
		/// make it an exact twin, Id included.
		/// </summary>
		public TTellanexSelectionQuery Duplicate (bool SameId = false)
		{
			TTellanexSelectionQuery Result;
			Result = new TTellanexSelectionQuery ();
			Result.Assign (this, SameId);
			return Result;
		}
		public void Assign (TTellanexSelectionQuery Query, bool SameId = false)
		{
			// Without SameId this query keeps its current Id and only its content follows the
			// source.
			if (SameId)
				FId = Query.Id;
			FCaption = Query.Caption;
			FDescription = Query.Description;
			FJournalIdExpression.Assign (Query.JournalIdExpression);
			FJournalEntryIdExpression.Assign (Query.JournalEntryIdExpression);
			FJournalEntryDateExpression.Assign (Query.JournalEntryDateExpression);
			FLedgerEntryDateExpression.Assign (Query.LedgerEntryDateExpression);
			FJournalEntryTextExpression.Assign (Query.JournalEntryTextExpression);
			FLedgerEntryTextExpression.Assign (Query.LedgerEntryTextExpression);
			FAccountsNewCOAT.Assign (Query.AccountsNewCOAT);
			FAccountsOldCOAT.Assign (Query.AccountsOldCOAT);
			FLedgerEntryAmountExpression.Assign (Query.LedgerEntryAmountExpression);
			FMusAmount.Assign (Query.MusAmount);
			FAttributes.Assign (Query.Attributes);
		}
		/// <summary>
		/// Appends a new "query" element under QueriesNode. Expressions write into child elements
		/// created here, while the two account lists and MusAmount get the query node plus an
		/// element name and create their own element.
		/// </summary>
		public void SaveToXml (IXMLNode QueriesNode)
		{
			IXMLNode Node;

			Node = QueriesNode.AddChild ("query", -1);
			TXml.AddStringChild (Node, "id", FId);
			TXml.AddStringChild (Node, "caption", FCaption);
			TXml.AddStringChild (Node, "description", FDescription);
			 FJournalIdExpression.Write (Node.AddChild ("journal-id-expression", -1));
			 FJournalEntryIdExpression.Write (Node.AddChild ("journal-entry-id-expression", -1));
			 FJournalEntryDateExpression.Write (Node.AddChild ("journal-entry-date-expression", -1));
			 FLedgerEntryDateExpression.Write (Node.AddChild ("ledger-entry-date-expression", -1));
			 FJournalEntryTextExpression.Write (Node.AddChild ("journal-entry-text-expression", -1));
			 FLedgerEntryTextExpression.Write (Node.AddChild ("ledger-entry-text-expression", -1));
			 FAccountsNewCOAT.Write (Node, "accounts-new-coat");
			 FAccountsOldCOAT.Write (Node, "accounts-old-coat");
			 FLedgerEntryAmountExpression.Write (Node.AddChild ("ledger-entry-amount-expression", -1));
			 FMusAmount.Write (Node, "mus-amount");
			 FAttributes.SaveToXml (Node.AddChild ("attributes", -1));
		}
		/// <summary>
		/// Reads back the names written by SaveToXml and passes VersionNo to each part's reader.
		/// Missing id, caption or description read as "". A missing expression element leaves that
		/// expression as it was.
		/// </summary>
		public void LoadFromXml (IXMLNode QueryNode, int VersionNo)
		{
			IXMLNode Node;

			FId = TXml.ChildTextValue (QueryNode, "id", "");
			FCaption = TXml.ChildTextValue (QueryNode, "caption", "");
			// The stored description is run through FilterCrLf in decode mode before it is kept.
			FDescription = TXml.FilterCrLf (TXml.TFilterCrLfMode.fmDecode, TXml.ChildTextValue (QueryNode, "description", ""));
        	Node = QueryNode.GetChildNodes ().FindNode("journal-id-expression");
			if (Node != null)
				FJournalIdExpression.Read (Node, VersionNo);
			Node = QueryNode.GetChildNodes ().FindNode("journal-entry-id-expression");
			if (Node != null)
				FJournalEntryIdExpression.Read (Node, VersionNo);
			Node = QueryNode.GetChildNodes ().FindNode("journal-entry-date-expression");
			if (Node != null)
				FJournalEntryDateExpression.Read (Node, VersionNo);
			Node = QueryNode.GetChildNodes ().FindNode("ledger-entry-date-expression");
			if (Node != null)
				FLedgerEntryDateExpression.Read (Node, VersionNo);
			Node = QueryNode.GetChildNodes ().FindNode("journal-entry-text-expression");
			if (Node != null)
				FJournalEntryTextExpression.Read (Node, VersionNo);
			Node = QueryNode.GetChildNodes ().FindNode("ledger-entry-text-expression");
			if (Node != null)
				FLedgerEntryTextExpression.Read (Node, VersionNo);
			// The account lists and MusAmount receive the query node and their element name and
			// locate the element themselves, so there is no null check here.
			FAccountsNewCOAT.Read (QueryNode, VersionNo, "accounts-new-coat");
			FAccountsOldCOAT.Read (QueryNode, VersionNo, "accounts-old-coat");
			Node = QueryNode.GetChildNodes ().FindNode("ledger-entry-amount-expression");
			if (Node != null)
				LedgerEntryAmountExpression.Read (Node, VersionNo);
			FMusAmount.Read (QueryNode, VersionNo, "mus-amount");

			// Attributes read here are merged into the current set, as LoadFromXml on the
			// attributes does not clear it first.
			Node = QueryNode.GetChildNodes ().FindNode("attributes");
			if (Node != null)
				FAttributes.LoadFromXml (Node);
		}
		[System.ComponentModel.Browsable (false)]
		public string Id
		{
			get
			{
				return FId;
			}
			set
			{
				FId = value;
			}
		}
		[System.ComponentModel.Browsable (false)]
		public string Caption
		{
			get
			{
				return FCaption;
			}
			set
			{
				FCaption = value;
			}
		}
		[System.ComponentModel.Browsable (false)]
		public string Description
		{
			get
			{
				return FDescription;
			}
			set
			{
				FDescription = value;
			}
		}
		/// <summary>
		/// Of the expression properties, only this one has a setter; Dispose frees whatever object
		/// the field holds at that time.
		/// </summary>
		[System.ComponentModel.Browsable (false)]
		public TJournalIdExpression JournalIdExpression
		{
			get
			{
				return FJournalIdExpression;
			}
			set
			{
				FJournalIdExpression = value;
			}
		}
		[System.ComponentModel.Browsable (false)]
		public TJournalEntryIdExpression JournalEntryIdExpression
		{
			get
			{
				return FJournalEntryIdExpression;
			}
		}
		[System.ComponentModel.Browsable (false)]
		public TJournalEntryDateExpression JournalEntryDateExpression
		{
			get
			{
				return FJournalEntryDateExpression;
			}
		}
		[System.ComponentModel.Browsable (false)]
		public TLedgerEntryDateExpression LedgerEntryDateExpression
		{
			get
			{
				return FLedgerEntryDateExpression;
			}
		}
		[System.ComponentModel.Browsable (false)]
		public TJournalEntryTextExpression JournalEntryTextExpression
		{
			get
			{
				return FJournalEntryTextExpression;
			}
		}
		[System.ComponentModel.Browsable (false)]
		public TLedgerEntryTextExpression LedgerEntryTextExpression
		{
			get
			{
				return FLedgerEntryTextExpression;
			}
		}
		[System.ComponentModel.Browsable (false)]
		public TAccountIdList AccountsNewCOAT
		{
			get
			{
				return FAccountsNewCOAT;
			}
		}
		[System.ComponentModel.Browsable (false)]
		public TAccountIdList AccountsOldCOAT
		{
			get
			{
				return FAccountsOldCOAT;
			}
		}
		[System.ComponentModel.Browsable (false)]
		public TLedgerEntryAmountExpression LedgerEntryAmountExpression
		{
			get
			{
				return FLedgerEntryAmountExpression;
			}
		}
		[System.ComponentModel.Browsable (false)]
		public TAmountValue MusAmount
		{
			get
			{
				return FMusAmount;
			}
		}
		[System.ComponentModel.Browsable (false)]
		public TSelectionQueryAttributes Attributes
		{
			get
			{
				return FAttributes;
			}
		}
		public void Free ()
		{
			TObjectHelper.Free (this);
		}
		public TClass ClassType ()
		{
			return TObjectHelper.ClassType (this);
		}
	}
}
