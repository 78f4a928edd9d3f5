namespace AccountRowManagerDragObjectUnit
{
    /// <summary>What a drag in the row manager carries: rows, a row list, account intervals or an error entry.</summary>
    public enum TAccountRowManagerDragKind { armdkRow, armdkRowList, armdkAccountIntervals, armdkError }
}
