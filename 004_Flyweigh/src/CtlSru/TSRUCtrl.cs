/*
 * Holds one set of SRU settings (a code, a saldo type, four flags and a type string) and converts
 * it to and from a binary TStream. WriteSRUData always emits the "SruHeader" string, format
 * version 2, then the fields. ReadSRUData accepts that layout or an older headerless one, which it
 * treats as version 1. The properties are plain wrappers over the F fields that both methods read
 * and write.
 */
namespace CtlSru
{
	using DelfModelManagerStrings.Units;
	using DelfTypesUnit;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	using Borland.Delphi;
	using Borland.Delphi.Classes;
	using Borland.Delphi.Forms;
	using Borland.Vcl;
	using Borland.Vcl.Graphics;
	using Borland.Vcl.Units;

	using CyveviaSystemUtils;

	[Borland.Delphi.TUnitNameAttribute("CtlSru")]
	public class TSRUCtrl
	{
		internal const string FSruHeader = (@"SruHeader");
		internal const byte FCurrentSruFormatVersion = 2;
		
		internal bool FChangeSign;
		internal int FSaldoTyp;
		internal bool FSIEImport;
		internal bool FSRUImport;
		internal bool FInternalType;
		internal int FSRUCode;
		internal string FSkatteverketTypeAsString;
		/// <summary>
		/// Set by ReadSRUData to the layout it detected; WriteSRUData ignores it and always writes
		/// FCurrentSruFormatVersion.
		/// </summary>
		internal int FSruFormatVersion;
		
		/// <summary>
		/// Leaves the stream just past the record, so the fields must be read in exactly the order
		/// WriteSRUData writes them.
		/// </summary>
		public void ReadSRUData(TStream Stream)
		{
			long filePosition = Stream.Position;
			int dummy1 = default;
			ushort dummy2 = default;
			bool dummy3 = default;
			string dummy4 = ("");
			try
			{
				Stream.ReadBuffer(ref dummy1, 4);
				// Only a first 4-byte value of 9 leads to an attempt to read the header string;
				// any other value leaves dummy4 empty, so the data is read as version 1.
				if (dummy1 == 9)
				{
					Stream.Position = filePosition;
					if (Stream.Size > 9)
						dummy4 = TStreamHelper.ReadString(Stream);
				}
			}
			catch (Exception)
			{
				// A failed probe, such as a stream too short for four bytes, rewinds and falls
				// through to the version 1 path.
				Stream.Position = filePosition;
				dummy4 = ("");
			}
			if (SysUtils.AnsiSameText(dummy4, FSruHeader))
				Stream.ReadBuffer(ref FSruFormatVersion, 4);
			else
			{
				// No header means the record started at filePosition, so the probe bytes must be
				// read again as data.
				Stream.Position = filePosition;
				FSruFormatVersion = 1;
			}
			if (FSruFormatVersion == 1)
			{
				Stream.ReadBuffer(ref dummy2, 2);
				SRUCode = dummy2;
				Stream.ReadBuffer(ref dummy2, 2);
				SaldoTyp = dummy2;
				Stream.ReadBuffer(ref dummy3, 1);
				InternalType = dummy3;
				Stream.ReadBuffer(ref dummy3, 1);
				SIEnoImport = dummy3;
				Stream.ReadBuffer(ref dummy3, 1);
				ChangeSign = dummy3;
				Stream.ReadBuffer(ref dummy3, 1);
				SRUImport = dummy3;
				// Version 1 holds two trailing bytes that are read and discarded; it has no type
				// string, so that property is cleared.
				Stream.ReadBuffer(ref dummy2, 2);
				SkatteverketTypeAsString = ("");
			}
			else if (FSruFormatVersion == 2)
			{
				Stream.ReadBuffer(ref dummy1, 4);
				SRUCode = dummy1;
				Stream.ReadBuffer(ref dummy1, 4);
				SaldoTyp = dummy1;
				Stream.ReadBuffer(ref dummy3, 1);
				InternalType = dummy3;
				Stream.ReadBuffer(ref dummy3, 1);
				SIEnoImport = dummy3;
				Stream.ReadBuffer(ref dummy3, 1);
				ChangeSign = dummy3;
				Stream.ReadBuffer(ref dummy3, 1);
				SRUImport = dummy3;
				SkatteverketTypeAsString = TStreamHelper.ReadString(Stream);
			}
		}
		
		public void WriteSRUData(TStream Stream)
		{
			int dummy1 = 0;
			TStreamHelper.WriteString(Stream, FSruHeader);
			// The byte constant is copied into an int so that exactly four bytes are written,
			// matching the 4-byte read in ReadSRUData.
			dummy1 = FCurrentSruFormatVersion;
			Stream.WriteBuffer(dummy1, 4);
			Stream.WriteBuffer(SRUCode, 4);
			Stream.WriteBuffer(SaldoTyp, 4);
			Stream.WriteBuffer(InternalType, 1);
			Stream.WriteBuffer(SIEnoImport, 1);
			Stream.WriteBuffer(ChangeSign, 1);
			Stream.WriteBuffer(SRUImport, 1);
			TStreamHelper.WriteString(Stream, SkatteverketTypeAsString);
		}
		
		#region "property accessors"

		[Browsable(false)]
		public int SRUCode
		{
			get
			{
				return FSRUCode;
			}
			set
			{
				FSRUCode = value;
			}
		}

		[Browsable(false)]
		public bool SIEnoImport
		{
			get
			{
				return FSIEImport;
			}
			set
			{
				FSIEImport = value;
			}
		}

		[Browsable(false)]
		public bool SRUImport
		{
			get
			{
				return FSRUImport;
			}
			set
			{
				FSRUImport = value;
			}
		}

		[Browsable(false)]
		public bool ChangeSign
		{
			get
			{
				return FChangeSign;
			}
			set
			{
				FChangeSign = value;
			}
		}

		[Browsable(false)]
		public bool InternalType
		{
			get
			{
				return FInternalType;
			}
			set
			{
				FInternalType = value;
			}
		}

		[Browsable(false)]
		public int SaldoTyp
		{
			get
			{
				return FSaldoTyp;
			}
			set
			{
				FSaldoTyp = value;
			}
		}

		[Browsable(false)]
		public string SkatteverketTypeAsString
		{
			get
			{
				return FSkatteverketTypeAsString;
			}
			set
			{
				FSkatteverketTypeAsString = value;
			}
		}

		#endregion
	}


}
