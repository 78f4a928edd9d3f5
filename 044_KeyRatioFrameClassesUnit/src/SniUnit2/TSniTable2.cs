/*
 * Shows, in a grid, rows from one of ten regional Jet database files, chosen from a numeric region
 * code that is passed to the constructor along with a directory. FormCreate copies the directory
 * into connStr and maps the code's value to a table name. SetTableName then points Table1 at the
 * file of that name inside the directory and at the table of the same name, and only after that is
 * Table1 opened. The table opens only when the directory exists and a region code was given.
 * SetTableName reads connStr, so it must run after the copy at the top of FormCreate.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SniUnit2
{
	[TUnitNameAttribute("SniUnit2")]
	public class TSniTable2 : TForm
	{
		public TLabel Label1;

		public TDBGrid DBGrid4;

		/// <summary>
		/// Links DBGrid4 to Table1, and the grid stays empty while the table is closed.
		/// </summary>
		public TDataSource DataSource1;

		public TADOTable Table1;

		/// <summary>
		/// Persistent fields: one small-integer and one integer column, four string columns, then
		/// float columns Felt7 to Felt130. Each mapped table must supply all of them.
		/// </summary>
		public TSmallintField Table1Aar;

		public TIntegerField Table1Kommun;

		public TStringField Table1Branch;

		public TStringField Table1Stkl;

		public TStringField Table1Branchtext;

		public TStringField Table1AntalForetag;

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

		public TFloatField Table1Felt108;

		public TFloatField Table1Felt109;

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

		public TADODataSet ADODataSet1;

		/// <summary>
		/// The directory that SetTableName puts into the data source; FormCreate fills it from
		/// FDbPath.
		/// </summary>
		internal string connStr;

		internal string FDbPath;

		/// <summary>
		/// Decimal text read with StrToInt; a null or empty value means no table is chosen.
		/// </summary>
		internal string FRegionCode;

		public void FormCreate(object Sender)
		{
			connStr = FDbPath;
			// With no region code no table name is set, and the check below also keeps the table
			// closed.
			if (!string.IsNullOrEmpty(FRegionCode))
			{
				// The code is parsed again for each test, and a non-numeric code raises a
				// conversion error before Table1 is opened. The ranges are: below 13 gives Reg2,
				// 13–24 Reg2b, 25–379 Reg3, 380–999 Reg3b, 1000–1479 Reg4, 1480–1999 Reg4b,
				// 2000–3999 Reg5, 4000–12002 Reg5b, and 12003–17008 Reg6. For example, "1480"
				// fails every test up to "< 1480" and lands on Reg4b, while negative values go to
				// Reg2.
				if (SysUtils.StrToInt(FRegionCode) < 13)
				{
					SetTableName("Reg2");
				}
				else if (SysUtils.StrToInt(FRegionCode) < 25)
				{
					SetTableName("Reg2b");
				}
				else if (SysUtils.StrToInt(FRegionCode) < 380)
				{
					SetTableName("Reg3");
				}
				else if (SysUtils.StrToInt(FRegionCode) < 1000)
				{
					SetTableName("Reg3b");
				}
				else if (SysUtils.StrToInt(FRegionCode) < 1480)
				{
					SetTableName("Reg4");
				}
				else if (SysUtils.StrToInt(FRegionCode) < 2000)
				{
					SetTableName("Reg4b");
				}
				else if (SysUtils.StrToInt(FRegionCode) < 4000)
				{
					SetTableName("Reg5");
				}
				else if (SysUtils.StrToInt(FRegionCode) < 12003)
				{
					SetTableName("Reg5b");
				}
				else if (SysUtils.StrToInt(FRegionCode) < 17009)
				{
					SetTableName("Reg6");
				}
				else if (SysUtils.StrToInt(FRegionCode) > 17008)
				{
					SetTableName("Reg6b");
				}
			}
			// If the directory is missing, the connection string is still set, but the table is
			// not opened.
			if (SysUtils.DirectoryExists(FDbPath) && !string.IsNullOrEmpty(FRegionCode))
			{
				Table1.Open();
			}
		}

		/// <summary>
		/// Stores the values only; nothing is parsed or opened until FormCreate. The owner is null,
		/// so the caller frees the form.
		/// </summary>
		public TSniTable2(string DbPath, string RegionCode)
			: base(null)
		{
			FDbPath = DbPath;
			FRegionCode = RegionCode;
		}

		/// <summary>
		/// The file and the table share one name: "Reg3" with connStr "C:\Stat" gives Data
		/// Source=C:\Stat\Reg3.mdb and table Reg3. If this is called before connStr is set, the
		/// directory part is empty, because C# concatenates null as an empty string.
		/// </summary>
		public void SetTableName(string TableName)
		{
			Table1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + connStr + "\\" + TableName + ".mdb;Persist Security Info=False";
			Table1.TableName = TableName;
		}

		/// <summary>
		/// Leaves FDbPath and FRegionCode unset, so FormCreate chooses no table.
		/// </summary>
		[TIdentifierAttribute("CreateNew")]
		public TSniTable2(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 Options)
			: base(AOwner, Dummy, Options)
		{
		}
	}
}
