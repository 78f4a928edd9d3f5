/*
 * Keeps TExternalDocument objects in a TObjectList and gives typed access to them through the
 * Documents indexer, whose get and set go through GetDocument and SetDocument.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using ExternalDocumentUnit;

namespace ExternalDocumentUnit
{
	using ExternalDocumentUnit.Units;
	
	[Borland.Delphi.TUnitName("ExternalDocumentUnit")]
	public class TExternalDocumentList : TObjectList
	{
		
		[Browsable(false), IndexerName("Documents")]
		public TExternalDocument this[int Index]
		{
			get
			{
				return GetDocument(Index);
			}
			[param: In]
			set
			{
				SetDocument(Index, value);
			}
		}
		
		/// <summary>
		/// Returns null for an Index at or past Count; for example, with 3 items, Index 3 gives
		/// null. It also returns null when the stored item is not a TExternalDocument.
		/// </summary>
		internal TExternalDocument GetDocument(int Index)
		{
			TExternalDocument Result;
			if (Index < this.Count)
			{
				Result = base[Index] as TExternalDocument;
			}
			else
			{
				Result = null;
			}
			return Result;
		}
		
		/// <summary>
		/// An Index past the end appends instead of placing the document at that index: with 3
		/// items, Index 7 adds at position 3. Otherwise the current document is freed before its
		/// slot is replaced.
		/// </summary>
		internal void SetDocument(int Index, [In] TExternalDocument Document)
		{
			if (Index > this.Count - 1)
			{
				this.Add(Document);
			}
			else
			{
				if (base[Index] != null)
				{
					(base[Index] as TExternalDocument).Free();
				}
				base[Index] = Document;
			}
		}
		
		static TExternalDocumentList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ExternalDocumentUnit).TypeHandle);
		}
		
		public TExternalDocumentList() : base()
		{

		}
			
		/// <summary>
		/// AOwnsObjects is passed to TObjectList unchanged.
		/// </summary>
		public TExternalDocumentList(bool AOwnsObjects) : base(AOwnsObjects)
		{

		}
			
	}
	
}
