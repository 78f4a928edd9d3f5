using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using AMConstantsUnit;
using AMExtendedTableDescriptionUnit;
using AMExtendedTableInfoUnit.Units;


namespace AMExtendedTableInfoUnit
{
	/// <summary>
	/// Holds one extension entry per table from the XML. FTblList keeps the table names in the same
	/// order as the entries, so a position found by name also indexes the entry.
	/// </summary>
	[TUnitName("AMExtendedTableInfoUnit")]
	public class TAMExtendedTableList : TInterfaceList, IDisposable
	{
		/// <summary>
		/// Collects the index entries of every table, in table order and then index order within
		/// each table.
		/// </summary>
		internal TStringList FIndexListSQL;

		internal String FDBVersion;

		internal String FCountry;

		internal TStringList FTblList;

		protected internal bool Disposed_;

		internal bool ReadTableInfo(IXMLWkmepType XMLDoc)
		{
			bool __Result = false;
			// All three lists are cleared together so a reload replaces the old data and names
			// stay aligned with entries.
			this.Clear();
			this.FIndexListSQL.Clear();
			this.FTblList.Clear();
			this.FDBVersion = XMLDoc.Tablelist.Dbversion;
			this.FCountry = XMLDoc.Tablelist.Country;
			for (int TableIndex = 0, LastTableIndex = XMLDoc.Tablelist.GetCount() - 1; TableIndex <= LastTableIndex; TableIndex++)
			{
				IXMLTableType TableInfo = XMLDoc.Tablelist[TableIndex];
				// The name is added in the same pass as its entry, which keeps FTblList positions
				// equal to the entry positions.
				this.FTblList.Add(TableInfo.Tablename);
				IAMExtendedTableInfo NewInfo;
				NewInfo = new TAMExtendedTableInfo(TableInfo, null);
				// A table with no indexes gives GetCount() - 1 = -1, so this loop does not run.
				for (int IndexIndex = 0, LastIndexIndex = TableInfo.Table_indexes.GetCount() - 1; IndexIndex <= LastIndexIndex; ++IndexIndex)
				{
					this.FIndexListSQL.Add(TableInfo.Table_indexes[IndexIndex]);
				}
				base.Add((TObject)NewInfo);
			}
			__Result = true;
			return __Result;
		}

		internal int GetIndexOfTable([In] String TableName)
		{
			int __Result = 0;
			// A null or empty name returns -1 without a lookup. Every caller treats -1 as "table
			// not defined".
			if (!String.IsNullOrEmpty(TableName))
			{
				// The lookup uses TOptimizedStringList.CompareStrings, so "Customer" and
				// "CUSTOMER" do not match.
				__Result = FTblList.IndexOf(TableName);
			}
			else
			{
				__Result = -1;
			}
			return __Result;
		}

		internal TAMExtendedTableInfo GetExtendedTableInfo([In] int Index)
		{
			TAMExtendedTableInfo __Result;
			// Entries are stored as interfaces. GetInstance recovers the object, and the cast
			// throws if it is not a TAMExtendedTableInfo.
			__Result = (TAMExtendedTableInfo)((IGetInstance)base[Index]).GetInstance();
			return __Result;
		}

		public TAMExtendedTableList() : base()
		{
			this.FIndexListSQL = new TStringList();
			this.FTblList = new TOptimizedStringList();
		}

		/// <summary>
		/// Only the two string lists are freed here, and only once. The table entries in the base
		/// list are not released by this method.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				if (this.FIndexListSQL != null)
				{
					this.FIndexListSQL.Free();
				}
				if (this.FTblList != null)
				{
					this.FTblList.Free();
				}
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// CompareStrings is overridden with SysUtils.CompareStr, which is case-sensitive and
		/// ordinal, instead of the default TStringList comparison.
		/// </summary>
		internal class TOptimizedStringList : TStringList
		{
			protected internal override int CompareStrings([In] String S1, [In] String S2)
			{
				return SysUtils.CompareStr(S1, S2);
			}

			static TOptimizedStringList()
			{
				RuntimeHelpers.RunClassConstructor(typeof(AMExtendedTableInfoUnit.Units.AMExtendedTableInfoUnit).TypeHandle);
			}
		}

		public void ReadTableInfoFromXmlString([In] String XMLString)
		{
			if (!(ReadTableInfo(AMExtendedTableDescriptionUnit.Units.AMExtendedTableDescriptionUnit.LoadwkmepFromString(XMLString))))
			{
				throw new Exception("TAMExtendedTableList.ReadTableInfoFromXmlString: Failed reading XML from string!");
			}
		}

		public void ReadTableInfoFromXmlFile([In] String XMLFileName)
		{
			if (!(ReadTableInfo(AMExtendedTableDescriptionUnit.Units.AMExtendedTableDescriptionUnit.LoadwkmepFromFile(XMLFileName))))
			{
				throw new Exception("TAMExtendedTableList.ReadTableInfoFromXmlFile: Failed reading XML from file!");
			}
		}

		public void ReadTableInfoFromStream([In] TStream Stream)
		{
			if (!(ReadTableInfo(AMExtendedTableDescriptionUnit.Units.AMExtendedTableDescriptionUnit.LoadwkmepFromStream(Stream))))
			{
				throw new Exception("TAMExtendedTableList.ReadTableInfoFromStream: Failed reading XML from stream!");
			}
		}

		/// <summary>
		/// Never returns null. An unknown table gets a fresh entry built from its name alone.
		/// </summary>
		public IAMExtendedTableInfo CloneTableInfo([In] String TableName, TMakeDBOriginalEvent aOnMakeDBOriginal)
		{
			IAMExtendedTableInfo Result;
			int Index;
			Index = this.GetIndexOfTable(TableName);
			if (Index != -1)
			{
				Result = this[Index].Clone(aOnMakeDBOriginal);
			}
			else
			{
				Result = new TAMExtendedTableInfo(TableName, aOnMakeDBOriginal);
			}
			return Result;
		}

		/// <summary>
		/// Returns an empty string for an unknown, null or empty table name.
		/// </summary>
		public String GetExtendedFieldCreateTableSQL([In] String TableName)
		{
			String Result;
			int Index;
			Index = this.GetIndexOfTable(TableName);
			if (Index != -1)
			{
				Result = this[Index].GetExtendedFieldCreateTableSQL();

			}
			else
			{
				Result = "";
			}
			return Result;
		}

		public void GetExtendedSPSQL(ref String ParameterNames, ref String FieldNames, ref String ValueNames, ref String UpdateValues, [In] String TableName)
		{
			int Index;
			// The outputs are reset first, so an unknown table leaves them empty rather than
			// holding the caller's earlier values.
			ParameterNames = "";
			FieldNames = "";
			ValueNames = "";
			UpdateValues = "";


			Index = this.GetIndexOfTable(TableName);
			if (Index != -1)
			{
				this[Index].GetExtendedSPSQL(ref ParameterNames, ref FieldNames, ref ValueNames, ref UpdateValues);
			}
		}

		/// <summary>
		/// Returns an empty string when the table is not defined.
		/// </summary>
		public String GetExtendedSPParams([In] String TableName)
		{
			String Result;
			int Index;
			Result = "";
			Index = this.GetIndexOfTable(TableName);
			if (Index != -1)
			{
				Result = this[Index].GetExtendedSPParams();
			}
			return Result;
		}
		[Browsable(false)]
		public TStringList IndexListSQL
		{
			get
			{
				return this.FIndexListSQL;
			}
		}
		[Browsable(false)]
		public String DBVersion
		{
			get
			{
				return this.FDBVersion;
			}
		}
		[Browsable(false)]
		public String Country
		{
			get
			{
				return this.FCountry;
			}
		}
		[Browsable(false)][IndexerName("ExtendedTableInfo")]
		public TAMExtendedTableInfo this[[In] int Index]
		{
			get
			{
				return this.GetExtendedTableInfo(Index);
			}
		}
		static TAMExtendedTableList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AMExtendedTableInfoUnit.Units.AMExtendedTableInfoUnit).TypeHandle);
		}
	}

#if UNIT_CLASS_REPEAT // repeat of Units/AMExtendedTableInfoUnit.cs
	namespace Units
	{
		public static class AMExtendedTableInfoUnit
		{
		}
	}
#endif
}
