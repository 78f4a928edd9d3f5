/*
 * Builds IDelfAddress values backed by TDelfAddress from several inputs: nothing, a binary path
 * object, another address, a package with a binary path, a package with a root, or a full long
 * path. The long-path overloads resolve their text through TStrToBinMsgArgObj.LongPathToBinExt and
 * build the address from the resolved meta path. The page-index overload turns its numbers into
 * long-path text and delegates.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using DelfAttributesUnit;
using DelfInterfaceUnit;
using DelfResourceStringsUnit;
using DelfTypesUnit;

namespace DelfAddressUnit
{
    [Borland.Delphi.TUnitNameAttribute("DelfAddressUnit")]
    public class TDelfAddressFactory
    {
        public static IDelfAddress New() => new TDelfAddress();

        public static IDelfAddress New(DelfTypesUnit.TBinPathObj BinPath, [Optional(), DefaultParameterValue(true)] bool DuplicateBinPath) => new TDelfAddress(BinPath, DuplicateBinPath);

        /// <summary>
        /// Only the source address's BinPath is used, with true for DuplicateBinPath, so no other
        /// part of the source address is carried over.
        /// </summary>
        public static IDelfAddress New(DelfAddressUnit.IDelfAddress Address) => new TDelfAddress(Address.BinPath, true);

        public static DelfAddressUnit.IDelfAddress New(string Package, DelfTypesUnit.TBinPath BinPath)
        {
            // The package is set on a temporary path object, which the finally block frees even if
            // building the address throws.
            DelfTypesUnit.TBinPathObj _PathObj = new DelfTypesUnit.TBinPathObj
                (BinPath);
            try
            {
                _PathObj.Package = Package;
                return new TDelfAddress(_PathObj, true);
            }
            finally
            {
                _PathObj.Free();
            }
        }

        public static IDelfAddress New(string Package, int Root)
        {
            // Only Package and Root are set; every other part keeps what the parameterless
            // TDelfAddress constructor gives it.
            DelfAddressUnit.IDelfAddress result = new TDelfAddress();
            result.Package = Package;
            result.Root = Root;
            return result;
        }

        public static IDelfAddress New(string Package, int Root, string Form, int Instance, string Page, string Group, string Endless, int EndlessRow, string Field, string Attribute, [Optional(), DefaultParameterValue(true)] bool FailWithException)
        {
            DelfAddressUnit.IDelfAddress result;
            if (TStrToBinMsgArgObj.LongPathToBinExt(
                Package, Root, Form, Instance, Page, Group, Endless, EndlessRow, Field, Attribute, out TStrToBinMsgArgObj StrToBin))
            {
                result = new TDelfAddress(StrToBin.BinParam.Meta.BinPath, true);
                StrToBin.Free();
            }
            else
            {
                // If resolution fails and FailWithException is false, the caller gets null instead
                // of an exception and must check for it.
                if (FailWithException)
                    throw Borland.Vcl.ExceptionHelper.CreateFmt(
                        Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(System.Exception).TypeHandle),
                        Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DelfResourceStringsUnit.Units.DelfResourceStringsUnit), "DelfResourceStringsUnit:InvalidPath_Exception"),
                        new object[] { Package, Root, Form, Instance, Page, Group, Endless, EndlessRow, Field, Attribute, StrToBin });
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Maps the numbers to long-path text: PageIndex 2 and Field 7 become page "sid2" and field
        /// "F7", with empty group and endless parts, row -1 and attribute "value".
        /// </summary>
        public static IDelfAddress New(string Package, int Root, string Form, int Instance, int PageIndex, int Field, [Optional(), DefaultParameterValue(true)] bool FailWithException) => TDelfAddressFactory.New(Package, Root, Form, Instance, "sid" + Borland.Vcl.Units.SysUtils.IntToStr(PageIndex), "", "", -1, "F" + Borland.Vcl.Units.SysUtils.IntToStr(Field), "value", FailWithException);
    }
}
