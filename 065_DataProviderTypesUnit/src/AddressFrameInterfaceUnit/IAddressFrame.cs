/*
 * Declares a GUID-tagged contract for a frame that is set up with an address and a loop flag, then
 * exposes that address.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using IxreVo;
namespace AddressFrameInterfaceUnit
{
	[Guid("16454B45-E172-4290-B8A1-F1AF8D04FC4E")]
	[TUnitName("AddressFrameInterfaceUnit")]
	public interface IAddressFrame
	{
		void Init(ICyveviaAddress Address, bool IsLoopAddress);
		[Browsable(false)]
		ICyveviaAddress Address { get; }
	}
}
