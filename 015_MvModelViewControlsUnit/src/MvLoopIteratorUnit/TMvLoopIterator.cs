/*
 * Iterates over the rows of a grid model or the models of a list model found at a loop address,
 * and rewrites addresses below that address so they point at the current item. The constructor
 * stores the model manager and calls GetLoopTypeFromAddress. That method looks up the model, adds
 * the strings "1" to "N" to the base iterator and records the loop type. UpdateAddress later
 * compares a given address with the loop address. For the recorded loop type, it fills an empty
 * "[]" with the base iterator's current value.
 */
namespace MvLoopIteratorUnit
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Interfaces;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IxreVo;
    using ZalneVex;
    using MvModelUnit;
    using MvNorteRen;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [TUnitName("MvLoopIteratorUnit")]
    public partial class TMvLoopIterator : TCyveviaAddressIterator
    {

        /// <summary>
        /// One-based substring in the manner of Delphi's Copy. A null S, an Index outside 1..Length
        /// or a Count of zero or less gives "", and Count is clipped to what remains. Example:
        /// CopyStr("abcdef", 3, 10) clips Count to 4 and returns "cdef", while CopyStr("abc", 4, 1)
        /// returns "".
        /// </summary>
        internal static string CopyStr(string S, int Index, int Count)
        {
            if ((S == null) || (Index < 1) || (Index > S.Length) || (Count <= 0))
            {
                return "";
            }
            if (Count > S.Length - Index + 1)
            {
                Count = S.Length - Index + 1;
            }
            return S.Substring(Index - 1, Count);
        }

        internal void GetLoopTypeFromAddress()
        {
            // Starts as mvltError, so a missing model or a model of another kind leaves the
            // iterator in the error state, and UpdateAddress then does nothing.
            FLoopType = TMvLoopType.mvltError;
            TMd LModel;
            int LIndex;
            int LLimit;
            TMvCyveviaAddress LMvAddress;
            // The explicit cast throws InvalidCastException if the loop address object is not a
            // TMvCyveviaAddress.
            LMvAddress = (TMvCyveviaAddress) base.LoopAddress.GetAsObject();
            LModel = FModelManager.GetModelWithAddress(LMvAddress.Address);
            if (LModel != null)
            {
                if (LModel is TGridMd)
                {
                    LLimit = (LModel as TGridMd).RowCount();
                    // Adds one string per item, counting from 1: three rows add "1", "2" and "3".
                    // With zero rows nothing is added, but the loop type is still set.
                    for (LIndex = 1; LIndex <= LLimit; LIndex++)
                    {
                        base.Add(SysUtils.IntToStr(LIndex));
                    }
                    FLoopType = TMvLoopType.mvltRowsInGrid;
                }
                else if (LModel is TIndLstMd)
                {
                    LLimit = LModel.ModelCount();
                    for (LIndex = 1; LIndex <= LLimit; LIndex++)
                    {
                        base.Add(SysUtils.IntToStr(LIndex));
                    }
                    FLoopType = TMvLoopType.mvltModelsInList;
                }
            }
        }

        public TMvLoopIterator(TModelManager ModelManager, ICyveviaAddress Address)
            : base(Address)
        {
            // The model manager must be stored before GetLoopTypeFromAddress runs, because that
            // method uses it to look up the model.
            FModelManager = ModelManager;
            GetLoopTypeFromAddress();
        }


        /// <summary>
        /// Rewrites Address in place, through its underlying TMvCyveviaAddress, so it points at the
        /// current loop value. Nothing happens when the iterator is in the error state, when the
        /// factory or provider differ, or when the address does not start with the loop address.
        /// </summary>
        public override void UpdateAddress(ICyveviaAddress Address)
        {
            if (FLoopType != TMvLoopType.mvltError)
            {
                if ((Address.FactoryId == base.LoopAddress.FactoryId) && (Address.ProviderId == base.LoopAddress.ProviderId))
                {

                    TMvCyveviaAddress MvAddress;
                    TMvCyveviaAddress LoopAddress;
                    string BaseAddress, RelativeAddress;
                    int p;
                    MvAddress = (TMvCyveviaAddress) Address.GetAsObject();
                    LoopAddress = (TMvCyveviaAddress) base.LoopAddress.GetAsObject();
                    // Splits the address at the length of the loop address, and a null loop
                    // address counts as length 0. Example: loop "Items" and address
                    // "Items[].Price" give base "Items" and relative "[].Price".
                    BaseAddress = CopyStr(MvAddress.Address, 1, (LoopAddress.Address ?? "").Length);
                    RelativeAddress = CopyStr(MvAddress.Address, (LoopAddress.Address ?? "").Length + 1, (MvAddress.Address ?? "").Length);
                    // SameText ignores case, so an address starting "items" also matches a loop
                    // address of "Items".
                    if (SysUtils.SameText(BaseAddress, LoopAddress.Address))
                    {
                        switch (FLoopType)
                        {
                            case TMvLoopType.mvltRowsInGrid:
                                // Pos is one-based and returns 0 when "[]" is absent. The relative
                                // part is cut just before the first "[]", and the value is
                                // appended in brackets. Example: loop "Grid", address "Grid.Qty[]"
                                // and value "2" give p = 5 and "Grid.Qty[2]"; any text after that
                                // "[]" is not kept.
                                p = Borland.Delphi.Units.System.Pos("[]", RelativeAddress);
                                if (p > 0)
                                {
                                    RelativeAddress = RelativeAddress.Substring(1 - 1, p - 1);
                                    MvAddress.Address = BaseAddress + RelativeAddress + "[" + base.CurrLoopValue() + "]";
                                }
                                break;
                            case TMvLoopType.mvltModelsInList:
                                // Here "[]" must come right after the loop address. The value goes
                                // into those brackets and the rest is kept. Example: loop "Items",
                                // address "Items[].Price" and value "3" give "Items[3].Price".
                                if (CopyStr(RelativeAddress, 1, 2) == "[]")
                                {
                                    RelativeAddress = CopyStr(RelativeAddress, 3, RelativeAddress.Length);
                                    MvAddress.Address = BaseAddress + "[" + base.CurrLoopValue() + "]" + RelativeAddress;
                                }
                                break;
                        }
                    }
                }
            }
        }

        [Browsable(false)]
        public TMvLoopType LoopType
        {
            get
            {
                return FLoopType;
            }
            // Writing LoopType directly changes which rewrite UpdateAddress applies, without
            // refilling the iterator's values.
            set
            {
                FLoopType = value;
            }
        }

        #region Nested Types

        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public partial class TMvLoopIteratorClass : TCyveviaAddressIterator.TCyveviaAddressIteratorClass
        {
            /// <summary>
            /// Metaclass for TMvLoopIterator. Its parent is the TCyveviaAddressIterator metaclass, so
            /// class-type checks walk up that chain.
            /// </summary>
            public TMvLoopIteratorClass()
            {
                FInstanceTypeHandle = typeof(TMvLoopIterator).TypeHandle;
                FClassParent = TCyveviaAddressIterator.TCyveviaAddressIteratorClass.Instance;
            }
            static TMvLoopIteratorClass()
            {
                // Instance is set before the static initialisation of TMvLoopIterator is forced.
                Instance = new TMvLoopIteratorClass();
                RuntimeHelpers.RunClassConstructor(typeof(TMvLoopIterator).TypeHandle);
            }
            /// <summary>
            /// Returns object, so a caller holding this metaclass casts the result to
            /// TMvLoopIterator.
            /// </summary>
            public virtual object Create(TModelManager ModelManager, ICyveviaAddress Address)
            {
                return new TMvLoopIterator(ModelManager, Address);
            }
        }
        #endregion
    }
}
