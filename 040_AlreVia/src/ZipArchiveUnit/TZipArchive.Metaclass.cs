/*
 * Gives TZipArchive a class-reference object derived directly from Borland.Delphi.TClass, with no
 * FClassParent set, whose Create builds archives.
 */
namespace ZipArchiveUnit
{
	using System;
	using System.Runtime.InteropServices;
	using FileArchiveInterface;
	using Borland.Delphi;
	
	[Borland.Delphi.TUnitName("ZipArchiveUnit")]
	public partial class TZipArchive : FileArchiveInterface.IFileArchive, System.IDisposable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTZipArchive : Borland.Delphi.TClass
		{
			public MetaTZipArchive()
			{
				this.FInstanceTypeHandle = typeof(TZipArchive).TypeHandle;
			}
			
			static MetaTZipArchive()
			{
				global::ZipArchiveUnit.TZipArchive.MetaTZipArchive.Instance = new global::ZipArchiveUnit.TZipArchive.MetaTZipArchive();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TZipArchive).TypeHandle);
			}
			
			/// <summary>
			/// Like the directory archive's factory, but with a fourth string, PassWord, forwarded
			/// to the TZipArchive constructor with the other three; the result is returned as
			/// object.
			/// </summary>
			public virtual object Create([In] string RootPath, [In] string ArchiveName, [In] string MetaDataFileName, [In] string PassWord)
			{
				return new TZipArchive(RootPath, ArchiveName, MetaDataFileName, PassWord
				);
			}
		}
	}
} // ZipArchiveUnit
