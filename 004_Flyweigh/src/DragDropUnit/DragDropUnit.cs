#pragma warning disable 1587
/// <summary>
///  DragDropUnit - Zentrale Drag and Drop-Datenstrukturen<br/>
/// </summary>
#pragma warning restore 1587
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace DragDropUnit
{
	/// <summary>
	/// Drag object carrying text and a kind buffer that is always KindSize (32) bytes.
	/// </summary>
	[TUnitName("DragDropUnit")]
	public class TDragDropInfo : TDragObject
	{
		private const int KindSize = 32;

		internal string FText;
		internal byte[] FKind;

		public TDragDropInfo(string AText, byte[] AKind)
		{
			FText = AText;
			FKind = CopyKind(AKind);
		}

		[Browsable(false)]
		public string Text
		{
			get { return FText; }
			set { FText = value; }
		}

		[Browsable(false)]
		public byte[] Kind
		{
			// Returns a fresh copy, so callers cannot change the stored buffer.
			get { return CopyKind(FKind); }
		}

		/// <summary>
		/// Shorter or null input is padded with zeros and longer input is cut at 32 bytes; for
		/// example 40 bytes keep the first 32.
		/// </summary>
		private static byte[] CopyKind(byte[] source)
		{
			byte[] result = new byte[KindSize];
			if (source != null)
				Array.Copy(source, result, Math.Min(source.Length, KindSize));
			return result;
		}
	} /* class TDragDropInfo */

	[TSetElementType(typeof(byte))]
	public class TDropKind : TUniqueTypeModifier
	{
	} /* class TDropKind */
}

#if UNIT_REPEAT // empty shell, repeat of Units/DragDropUnit.cs
namespace DragDropUnit.Units
{
	[TUnitName("DragDropUnit")]
	static partial class DragDropUnit
	{
	} /* class DragDropUnit; */
}
#endif
