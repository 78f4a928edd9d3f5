using System; // Used for basic data types and functions
using System.Collections.Generic; // Used for lists and dictionaries
using System.Drawing; // Used for color and font types
using System.Linq; // Used for querying collections
using System.Text; // Used for string manipulation
using System.Globalization; // Used for culture-specific text conversions

namespace GraphSeriesBaseUnit // Namespace and unit of this file
{
    // The following code has been converted from a Delphi Unit

    using GraphUtilityTypesUnit;

    // ***************** Start of Serie **************

    // TSerie defines a data series with supplementary properties
    public class TSerie : IDisposable
    {
        #region TSerie Constructors and Destructor
        /// <summary>
        /// The parameters are the series caption, the unit shown on its axis, the data points and
        /// the drawing colour. Color is a struct, so the series gets its own copy of it.
        /// </summary>
        public TSerie(string aDescription, string aAxisUnit, double[] aDataList, Color aColor)
        {
        }
        /// <summary>
        /// This Dispose has no body, so calling it more than once, or never calling it, has no
        /// effect here.
        /// </summary>
        public void Dispose() { }

        #endregion
    } // End of TSerie
      // *************** End of TSerie **************
} // End of namespace GraphSeriesBaseUnit
