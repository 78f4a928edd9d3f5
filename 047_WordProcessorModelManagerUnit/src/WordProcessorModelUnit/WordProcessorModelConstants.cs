namespace WordProcessorModelUnit
{
    /// <summary>
    /// Constants shared by the word processor model.
    /// </summary>
    internal struct WordProcessorModelConstants
    {
        /// <summary>
        ///   <para>const cNewFormat: Cardinal = $FFFFFFFF;</para>
        /// </summary>
        internal static readonly uint cNewFormat = uint.MaxValue;
    }
}
