/*
 * Packs a command string, and optionally one parameter, into a variant array of OLE strings and
 * hands it to InjectEventWithParams. That method copies each element into a TBinMsgArgObj list
 * entry according to its variant type. It then sends the whole object as a Delf_user_event notice
 * through interface instance 0. The result is whatever that notice returns.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelfInterfaceUnit;
using DelfAddressUnit;
using DelfTypesUnit;

namespace DelfEventsUnit
{
	[TUnitName("DelfEventsUnit")]
	public class TDelfEvents
	{
		/// <summary>
		/// Masking the VarType result with this drops the flag bits above the base type, so the
		/// switch compares only the base variant type.
		/// </summary>
		private const int VarTypeMask = 0x0FFF;
		private const int VarSmallint = 2;
		private const int VarInteger = 3;
		private const int VarSingle = 4;
		private const int VarDouble = 5;
		private const int VarCurrency = 6;
		private const int VarOleStr = 8;
		private const int VarBoolean = 11;
		private const int VarShortInt = 16;
		private const int VarString = 0x0100;

		public static bool InjectEvent(IDelfAddress DelfAddress, string CommandStr)
		{
			bool result;
			object VArray;
			// Bounds 0..0 give a one-element array holding only the command.
			VArray = Borland.Vcl.Units.Variants.VarArrayCreate(new int[] { 0, 0 }, VarOleStr);
			VariantHelper.set_Items(VArray, new int[] { 0 }, VariantHelper.op_Implicit(CommandStr));
			result = InjectEventWithParams(DelfAddress, VArray);
			return result;
		}

		public static bool InjectEvent(IDelfAddress DelfAddress, string CommandStr, string ParamStr)
		{
			bool result;
			object VArray;
			// Bounds 0..1 give two elements: index 0 is the command, index 1 the parameter.
			VArray = Borland.Vcl.Units.Variants.VarArrayCreate(new int[] { 0, 1 }, VarOleStr);
			VariantHelper.set_Items(VArray, new int[] { 0 }, VariantHelper.op_Implicit(CommandStr));
			VariantHelper.set_Items(VArray, new int[] { 1 }, VariantHelper.op_Implicit(ParamStr));
			result = InjectEventWithParams(DelfAddress, VArray);
			return result;
		}

		public static bool InjectEventWithParams(IDelfAddress DelfAddress, [Variant] object VArray)
		{
			bool result = false;
			TBinMsgArgObj BinInData;
			int x;
			int N;
			// A null address returns false without building or sending anything.
			if (DelfAddress != null)
			{				
				BinInData = new TBinMsgArgObj();
				try
				{					
					BinInData.BinPath = DelfAddress.BinPath;					
					x = 0;
					// VarArrayHighBound gives the last index of dimension 1; for the two-element
					// array that is 1, so N becomes 2 and x visits 0 and 1. A high bound below 0
					// skips the loop, but the notice is still sent.
					N = Borland.Vcl.Units.Variants.VarArrayHighBound(VArray, 1);
					if (N >= x)
					{
						N++;
						do
						{
							// The entry is added before it is addressed as BinDataList[x], so the
							// list index follows the array index.
							BinInData.BinDataList.AddNew();
							switch (Borland.Vcl.Units.Variants.VarType(VariantHelper.get_Items(VArray, new int[] { x })) & VarTypeMask)
							{
								case VarSmallint:
								case VarInteger:
								case VarShortInt:
								    BinInData.BinDataList[x].AsInteger = VariantHelper.op_Implicit(VariantHelper.get_Items(VArray, new int[] { x }));
                                    break;
								case VarSingle:
								case VarDouble:
								case VarCurrency:
									BinInData.BinDataList[x].AsDouble = VariantHelper.op_Implicit(VariantHelper.get_Items(VArray, new int[] { x }));
									break;
								case VarOleStr:
								case VarString:
									BinInData.BinDataList[x].AsString = VariantHelper.op_Implicit(VariantHelper.get_Items(VArray, new int[] { x }));
									break;
								case VarBoolean:
									BinInData.BinDataList[x].AsBoolean = VariantHelper.op_Implicit(VariantHelper.get_Items(VArray, new int[] { x }));
									break;
								default:
									// An unsupported element type aborts the whole event; the
									// finally block still frees BinInData.
									throw new Exception("Invalid type in TDelfEvents.InjectEventWithParams");
							}							
							x++;
						}
						while (x != N);
					}					
					result = TDelfInterface.GetInstance(0).NotifyDelf(TNotice.Delf_user_event, BinInData);
				}
				finally
				{
					// Runs whether NotifyDelf returns or the conversion throws, so the message
					// object is always released here.
					BinInData.Free();
				}
			}
			return result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TDelfEvents()
		{
			// Forces the unit's class initialization to run before any member of this type is
			// used.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DelfEventsUnit.Units.DelfEventsUnit).TypeHandle);
		}

	}
}
