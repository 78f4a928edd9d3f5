namespace AccountRowManagerTreeFrameUnit
{
    /// <summary>What a column of the row manager tree shows: nothing, a value, a changed value, a cash-flow adjustment or a category.</summary>
    public enum TAvailableColumnType { actNone, actValue, actChangedValue, actCashFlowAdjustValue, actCategory }
}
