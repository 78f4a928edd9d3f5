/*
 * Forces the static constructor of TFileStorageOptionsComponent to run when this unit class is
 * first used, pairing with the component's own static constructor.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using FileStorageUnit;

namespace FileStorageOptionsComponentUnit
{
	namespace Units
	{
        [Borland.Delphi.TUnitName("FileStorageOptionsComponentUnit")]
		public class FileStorageOptionsComponentUnit
		{
            static FileStorageOptionsComponentUnit()
        	{
        		RuntimeHelpers.RunClassConstructor(typeof(TFileStorageOptionsComponent).TypeHandle);
        	}
		}
	}
}
