namespace DelfAttributeObserverUnit
{
    /// <summary>Passes a change of an observed Delf address on to OnChanged (069's cash-flow additional rows).</summary>
    public class TDelfAttributeObserver
    {
        public TOnAddressChanged OnChanged;
        public void Changed(DelfAddressUnit.IDelfAddress Address, object Reference, DelfTypesUnit.TBinMsgArgObj BinMsgArgObj)
        {
            if (OnChanged != null) OnChanged(Address, Reference, BinMsgArgObj);
        }
    }
}
