/*
 * Supplies the query manager to the model framework and restores it from stored data.
 * TTaQueryManagerCreator makes a new TTaQueryManager on each CreateModelManager call and forwards
 * its TObject-style members to TObjectHelper. TTaQueryManagerStorageReadEntry handles two stored
 * entries. Index 0 copies a stream into the manager's query file; index 1 reads the manager's
 * query data and then calls Load. Both obtain the manager by inserting it into the TMEPStorageUnit
 * passed as aInfo.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using DataModelTypes;
using NorteTo;
using PelviZo;
using StorageTypes;
using StorageXmlIndexUnit;
using CyveviaSystemUtils;

namespace TaQueryManagerUnit
{
	[TUnitName("TaQueryManagerUnit")]
	public partial class TTaQueryManagerCreator : IMEPModelManagerCreator
	{
		public IMEPModelManager CreateModelManager()
		{
			return new TTaQueryManager();
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// The class-level members take the metaclass as Self instead of an instance. Like the
		/// instance members, each one only forwards to TObjectHelper.
		/// </summary>
		[TMethod(4u)]
		public static String ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.In] String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		public static TClass ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.In] String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static String MethodName(MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public Object FieldAddress([System.Runtime.InteropServices.In] String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TTaQueryManagerCreator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TaQueryManagerUnit).TypeHandle);
		}
	}

	[TUnitName("TaQueryManagerUnit")]
	public partial class TTaQueryManagerStorageReadEntry : TStorageReadEntry
	{
		public override void ReadData(ref TStream aStream, [System.Runtime.InteropServices.In] int aIndex, Object aInfo)
		{
			// Any index other than 0 or 1 is ignored and nothing is read.
			switch (aIndex)
			{
				case 0:
				{
					// aInfo must be a TMEPStorageUnit, or the cast throws InvalidCastException;
					// the returned model manager is cast to TTaQueryManager the same way.
					TTaQueryManager TaQueryManager = (TTaQueryManager)((TMEPStorageUnit)aInfo).InsertModelManager(TTaQueryManager.MetaClass.Instance);
					// Runs before the file stream on QueryFileName is created.
					TaQueryManager.ReleaseZipFileAndSetPassword();
					TFileStream TempStream = new TFileStream(TaQueryManager.QueryFileName, 65535);
					try
					{
						// A count of 0 makes CopyFrom copy the whole source stream from its start,
						// not zero bytes.
						TempStream.CopyFrom(aStream, 0L);
					}
					finally
					{
						TempStream.Free();
					}
				}
				break;
				case 1:
				{
					TTaQueryManager TaQueryManager = (TTaQueryManager)((TMEPStorageUnit)aInfo).InsertModelManager(TTaQueryManager.MetaClass.Instance);
					// Load comes after Read so the manager is built from the data just read.
					TaQueryManager.QueryData.Read(aStream);
					TaQueryManager.Load();
				}
				break;
			}
		}

		public override TStream GetInputStream([System.Runtime.InteropServices.In] int aIndex, Object aInfo)
		{
			// Each call returns a stream on a new temporary file; neither aIndex nor aInfo affects
			// the result.
			return new TFileStream(TFileUtils.GetTempFileName(true, ""), 65535);
		}

		static TTaQueryManagerStorageReadEntry()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TaQueryManagerUnit).TypeHandle);
		}

		public TTaQueryManagerStorageReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode, MetaData)
		{
		}
	}
}
