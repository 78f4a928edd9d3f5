// StorageTypes: what the first commit's StorageTypes halves name and lack: the class references (metaclasses)
// of its classes, TStorageReadEntry's child notifications and TStorageMetaData.Decrypt.
using System;
using Borland.Delphi;
using Borland.Vcl;
using StorageXmlIndexUnit;

namespace StorageTypes
{
	public partial class TStorageReadEntry
	{
		/// <summary>Class reference of a read entry: creates the entry class for an index node.</summary>
		public class __n7c7a6a82ae39d148cbf8c363 : __na21253d601aa31a4612b438b
		{
			public static __n7c7a6a82ae39d148cbf8c363 __nb235c1e93c71e7796b98d39c = new __n7c7a6a82ae39d148cbf8c363();
			public __n7c7a6a82ae39d148cbf8c363() { FInstanceTypeHandle = typeof(TStorageReadEntry).TypeHandle; }
			/// <summary>The code's `new` of a class reference from another: the same class.</summary>
			public __n7c7a6a82ae39d148cbf8c363(__n7c7a6a82ae39d148cbf8c363 c) { FInstanceTypeHandle = c.FInstanceTypeHandle; }
			public virtual object __n44d8890f883820620ec58307(IXMLEntryType aIndexNode, TStorageMetaData MetaData)
			{
				return Activator.CreateInstance(InstanceType, aIndexNode, MetaData);
			}
			public object Create(IXMLEntryType aIndexNode, TStorageMetaData MetaData) { return __n44d8890f883820620ec58307(aIndexNode, MetaData); }
		}
		/// <summary>The same class reference under the name some units give it (CreateEntry creates).</summary>
		public class __Class : __n7c7a6a82ae39d148cbf8c363
		{
			public static new __Class Instance = new __Class();
			public virtual object CreateEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) { return base.__n44d8890f883820620ec58307(aIndexNode, MetaData); }
			public override object __n44d8890f883820620ec58307(IXMLEntryType aIndexNode, TStorageMetaData MetaData) { return CreateEntry(aIndexNode, MetaData); }
		}

		public virtual void PreReadChildren(object aInfo)
		{
			for (int i = 0; i < ChildCount; i++) this[i].PreRead(aInfo);
		}

		/// <summary>PostRead to the children up to LastEntryCalled (-1: all); their errors are raised together.</summary>
		public virtual void PostReadChildren(object aInfo, int LastEntryCalled)
		{
			var errors = new TStringList();
			if (LastEntryCalled == -1) LastEntryCalled = ChildCount - 1;
			for (int i = 0; i <= LastEntryCalled; i++)
				try { this[i].PostRead(aInfo); }
				catch (Exception E) { errors.Add(E.Message); }
			if (errors.Count > 0) throw new EStorageException(errors.CommaText);
		}
	}

	public partial class TStorageMetaData
	{
		internal AnsiString Decrypt(AnsiString Data) { return CYVEVIACryptUnit.TCrypt.SimpleDecrypt(Data); }
	}

	public partial class TWriteSettings
	{
		public class r : __na21253d601aa31a4612b438b { public r() { FInstanceTypeHandle = typeof(TWriteSettings).TypeHandle; } }
	}

	public partial class ECorruptFileException
	{
		public class t : __na21253d601aa31a4612b438b { public t() { FInstanceTypeHandle = typeof(ECorruptFileException).TypeHandle; } }
	}
}
namespace StorageTypes
{
	public partial class TStorageReadEntry
	{
		/// <summary>A class reference made from a creating function (the form some units register their entries in).</summary>
		public class TCreateReadEntry : __n7c7a6a82ae39d148cbf8c363
		{
			readonly Func<IXMLEntryType, TStorageMetaData, object> FCreate;
			public TCreateReadEntry(Func<IXMLEntryType, TStorageMetaData, object> Create) { FCreate = Create; }
			public override object __n44d8890f883820620ec58307(IXMLEntryType aIndexNode, TStorageMetaData MetaData) => FCreate(aIndexNode, MetaData);
		}
	}
}
namespace StorageTypes
{
  // the class-reference base (__Fields) that read entries' class-reference halves derive from: creates the entry for an index node
  public partial class TStorageReadEntry
  {
    public class __Fields : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static __Fields __Instance = new __Fields(typeof(TStorageReadEntry));
      public __Fields() { } protected __Fields(System.Type t) : base(t) { }
      public virtual object __Create(StorageXmlIndexUnit.IXMLEntryType aIndexNode, TStorageMetaData MetaData) => System.Activator.CreateInstance(InstanceType, aIndexNode, MetaData);
    }
  }
}
