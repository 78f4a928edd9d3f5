/*
 * Provides class objects for the style model manager and three of its nested helper types. The
 * manager's __Fields links to TMEPModelManager's class object and adds a parameterless creator.
 * TCreator and TSetting derive directly from the Borland.Delphi root __Fields and assign no
 * FClassParent. TReader links to TStorageReadEntry's class object and overrides its creator, which
 * takes an index node and metadata. Each static constructor builds its __Instance before forcing
 * the static constructor of the type it describes.
 */
using Borland.Vcl;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Borland.VclRtl;
using Borland.VclXmlRtl;

namespace DGDStyleModelManagerUnit 
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using SelectDGDStyleFormUnit;
	using TorvaVio;
	using NjXMLStyleManagerUnit;
	using DGDStreamUnit;
	using StorageTypes;
	using StorageXmlIndexUnit;
	using NorteTo;

	[TUnitName("DGDStyleModelManagerUnit")]
	public partial class TDGDStyleModelManager : TMEPModelManager, StorageTypes.IStorageWriteEntry
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class __Fields : TMEPModelManager.__Fields
		{
			public __Fields()
			{
				FInstanceTypeHandle = typeof(TDGDStyleModelManager).TypeHandle;
				FClassParent = TMEPModelManager.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TDGDStyleModelManager).TypeHandle);
			}
			/// <summary>
			/// Declared virtual, not override, so calls made through a TMEPModelManager.__Fields
			/// reference never reach it. Callers must hold this derived class object.
			/// </summary>
			public virtual object __Create()
			{
				return new TDGDStyleModelManager();
			}
		}

		internal partial class TCreator : IMEPModelManagerCreator
		{
			[CLSCompliant(false), ComVisible(false)]
			public partial class __Fields : Borland.Delphi.__Fields
			{
				public __Fields()
				{
					// Unlike the manager's and the reader's class objects, this one assigns no
					// FClassParent. The same holds for TSetting below.
					FInstanceTypeHandle = typeof(TCreator).TypeHandle;
				}
				static __Fields()
				{
					__Instance = new __Fields();
					RuntimeHelpers.RunClassConstructor(typeof(TCreator).TypeHandle);
				}
				public virtual object __Create()
				{
					return new TCreator();
				}
			}
		}
		public partial class TSetting
		{
			[CLSCompliant(false), ComVisible(false)]
			public partial class __Fields : Borland.Delphi.__Fields
			{
				public __Fields()
				{
					FInstanceTypeHandle = typeof(TSetting).TypeHandle;
				}
				static __Fields()
				{
					__Instance = new __Fields();
					RuntimeHelpers.RunClassConstructor(typeof(TSetting).TypeHandle);
				}
				public virtual object __Create()
				{
					return new TSetting();
				}
			}
		}

		internal partial class TReader : TStorageReadEntry  
		{
			[CLSCompliant(false), ComVisible(false)]
			public partial class __Fields : TStorageReadEntry.__Fields
			{
				public __Fields()
				{
					FInstanceTypeHandle = typeof(TReader).TypeHandle;
					FClassParent = TStorageReadEntry.__Fields.__Instance;
				}
				static __Fields()
				{
					__Instance = new __Fields();
					RuntimeHelpers.RunClassConstructor(typeof(TReader).TypeHandle);
				}
				/// <summary>
				/// Overrides TStorageReadEntry's creator. A reader made through the base class
				/// object, pointed here, therefore comes out as a TReader built from the same index
				/// node and metadata.
				/// </summary>
				public override object __Create(IXMLEntryType aIndexNode, TStorageMetaData MetaData)
				{
					return new TReader(aIndexNode, MetaData);
				}
			}
		}
	}
}
