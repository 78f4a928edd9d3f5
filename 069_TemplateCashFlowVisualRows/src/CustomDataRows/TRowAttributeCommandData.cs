namespace CustomDataRows
{
    /// <summary>
    /// Command data carrying a row and a row attribute.
    /// </summary>
    public class TRowAttributeCommandData
    {
        /// <summary>
        /// Either field may be null; the constructor does not check them.
        /// </summary>
        public TCustomDataRow Row;
        public RowAttributeUnit.IRowAttribute RowAttribute;

        /// <summary>
        /// The constructor for the class
        /// </summary>
        /// <param name="aRow">A row.</param>
        /// <param name="aRowAttribute">A row attribute.</param>
        public TRowAttributeCommandData(TCustomDataRow aRow, RowAttributeUnit.IRowAttribute aRowAttribute)
        {
            Row = aRow;
            RowAttribute = aRowAttribute;
        }
    }
}
