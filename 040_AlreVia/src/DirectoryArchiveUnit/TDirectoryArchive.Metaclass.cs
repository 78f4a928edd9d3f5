/*
 * Gives TDirectoryArchive a class-reference object derived from Borland.Delphi.TClass. A single
 * Instance, built by the static constructor, records the archive's type handle and creates
 * archives through a virtual Create. It sets no FClassParent.
 */
namespace DirectoryArchiveUnit
{
	using System;
	using System.Runtime.InteropServices;
	using FileArchiveInterface;
	using Borland.Delphi;
	
	[Borland.Delphi.TUnitName("DirectoryArchiveUnit")]
	public partial class TDirectoryArchive : FileArchiveInterface.IFileArchive, System.IDisposable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTDirectoryArchive : Borland.Delphi.TClass
		{
			public MetaTDirectoryArchive()
			{
				this.FInstanceTypeHandle = typeof(TDirectoryArchive).TypeHandle;
			}
			
			static MetaTDirectoryArchive()
			{
				global::DirectoryArchiveUnit.TDirectoryArchive.MetaTDirectoryArchive.Instance = new global::DirectoryArchiveUnit.TDirectoryArchive.MetaTDirectoryArchive();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDirectoryArchive).TypeHandle);
			}
			
			/// <summary>
			/// Passes the three strings straight to the TDirectoryArchive constructor and returns
			/// the new archive typed as object.
			/// </summary>
			public virtual object Create(string RootPath, string ArchiveName, string MetaDataFileName)
			{
				return new TDirectoryArchive(RootPath, ArchiveName, MetaDataFileName);
			}
		}
	}
} // DirectoryArchiveUnit
