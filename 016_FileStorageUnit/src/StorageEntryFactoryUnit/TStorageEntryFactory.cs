/*
 * Keeps one shared registry that maps data-type strings to entry classes, and builds a
 * TStorageReadEntry for an XML index node from it. Both RegisterEntry overloads add a TFactoryInfo
 * to the single list returned by GetInstance, and a data type registered twice throws.
 * CreateStorageEntry finds the node's Type_ with a case-sensitive CompareStr scan. It then calls
 * the registered class reference's Create, or uses Activator when only a .NET Type was given. A
 * type must be registered before nodes of that type are built, or the factory returns null for
 * them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using StorageXmlIndexUnit;
using StorageTypes;

namespace StorageEntryFactoryUnit
{
	public class TStorageEntryFactory : TObjectList
	{
		/// <summary>
		/// Linear scan that returns the first TFactoryInfo whose FDataType matches exactly, or null
		/// when nothing matches or the list is empty.
		/// </summary>
		internal TFactoryInfo FindInfo(string DataType)
		{
			TFactoryInfo result = null;
			for (int i = 0; i <= Count - 1; i++)
			{
				if (Borland.Vcl.Units.SysUtils.CompareStr((get_Items(i) as TFactoryInfo).FDataType, DataType) == 0)
				{
					result = get_Items(i) as TFactoryInfo;
					break;
				}
			}
			return result;
		}

		#region Methods
		/// <summary>
		/// Creates the shared instance on first use and stores it in the unit-level field, so every
		/// static method below works on the same list.
		/// </summary>
		internal static TStorageEntryFactory GetInstance()
		{
			TStorageEntryFactory result;
			if (Units.StorageEntryFactoryUnit.StorageEntryFactory == null)
			{
				Units.StorageEntryFactoryUnit.StorageEntryFactory = new TStorageEntryFactory();
			}
			result = Units.StorageEntryFactoryUnit.StorageEntryFactory;
			return result;
		}

		public static void RegisterEntry(string DataType, TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 EntryClass)
		{
			if (GetInstance().FindInfo(DataType) == null)
			{
				GetInstance().Add(new TFactoryInfo(DataType, EntryClass));
			}
			else
			{
				throw new System.Exception("Entry registred twice in TStorageEntryFactory.RegisterEntry");
			}
		}
		/// <summary>
		/// Same duplicate rule as the other overload; this one stores a .NET Type, which
		/// CreateStorageEntry later builds through Activator.
		/// </summary>
		public static void RegisterEntry(string DataType, Type EntryClass)
		{
			if (GetInstance().FindInfo(DataType) == null)
			{
				GetInstance().Add(new TFactoryInfo(DataType, EntryClass));
			}
			else
			{
				throw new System.Exception("Entry registred twice in TStorageEntryFactory.RegisterEntry");
			}
		}
		public static void UnregisterEntry(string DataType)
		{
			var Fact = GetInstance();
			Fact.Remove(Fact.FindInfo(DataType));
		}
		/// <summary>
		/// An unregistered Type_ gives null rather than an exception, which lets InitChildren skip
		/// such nodes; a class reference takes priority over FEntryClassNet when both could apply.
		/// </summary>
		public static TStorageReadEntry CreateStorageEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData)
		{
			TFactoryInfo Info = GetInstance().FindInfo(aIndexNode.Type_);
			TStorageReadEntry result;
			if (Info != null)
			{
				if (Info.FEntryClass != null)
				{
					result = (Info.FEntryClass.Create(aIndexNode, MetaData) as TStorageReadEntry);
				}
				else 
				{
					// Activator needs a public constructor taking (IXMLEntryType,
					// TStorageMetaData); the cast throws if the created object is not a
					// TStorageReadEntry.
					result = (TStorageReadEntry)(Activator.CreateInstance(Info.FEntryClassNet,new object[] {aIndexNode, MetaData}));
				}
			}
			else 
			{
				result = null;
			}
			return result;
		}
		#endregion

		/// <summary>
		/// Forces the unit's class constructor to run first, so the shared instance field is
		/// initialized before GetInstance reads it.
		/// </summary>
		static TStorageEntryFactory()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.StorageEntryFactoryUnit).TypeHandle);
		}
		public TStorageEntryFactory() : base()
		{
		}

		public TStorageEntryFactory([In] bool AOwnsObjects) : base(AOwnsObjects)
		{
		}
	}
}
