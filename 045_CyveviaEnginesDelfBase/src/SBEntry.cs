namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	///  Class to remember an expected attribute.
	/// </summary>
	internal class SBEntry
	{
		public Path path;
		/// <summary>
		/// True for entries made only from redraws; such entries always verify.
		/// </summary>
		public bool ignore;
		public Value current; // Current value as reported by DK
		public Value expected; // Value from spec. file or api
		
		/// <summary>
		/// A SBEntry constructor.
		/// </summary>
		/// <param name="path"> The path to the attribute.</param>
		/// <param name="expected">The expected value with respet to the path.</param>
		public SBEntry(Path path, Value expected)
		{
			this.path = path;
			ignore = false;
			current = ValueNothing.valueNothing;
			this.expected = expected;
			ignore = false;
		}
		
		/// <summary>
		/// A SBEntry constructor.
		/// </summary>
		/// <param name="path"> The path to the attribute.</param>
		/// <param name="expected">The expected value with respet to the path.</param>
		/// <param name="current">The current value with respect to the path.</param>
		public SBEntry(Path path, Value expected, Value current)
		{
			this.path = path;
			ignore = false;
			this.current = current;
			this.expected = expected;
			ignore = false;
		}
		
		/// <summary>
		/// Creates a string representation of the SBEntry instance.
		/// </summary>
		/// <returns>a string representation of the SBEntry instance.</returns>
		public override string ToString()
		{
			return "(" + path.ToString() + ", " + current + ", " + expected + ")";
		}
		
        /// <summary>
        /// Verifies if the current value with respect to the path is equal to the expected one.
        /// </summary>
        /// <returns>True if the values are equal, false if not.</returns>
        public virtual bool verify()
        {
            // current may be null when getData failed, and then this line throws.
            return (ignore || current.equals(expected));
        }
	}
}
