/*
 * Shows, in a grid, the rows of a table in a Jet database file named Bra.mdb inside a directory
 * given to the constructor. The constructor only stores the directory. FormCreate then builds the
 * connection string and opens Table1, which feeds DBGrid1 through DataSource1. If the directory is
 * missing, the table stays closed and the user gets a message instead. The many field members are
 * persistent fields, one per table column, so their names and types have to match the columns of
 * the table that is opened.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SniUnit
{
	[TUnitNameAttribute("SniUnit")]
	public class TSniTable : TForm
	{
		public TPanel Panel1;

		/// <summary>
		/// Links DBGrid1 to Table1, and the grid shows nothing until FormCreate opens the table.
		/// </summary>
		public TDataSource DataSource1;

		public TPanel Panel2;

		public TDBGrid DBGrid1;

		/// <summary>
		/// Its connection string is assigned in FormCreate, not at construction, so it stays closed
		/// until then.
		/// </summary>
		public TADOTable Table1;

		/// <summary>
		/// Persistent fields: one small-integer column, five string columns, then float columns
		/// numbered Felt7 to Felt145.
		/// </summary>
		public TSmallintField Table1Aar;

		public TStringField Table1Bransje;

		public TStringField Table1Stkl;

		public TStringField Table1Bransjetekst;

		public TStringField Table1Antallftg;

		public TStringField Table1Andel;

		public TFloatField Table1Felt7;

		public TFloatField Table1Felt8;

		public TFloatField Table1Felt9;

		public TFloatField Table1Felt10;

		public TFloatField Table1Felt11;

		public TFloatField Table1Felt12;

		public TFloatField Table1Felt13;

		public TFloatField Table1Felt14;

		public TFloatField Table1Felt15;

		public TFloatField Table1Felt16;

		public TFloatField Table1Felt17;

		public TFloatField Table1Felt18;

		public TFloatField Table1Felt19;

		public TFloatField Table1Felt20;

		public TFloatField Table1Felt21;

		public TFloatField Table1Felt22;

		public TFloatField Table1Felt23;

		public TFloatField Table1Felt24;

		public TFloatField Table1Felt25;

		public TFloatField Table1Felt26;

		public TFloatField Table1Felt27;

		public TFloatField Table1Felt28;

		public TFloatField Table1Felt29;

		public TFloatField Table1Felt30;

		public TFloatField Table1Felt31;

		public TFloatField Table1Felt32;

		public TFloatField Table1Felt33;

		public TFloatField Table1Felt34;

		public TFloatField Table1Felt35;

		public TFloatField Table1Felt36;

		public TFloatField Table1Felt37;

		public TFloatField Table1Felt38;

		public TFloatField Table1Felt39;

		public TFloatField Table1Felt40;

		public TFloatField Table1Felt41;

		public TFloatField Table1Felt42;

		public TFloatField Table1Felt43;

		public TFloatField Table1Felt44;

		public TFloatField Table1Felt45;

		public TFloatField Table1Felt46;

		public TFloatField Table1Felt47;

		public TFloatField Table1Felt48;

		public TFloatField Table1Felt49;

		public TFloatField Table1Felt50;

		public TFloatField Table1Felt51;

		public TFloatField Table1Felt52;

		public TFloatField Table1Felt53;

		public TFloatField Table1Felt54;

		public TFloatField Table1Felt55;

		public TFloatField Table1Felt56;

		public TFloatField Table1Felt57;

		public TFloatField Table1Felt58;

		public TFloatField Table1Felt59;

		public TFloatField Table1Felt60;

		public TFloatField Table1Felt61;

		public TFloatField Table1Felt62;

		public TFloatField Table1Felt63;

		public TFloatField Table1Felt64;

		public TFloatField Table1Felt65;

		public TFloatField Table1Felt66;

		public TFloatField Table1Felt67;

		public TFloatField Table1Felt68;

		public TFloatField Table1Felt69;

		public TFloatField Table1Felt70;

		public TFloatField Table1Felt71;

		public TFloatField Table1Felt72;

		public TFloatField Table1Felt73;

		public TFloatField Table1Felt74;

		public TFloatField Table1Felt75;

		public TFloatField Table1Felt76;

		public TFloatField Table1Felt77;

		public TFloatField Table1Felt78;

		public TFloatField Table1Felt79;

		public TFloatField Table1Felt80;

		public TFloatField Table1Felt81;

		public TFloatField Table1Felt82;

		public TFloatField Table1Felt83;

		public TFloatField Table1Felt84;

		public TFloatField Table1Felt85;

		public TFloatField Table1Felt86;

		public TFloatField Table1Felt87;

		public TFloatField Table1Felt88;

		public TFloatField Table1Felt89;

		public TFloatField Table1Felt90;

		public TFloatField Table1Felt91;

		public TFloatField Table1Felt92;

		public TFloatField Table1Felt93;

		public TFloatField Table1Felt94;

		public TFloatField Table1Felt95;

		public TFloatField Table1Felt96;

		public TFloatField Table1Felt97;

		public TFloatField Table1Felt98;

		public TFloatField Table1Felt99;

		public TFloatField Table1Felt100;

		public TFloatField Table1Felt101;

		public TFloatField Table1Felt102;

		public TFloatField Table1Felt103;

		public TFloatField Table1Felt104;

		public TFloatField Table1Felt105;

		public TFloatField Table1Felt106;

		public TFloatField Table1Felt107;

		public TFloatField Table1Felt109;

		public TFloatField Table1Felt108;

		public TFloatField Table1Felt110;

		public TFloatField Table1Felt111;

		public TFloatField Table1Felt112;

		public TFloatField Table1Felt113;

		public TFloatField Table1Felt114;

		public TFloatField Table1Felt115;

		public TFloatField Table1Felt116;

		public TFloatField Table1Felt117;

		public TFloatField Table1Felt118;

		public TFloatField Table1Felt119;

		public TFloatField Table1Felt120;

		public TFloatField Table1Felt121;

		public TFloatField Table1Felt122;

		public TFloatField Table1Felt123;

		public TFloatField Table1Felt124;

		public TFloatField Table1Felt125;

		public TFloatField Table1Felt126;

		public TFloatField Table1Felt127;

		public TFloatField Table1Felt128;

		public TFloatField Table1Felt129;

		public TFloatField Table1Felt130;

		public TFloatField Table1Felt131;

		public TFloatField Table1Felt132;

		public TFloatField Table1Felt133;

		public TFloatField Table1Felt134;

		public TFloatField Table1Felt135;

		public TFloatField Table1Felt136;

		public TFloatField Table1Felt138;

		public TFloatField Table1Felt137;

		public TFloatField Table1Felt139;

		public TFloatField Table1Felt140;

		public TFloatField Table1Felt141;

		public TFloatField Table1Felt142;

		public TFloatField Table1Felt143;

		public TFloatField Table1Felt144;

		public TFloatField Table1Felt145;

		public TADODataSet ADODataSet1;

		/// <summary>
		/// The directory holding Bra.mdb, given without a trailing separator because one is
		/// appended. For example, "C:\Stat" gives Data Source=C:\Stat\Bra.mdb.
		/// </summary>
		internal string FDbPath;

		public void FormCreate(object Sender)
		{
			// Only the directory is checked, not whether Bra.mdb exists inside it.
			if (SysUtils.DirectoryExists(FDbPath))
			{
				// Uses the Jet 4.0 OLE DB provider, and the directory is spliced into the string
				// as it is.
				Table1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FDbPath + "\\Bra.mdb;Persist Security Info=False";
				Table1.Open();
			}
			else
			{
				// The Swedish message treats the directory as one year's data, and Table1 is left
				// closed.
				Dialogs.ShowMessage("Det år du angivit finns inte på din dator.\r\n Du kan hämta statistik för tidigare år på vår webbplats www.telrovo.se");
			}
		}

		/// <summary>
		/// The owner is null, so whoever shows this form must free it. FormCreate reads FDbPath, so
		/// it has to be set before that handler runs.
		/// </summary>
		public TSniTable(string DbPath)
			: base(null)
		{
			FDbPath = DbPath;
		}

		/// <summary>
		/// Leaves FDbPath unset.
		/// </summary>
		[TIdentifierAttribute("CreateNew")]
		public TSniTable(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 Options)
			: base(AOwner, Dummy, Options)
		{
		}
	}
}
