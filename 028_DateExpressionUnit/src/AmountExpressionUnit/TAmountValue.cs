/*
 * Holds an amount that is either nothing, a fixed currency value or an address whose value a data
 * provider supplies at use time. The setters keep these three states exclusive: choosing an
 * address zeroes the amount, choosing an amount drops the address, and marking it nothing clears
 * both. Write stores an amount element with an is-nothing attribute, plus either a value child or
 * a following address element; Read reverses this layout. AmmountToUseInQuestion turns whichever
 * state is held into one currency value.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;
using IxreVo;
using NorvaTor;
using DataProviderInterfaceUnit;
using Borland.Vcl;
using XmlUnit;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace AmountExpressionUnit
{
    public partial class TAmountValue
    {
        /// <summary>
        /// Read and Write share these names, so changing one changes what both produce and accept.
        /// </summary>
        internal const string IsNothingAttr = "is-nothing";
        internal const string AddressNodeName = "address";
        internal const string AmountValueNodeName = "value";
        /// <summary>
        /// Clear and SetIsNothing(true) both zero the amount and drop the address whenever this
        /// becomes true.
        /// </summary>
        internal bool FIsNothing;
        internal Currency FAmount;
        internal ICyveviaAddress FAmmountAddress;
        /// <summary>
        /// Setting false only lifts the flag, so a cleared value then reads as a fixed amount of 0.
        /// </summary>
        internal void SetIsNothing(bool Value) {
            if (Value) {
                Clear();
            }
            else {
                FIsNothing = Value;
            }
        }
        /// <summary>
        /// A null address means no value at all, not a switch back to a fixed amount.
        /// </summary>
        internal void SetAmmountAddress(ICyveviaAddress Value) {
            if (Value != null) {
                FAmmountAddress = Value;
                FAmount = 0.0M;
                FIsNothing = false;
            }
            else {
                Clear();
            }
        }
        /// <summary>
        /// A zero amount still counts as a value here; only Clear or IsNothing marks it as nothing.
        /// </summary>
        internal void SetAmount(Currency Value) {
            FAmount = Value;
            FAmmountAddress = null;
            FIsNothing = false;
        }
        public TAmountValue() {Clear();}
        /// <summary>
        /// Fields are copied directly rather than through the setters, so the state is taken as is,
        /// and the address comes from Duplicate instead of sharing the other object's reference.
        /// </summary>
        public void Assign (TAmountValue AmountValue)
        {
            Clear();
            FIsNothing = AmountValue.IsNothing;
            FAmount = AmountValue.Amount;
            if (AmountValue.AmmountAddress != null)
                FAmmountAddress = AmountValue.AmmountAddress.Duplicate();
        }
        public void Clear() {
            FAmmountAddress = null;
            FAmount = 0.0M;
            FIsNothing = true;
        }
        public void Read(IXMLNode AExpressionNode, int VersionNumber, [In] string AmountNodeName) {
            bool HasIsNothingAttr;
            IXMLNode AmountNode = AExpressionNode.GetChildNodes().FindNode(AmountNodeName);
            // Presence of the attribute is kept apart from its value because XML without it gets
            // the zero check below.
            HasIsNothingAttr = TXml.AttrExists(TXml.k.fy, AmountNode, IsNothingAttr);
            if (HasIsNothingAttr && TXml.BoolAttr(TXml.k.fy, AmountNode, IsNothingAttr, false))
                Clear();
            else
            {
                IXMLNode AmountNd = AmountNode.GetChildNodes().FindNode(AmountValueNodeName);
                if (AmountNd != null) { // the node is an amount
                    // The Amount setter drops any address and lifts the nothing flag. Example:
                    // value 0 with no attribute is then cleared; value 0 with is-nothing="false"
                    // stays a real zero amount.
                    Amount = TXml.CurrencyValue(AmountNd, 0);
                    if ((FAmount == 0.0M) && !HasIsNothingAttr) // backwards compatibility with version 10
                        Clear();
                }
                else { // the node must be an address
                    // The address node is the sibling that directly follows the amount node under
                    // the expression node, matching where Write adds it.
                    AmountNd = AmountNode.NextSibling();
                    // Any other element there, or none, leaves the value cleared.
                    if ((AmountNd != null) && (AmountNd.GetNodeName() == AddressNodeName))
                        AmmountAddress = TCyveviaAddressManager.GetInstance().GetAddress(AmountNd);
                    else
                        Clear();
                }
            }
        }
        /// <summary>
        /// The attribute is added for every value, nothing or not.
        /// </summary>
        public void Write(IXMLNode AExpressionNode, [In] string NodeName) {
            IXMLNode AmountNode;
            AmountNode = AExpressionNode.AddChild(NodeName, -1);
            TXml.AddBoolAttr(TXml.k.fy, AmountNode, IsNothingAttr, FIsNothing);
            if (!FIsNothing) {
                if (FAmmountAddress != null) {
                    // The address element goes under the expression node, not inside the amount
                    // node, so it becomes the sibling Read looks for.
                    AmountNode = AExpressionNode.AddChild(AddressNodeName, -1);
                    FAmmountAddress.SaveToXmlNode(AmountNode);
                }
                else
                    TXml.AddFloatChild(AmountNode, AmountValueNodeName, (double) FAmount);
            }
        }
        /// <summary>
        /// Example: an address the provider reports as integer 5 gives 5.00. With no provider, or
        /// an address of any other type, FAmount is returned, and that is 0 whenever an address was
        /// set.
        /// </summary>
        public Currency AmmountToUseInQuestion(IDataProvider DataProvider) {
            Currency Result;
            if (IsNothing)
                Result = 0.0M;
            else {
                if ((DataProvider!= null) && (FAmmountAddress != null) && 
                  ((DataProvider.ValueType(FAmmountAddress) == TAddressType.atInteger) || (DataProvider.ValueType(FAmmountAddress) == TAddressType.atFloat))) {
                    if (DataProvider.ValueType(FAmmountAddress) == TAddressType.atInteger)
                        Result =  (Currency) DataProvider.ValueAsInteger(FAmmountAddress);
                    else {
                        if (DataProvider.ValueType(FAmmountAddress) == TAddressType.atFloat)
                            Result =  (Currency) DataProvider.ValueAsFloat(FAmmountAddress);
                        else
                            Result = 0.0M;
                    }
                }
                else
                    Result = FAmount;
            }
            return Result;
        }
        /// <summary>
        /// True only when an address, not a fixed amount, supplies the value.
        /// </summary>
        public bool IsField() {
            return !IsNothing && (AmmountAddress != null);
        }
        public bool IsEqual(TAmountValue AmountValue)
        /* True if both arguments are equal */
        {
            // Checks run in order: two nothings are equal, mixed nothing states differ, two
            // addresses compare with Equal, an address against an amount differs, and only two
            // fixed amounts compare by value.
            bool Result;
            if (IsNothing && AmountValue.IsNothing)
                Result = true;
            else
                if (IsNothing != AmountValue.IsNothing)
                    Result = false;
                else
                    if ((FAmmountAddress != null) && (AmountValue.FAmmountAddress !=null))
                        Result = FAmmountAddress.Equal(AmountValue.FAmmountAddress);
                    else
                        if ((FAmmountAddress != null) || (AmountValue.FAmmountAddress !=null))
                            Result = false;
                        else
                            Result = FAmount == AmountValue.FAmount;
            return Result;
        }
        /// <summary>
        /// Property writes go through the setters above, so every assignment keeps the three states
        /// exclusive.
        /// </summary>
        [Browsable(false)]
        public bool IsNothing { get { return FIsNothing; } set {SetIsNothing(value);} }
        [Browsable(false)]
        public ICyveviaAddress AmmountAddress { get { return FAmmountAddress; } set {SetAmmountAddress(value);} }
        [Browsable(false)]
        public Currency Amount { get { return FAmount; } set {SetAmount(value);} }
        /// <summary>
        /// These members forward to TObjectHelper, giving the class the usual Delphi object
        /// methods.
        /// </summary>
        public void Free() { TObjectHelper.Free(this); }
        public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
        [TMethod(4)]
        public static string ClassName(bh Self) { return TObjectHelper.ClassName(Self); }
        [TMethod(4)]
        public static bool ClassNameIs(bh Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        [TMethod(4)]
        public static __na21253d601aa31a4612b438b ClassParent(bh Self) { return TObjectHelper.ClassParent(Self); }
        [TMethod(4)]
        public static Type ClassInfo(bh Self) { return TObjectHelper.ClassInfo(Self); }
        [TMethod(4)]
        public static bool InheritsFrom(bh Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(bh Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        [TMethod(4)]
        public static string MethodName(bh Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
        public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
    }
}
