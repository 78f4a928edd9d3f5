/*
 * Manages form instances in the data held by TDelfInterface.GetInstance(0): creating, deleting,
 * renumbering and locating forms, listing their instances, and reading the current-field, required
 * and excluded attributes. Text paths are resolved with TStrToBinMsgArgObj.LongPathToBinExt or
 * LongPathToBinPath. Changes go out as numbered NotifyDelf messages carrying a TBinMsgArgObj: 302
 * in CreateForm, 304 in BinDeleteForm and 335 in RenumberInstance. Metadata is read with
 * GetMetaData and walked by MetaTag, recursing into form nodes. The interface state flags
 * disReadOneFormState, disConverting, disUseFormExcluded and disUseRequiredForms change how
 * creation, exclusion and required-form lookups behave.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using DelfAddressUnit;
using DelfInterfaceUnit;
using DelfPackageUnit;
using DelfAttributesUnit;
using DelfTypesUnit;
using DelfResourceStringsUnit;

namespace DelfFormsUnit
{
    [Borland.Delphi.TUnitNameAttribute("DelfFormsUnit")]
    public partial class TDelfForms
    {
        /// <summary>
        /// Walks the metadata children of the given path: form nodes are searched recursively, and
        /// only the first instance node met at this level contributes its encoded attribute. A form
        /// node's result is appended to whatever was collected so far.
        /// </summary>
        public static string GetFormList(
            DelfAddressUnit.IDelfAddress DelfAddress, string Attribute)
        {
            string result = "";
            int i, n;
            int k;
            DelfTypesUnit.TBinMsgArgObj Bin;

            k = 0;
            Bin = new DelfTypesUnit.TBinMsgArgObj();
            Bin.BinPath.Assign(DelfAddress.BinPath);
            try
            {
                if (DelfInterfaceUnit.TDelfInterface.GetInstance(0).GetMetaData(Bin))
                {

                    n = Bin.BinDataList.Count - 1;
                    for (i = 0; i <= n; i++)
                    {
                        switch (Bin.BinDataList[i].Meta.MetaTag)
                        {
                            case DelfTypesUnit.TMetaTag.MetaForm:
                                // Each nested form is walked through a new address built from its
                                // meta path, and its text is joined to the result with no
                                // separator.
                                result = result + GetFormList(TDelfAddressFactory.New(Bin.BinDataList[i].Meta.BinPath, true), Attribute);
                                break;

                            case DelfTypesUnit.TMetaTag.MetaInstance: // One for every instance
                                k = k + 1;
                                if (k == 1)
                                {
                                    DelfTypesUnit.TBinPathObj TmpBinPath;
                                    // The first instance's path is extended with the Attribute
                                    // name, and the encoded value at that extended path is
                                    // appended.
                                    Bin.BinDataList[i].Meta.BinPath.NewExtendWithAttribute(Attribute, out TmpBinPath); //new BinPath, can be formlist,fieldlist etc	
                                    result = result + TDelfAttributes.GetEncodedAttribute(TDelfAddressFactory.New(TmpBinPath, false));
                                }
                                break;
                        }
                    }
                }
            }
            finally
            { 
                Bin.Free();
            }
            return result;
        }

        public static Boolean CreateForm(
            string Package, int Root, string Form, int Instance)
        {
            // Passing null makes the full overload create an address, which this overload then
            // drops, so the caller gets only the success flag.
            DelfAddressUnit.IDelfAddress refAddress = default(DelfAddressUnit.IDelfAddress);
            return TDelfForms.CreateForm(Package, Root, Form, Instance, ref refAddress);
        }

        public static bool CreateForm(
            string Package, int Root, string Form, int Instance, ref DelfAddressUnit.IDelfAddress DelfAddress)
        {
            DelfInterfaceUnit.TDelfInterface Delf = DelfInterfaceUnit.TDelfInterface.GetInstance(0);
            // Struktur måste vara skapad om inte de
            if (DelfAddress == null) DelfAddress = DelfAddressUnit.TDelfAddressFactory.New();
            // disReadOneFormState sends even an already resolvable form through the creation
            // steps, and the flag is cleared once those steps go ahead.
            bool dontCreate = (Delf.DelfStates & DelfInterfaceUnit.TDelfInterfaceStateSet.disReadOneFormState) != 0;
            bool result = false;
            bool converting = (Delf.DelfStates & DelfInterfaceUnit.TDelfInterfaceStateSet.disConverting) != 0;
            string ExcludedForms = null;
            // Success is returned at once only when the path resolves and the read-one-form flag
            // is off. An unresolved path, or the flag being set, leads to the exclusion check.
            if (DelfAddress.BinPath.LongPathToBinPath(Package, Root, Form, Instance, "", -1, "", "") && !dontCreate)
            {
                result = true;							// Formen finns redan
            }
            else if (!FormExcluded(Package, Root, Form, ref ExcludedForms))
            {
                DelfTypesUnit.TBinMsgArgObj Bin = new DelfTypesUnit.TBinMsgArgObj();
                try
                {
                    // The meta path is resolved with no package and instance -1, and then the
                    // requested Instance is written into it, so message 302 names that instance.
                    TStrToBinMsgArgObj.LongPathToBinExt("", Root, Form, -1, "", "", "", -1, "", "", out TStrToBinMsgArgObj StrToBin);
                    if (StrToBin != null)
                    {
                        try
                        {
                            Bin.BinPath = StrToBin.BinParam.Meta.BinPath;
                            Bin.BinPath.Instance = Instance;
                            // In read-one-form mode outside conversion, message 302 is skipped. In
                            // every other case creation goes on only if Delf accepts message 302.
                            if ((dontCreate && !converting) || Delf.NotifyDelf(302, Bin))
                            {
                                // Clearing the flag here limits disReadOneFormState to a single
                                // CreateForm call.
                                Delf.DelfStates = Delf.DelfStates & ~(DelfInterfaceUnit.TDelfInterfaceStateSet.disReadOneFormState);
                                // Required forms are created only after the pre-create hook
                                // succeeds, and they receive the excluded list filled by
                                // FormExcluded. If either step fails, DeleteForm removes the
                                // instance so no partial form is left.
                                result = (Delf.DoPreCreateForm(Form, DelfAddress) && CreateRequiredForms(Package, Root, Form, Instance, ExcludedForms));
                                if (result)
                                {
                                    // The caller's address gets the created form's path before the
                                    // post-create hook sees it.
                                    DelfAddress.BinPath.Assign(Bin.BinPath);
                                    Delf.DoPostCreateForm(Form, DelfAddress);
                                }
                                else
                                    DeleteForm(Package, Root, Form, Instance);
                            }
                            else if (!converting)
                                Delf.DoCreateFormFailed(Root, Form, Instance);
                        }
                        finally
                        {
                            StrToBin.Free();
                        }
                    }
                }
                finally
                {
                    Bin.Free();
                }
            }
            return result;
        }

        public static bool DeleteAllForms(string Package, int Root)
        {
            // Clears every form of a root by deleting the root and creating it again. Root is
            // passed by ref to CreateRoot, but any new value stays local to this method.
            if (DelfPackageUnit.TDelfPackage.DeleteRoot(Package, Root) && DelfPackageUnit.TDelfPackage.CreateRoot(Package, ref Root))
                return true;
            else
                return false;
        }

        public static bool DeleteForm(string Package, int Root, string Form, int Instance)
        {
            bool result = false;
            if (DelfTypesUnit.TStrToBinMsgArgObj.LongPathToBinExt(
                Package, Root, Form, Instance, "", "", "", -1, "", "", out TStrToBinMsgArgObj StrToBin))
            {
                // If the form path does not resolve, nothing is sent and false is returned.
                result = BinDeleteForm(TDelfAddressFactory.New(StrToBin.BinParam.Meta.BinPath, true));
                StrToBin.Free();
            }
            return result;
        }

        public static bool BinDeleteForm(DelfAddressUnit.IDelfAddress DelfAddress)
        {
            DelfTypesUnit.TBinMsgArgObj Bin = new DelfTypesUnit.TBinMsgArgObj();
            bool result;
            try
            { 
                Bin.BinPath = DelfAddress.BinPath;
                // The pre-delete hook runs before message 304 whatever its outcome. The
                // post-delete hook runs only when Delf reports that the delete succeeded.
                DelfInterfaceUnit.TDelfInterface.GetInstance(0).DoPreDeleteForm(DelfAddress);
                result = DelfInterfaceUnit.TDelfInterface.GetInstance(0).NotifyDelf(304, Bin);
                if (result)
                    DelfInterfaceUnit.TDelfInterface.GetInstance(0).DoPostDeleteForm(DelfAddress);
            }
            finally
            {
                Bin.Free();
            }
            return result;
        }

        /// <summary>
        /// A form exists in some instance when ListOfFormInstance finds at least one instance node
        /// for it.
        /// </summary>
        public static bool AnyFormExists(string Package, int Root, string Form) => TDelfForms.InstanceCount(Package, Root, Form) != 0;
        public static bool FormExists(string Package, int Root, string Form, int Instance) => FormExistsEx(Package, Root, Form, Instance, out DelfAddressUnit.IDelfAddress Address);
        public static bool FormExistsEx(string Package, int Root, string Form, int Instance, out DelfAddressUnit.IDelfAddress Address)
        {
            // On success Address holds a new address for the resolved form path; otherwise it is
            // null.
            bool result = TStrToBinMsgArgObj.LongPathToBinExt(
                Package, Root, Form, Instance, "", "", "", -1, "", "", out TStrToBinMsgArgObj StrToBin);
            if (result)
                Address = TDelfAddressFactory.New(StrToBin.BinParam.Meta.BinPath, true);
            else
                Address = null;
            StrToBin.Free();
            return result;
        }

        public static bool FormExcluded(string Package, int Root, string Form, ref string ExcludedForms)
        {
            bool result = false;
            ExcludedForms = "";
            // The exclusion list is read only when disUseFormExcluded is set. Otherwise
            // ExcludedForms stays empty and no form counts as excluded.
            if ((DelfInterfaceUnit.TDelfInterface.GetInstance(0).DelfStates & DelfInterfaceUnit.TDelfInterfaceStateSet.disUseFormExcluded) != 0)
            {
                ExcludedForms = TDelfForms.GetExcludedForms(Package, Root);
                if (string.Compare(ExcludedForms, "") != 0)
                {
                    // The form is matched as a quoted token with a B prefix: for Form "Cust" the
                    // search text is BCust inside double quotes, found as a plain substring of the
                    // list.
                    string st = $"\"B{Form}\"";
                    result = ExcludedForms.IndexOf(st) >= 0;
                }
            }
            return result;
        }

        public static string GetRequiredForms(string Package, int Root, string Form, int Instance)
        {
            string result = "";
            // Returns empty unless disUseRequiredForms is set and the instance path with the
            // Requires attribute resolves; in that case it returns the attribute's encoded text.
            if ((DelfInterfaceUnit.TDelfInterface.GetInstance(0).DelfStates & DelfInterfaceUnit.TDelfInterfaceStateSet.disUseRequiredForms) != 0)
            {
                if (TStrToBinMsgArgObj.LongPathToBinExt(
                    Package, Root, Form, Instance, "", "", "", -1, "", "Requires", out TStrToBinMsgArgObj StrToBin))
                    result = TDelfAttributes.GetEncodedAttribute(TDelfAddressFactory.New(StrToBin.BinParam.Meta.BinPath, true));
                StrToBin?.Free(); // null when the form has no Requires attribute (Free on nil does nothing)
            }
            return result;
        }

        public static string GetExcludedForms(string Package, int Root)
        {
            // The search starts from a new path object on which only Root is set here, and
            // CollectExcludedForms walks the metadata below it.
            DelfTypesUnit.TBinPathObj pt = new DelfTypesUnit.TBinPathObj();
            string result = "";
            try
            {
                pt.Root = Root;
                CollectExcludedForms(pt, ref result);
            }
            finally
            {
                pt.Free();
            }

            return result;
        }

        public static int InstanceCount(string Package, int Root, string Form)
        {
            DelfTypesUnit.TDelfInstanceList list = new DelfTypesUnit.TDelfInstanceList();
            try
            {
                TDelfForms.ListOfFormInstance(Package, Root, Form, list);
                // The count is read before the finally block frees the list.
                return list.Count;
            }
            finally
            {
                list.Free();
            }
        }

        public static void ListOfFormInstance(string Package, int Root, string Form, DelfTypesUnit.TDelfInstanceList ListOfInstance)
        {
            DelfTypesUnit.TBinMsgArgObj Bin = new DelfTypesUnit.TBinMsgArgObj();
            try
            {
                // Instance -1 addresses the form rather than one instance, and only its
                // MetaInstance children add their instance numbers to the list.
                Bin.BinPath.LongPathToBinPath(Package, Root, Form, -1, "", -1, "", "");
                if (DelfInterfaceUnit.TDelfInterface.GetInstance(0).GetMetaData(Bin))
                {
                    int n = Bin.BinDataList.Count - 1;
                    for (int i = 0; i <= n; i++)
                    {
                        if (Bin.BinDataList[i].Meta.MetaTag == DelfTypesUnit.TMetaTag.MetaInstance)
                            ListOfInstance.Add(Bin.BinDataList[i].Meta.BinPath.Instance);
                    }
                }
            }
            finally
            {
                Bin.Free();
            }
        }

        public static int MaxInstance(string Package, int Root, string Form)
        {
            DelfTypesUnit.TDelfInstanceList list; //Lista på alla instanser
            int result = 0;
            list = new DelfTypesUnit.TDelfInstanceList();
            try
            {
                TDelfForms.ListOfFormInstance(Package, Root, Form, list);
                // The last entry is taken as the largest, so this relies on the list holding
                // instances in ascending order. The result is 0 when the form has no instances.
                if (list.Count > 0)
                    result = list[list.Count - 1];
            }
            finally
            { 
                list.Free();
            }
            return result;
        }

        public static int MinInstance(string Package, int Root, string Form)
        {
            DelfTypesUnit.TDelfInstanceList list; //Lista på alla instanser
            int result = 0;
            list = new DelfTypesUnit.TDelfInstanceList();
            try
            { 
                TDelfForms.ListOfFormInstance(Package, Root, Form, list);
                // The first entry is taken as the smallest, under the same ascending order. The
                // result is 0 when there are none.
                if (list.Count > 0)
                    result = list[0];
            }
            finally
            { 
                list.Free();
            }
            return result;
        }

        public static int NextFreeInstance(string Package, int Root, string Form)
        {
            int result = 0;
            DelfTypesUnit.TDelfInstanceList list = new DelfTypesUnit.TDelfInstanceList();
            try
            {
                TDelfForms.ListOfFormInstance(Package, Root, Form, list);
                // Looks for the first gap in numbering that starts at 1. For instances 1, 2, 4 the
                // loop stops at result 2 because list[2] is 4, not 3, and 3 is returned. With no
                // instances it returns 1, and with 1, 2, 3 it returns 4.
                while (result < list.Count && result + 1 == list[result])
                    result = result + 1;
            }
            finally
            {
                list.Free();
            }
            return result + 1;
        }

        public static bool RenumberInstance(string Package, int Root, string Form, int OldInstance, int NewInstance)
        {
            bool result = false;
            DelfTypesUnit.TBinMsgArgObj Bin = new DelfTypesUnit.TBinMsgArgObj();
            try
            {
                // If the old instance does not resolve, nothing is sent and false is returned.
                if (Bin.BinPath.LongPathToBinPath(Package, Root, Form, OldInstance, "", -1, "", ""))
                {
                    // Message 335 carries the new instance number as its only data item, so the
                    // list is cleared before that item is added.
                    Bin.BinDataList.Clear();
                    Bin.BinDataList.AddNew().AsInteger = NewInstance;
                    result = DelfInterfaceUnit.TDelfInterface.GetInstance(0).NotifyDelf(335, Bin);
                }
            }
            finally
            { 
                Bin.Free();
            }
            return result;
        }

        public static DelfAddressUnit.IDelfAddress GetFormAddress(string Package, int Root, string Form, int Instance)
        {
            DelfAddressUnit.IDelfAddress result;
            // Unlike FormExistsEx, an unresolved path throws here, and the message lists all four
            // path parts.
            if (TStrToBinMsgArgObj.LongPathToBinExt(
                Package, Root, Form, Instance, "", "", "", -1, "", "", out TStrToBinMsgArgObj StrToBin))
            {
                result = TDelfAddressFactory.New(StrToBin.BinParam.Meta.BinPath, true);
                StrToBin.Free();
            }
            else
                throw Borland.Vcl.ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(System.Exception).TypeHandle), "TDelfForms.GetFormAddress: Address does not exist: %s, %d, %s, %d", new object[] { Package, Root, Form, Instance });
            return result;
        }

        public static DelfAddressUnit.IDelfAddress GetPageAddress(string Package, int Root, string Form, int Instance, int PageIndex)
        {
            DelfAddressUnit.IDelfAddress result;
            // Pages are addressed as "sid" plus the index, so PageIndex 3 becomes "sid3". A page
            // that does not resolve throws.
            if (TStrToBinMsgArgObj.LongPathToBinExt(
                Package, Root, Form, Instance, "sid" + Borland.Vcl.Units.SysUtils.IntToStr(PageIndex), "", "", -1, "", "", out TStrToBinMsgArgObj StrToBin))
            {
                result = TDelfAddressFactory.New(StrToBin.BinParam.Meta.BinPath, true);
                StrToBin.Free();
            }
            else
                throw Borland.Vcl.ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(System.Exception).TypeHandle), "TDelfForms.GetPageAddress: Address does not exist: %s, %d, %s, %d, %d", new object[] { Package, Root, Form, Instance, PageIndex });
            return result;
        }

        public static DelfAddressUnit.IDelfAddress GetCurrentFieldAddress(string Package, int Root, string Form, int Instance, int PageIndex)
        {
            // The page's CurrField attribute holds two numbers in one integer. The low word is the
            // field number, and the high word is the endless row plus one, with 0 meaning no row.
            DelfAddressUnit.IDelfAddress Addr =
                TDelfForms.GetPageAddress(Package, Root, Form, Instance, PageIndex).NewExtendWithAttribute("CurrField", true);
            int IX = DelfAttributesUnit.TDelfAttributes.GetIntAttribute(Addr);
            ushort F = (ushort)IX;
            ushort S = Borland.Vcl.Units.Windows.HiWord((uint)IX);
            int PX;
            // For example, IX 196613 is 0x00030005, which gives F 5 and S 3, so field "F5" is
            // looked up in row 2. When S is 0 the row is -1.
            if (S > 0u)
                PX = S - 1;
            else
                PX = -1;
            DelfAddressUnit.IDelfAddress result;
            // If the field does not resolve, the result is null rather than an exception, while a
            // missing page has already thrown in GetPageAddress.
            if (DelfTypesUnit.TStrToBinMsgArgObj.LongPathToBinExt(Package, Root, Form, Instance, "sid" + Borland.Vcl.Units.SysUtils.IntToStr(PageIndex), "", "", PX, "F" + Borland.Vcl.Units.SysUtils.IntToStr(F), "", out TStrToBinMsgArgObj StrToBin))
                result = TDelfAddressFactory.New(StrToBin.BinParam.Meta.BinPath, true);
            else
                result = null;
            StrToBin.Free();
            return result;
        }

        public static int GetCurrentFieldNo(string Package, int Root, string Form, int Instance, int PageIndex)
        {
            DelfAddressUnit.IDelfAddress Addr =
                TDelfForms.GetPageAddress(Package, Root, Form, Instance, PageIndex).NewExtendWithAttribute("CurrField", true);
            // Returns the whole packed CurrField value, not the field number alone;
            // GetCurrentFieldAddress shows how its two words split.
            return DelfAttributesUnit.TDelfAttributes.GetIntAttribute(Addr);
        }

        public static void SetCurrentFieldNo(string Package, int Root, string Form, int Instance, int PageIndex, int FieldNo)
        {
            DelfAddressUnit.IDelfAddress Addr =
                TDelfForms.GetPageAddress(Package, Root, Form, Instance, PageIndex).NewExtendWithAttribute("CurrField", true);
            // FieldNo is written as the whole packed value, so a caller that sets a row must put
            // the row plus one in the high word itself.
            DelfAttributesUnit.TDelfAttributes.SetIntAttribute(Addr, FieldNo);
        }

        public static string GetFormIdFromPath([System.Runtime.InteropServices.In()] string StringPath)
        {
            string result = Borland.Vcl.Units.SysUtils.EmptyStr;
            //Format is "B & F & I BP1 BP2 BP3 Sid[Page]
            if (StringPath != null && StringPath.IndexOf(" B") > -1)
            {
                // Takes the text after the first " B" up to the next space: "P1 BCust I2" gives
                // "Cust". A null path, or one without " B", gives an empty result.
                string S = StringPath.Substring(StringPath.IndexOf(" B") + 2);
                if (S.IndexOf(" ") >= 0)
                    result = S.Substring(0, S.IndexOf(" "));
                else
                    result = S;
            }
            return result;
        }

        public static int GetPageFromPath([System.Runtime.InteropServices.In()] string StringPath)
        {
            int result = 0;
            //Format is "B & F & I BP1 BP2 BP3 Sid[Page]"
            if (StringPath != null && StringPath.IndexOf(" sid") > -1)
            {
                // Reads the text after the first " sid" up to the next space, so "P1 sid3 F5"
                // gives 3. A null path, a missing marker or text that is not an integer gives 0.
                string S = StringPath.Substring(StringPath.IndexOf(" sid") + 4);
                if (S.IndexOf(" ") >= 0)
                    result = Borland.Vcl.Units.SysUtils.StrToIntDef(S.Substring(0, S.IndexOf(" ")), 0);
                else
                    result = Borland.Vcl.Units.SysUtils.StrToIntDef(S, 0);
            }
            return result;
        }

        /// <summary>
        /// Walks metadata like GetFormList and recurses into form nodes. At each level, the loop
        /// stops at the first instance that has an Excludes attribute, so later siblings, form
        /// nodes included, are not visited.
        /// </summary>
        private static void CollectExcludedForms(DelfTypesUnit.TBinPathObj BinPathObj, ref string ExcludeFormList)
        {
            DelfTypesUnit.TBinMsgArgObj Bin = new DelfTypesUnit.TBinMsgArgObj();
            try
            {
                Bin.BinPath.Assign(BinPathObj);
                if (DelfInterfaceUnit.TDelfInterface.GetInstance(0).GetMetaData(Bin))
                {
                    bool found = false;
                    for (int i = 0; i < Bin.BinDataList.Count && !found; i++)
                    {
                        switch (Bin.BinDataList[i].Meta.MetaTag)
                        {
                            case DelfTypesUnit.TMetaTag.MetaForm:
                                CollectExcludedForms(Bin.BinDataList[i].Meta.BinPath, ref ExcludeFormList);
                                break;

                            case DelfTypesUnit.TMetaTag.MetaInstance:
                                DelfTypesUnit.TBinPathObj TmpBinPath;
                                // An instance without an Excludes attribute is skipped, and the
                                // loop goes on to the next node.
                                if (Bin.BinDataList[i].Meta.BinPath.NewExtendWithAttribute("Excludes", out TmpBinPath))
                                {
                                    ExcludeFormList = ExcludeFormList + TDelfAttributes.GetEncodedAttribute(TDelfAddressFactory.New(TmpBinPath, false));
                                    found = true;
                                }
                                break;
                        }
                    }
                }
            }
            finally
            {
                Bin.Free();
            }
        }
    }
}
