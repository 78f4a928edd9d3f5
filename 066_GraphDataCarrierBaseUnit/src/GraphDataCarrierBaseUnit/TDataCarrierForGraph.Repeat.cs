using System; // Used for basic data types and functions
using System.Collections.Generic; // Used for lists and dictionaries
using System.Drawing; // Used for color and font types
using System.Linq; // Used for querying collections
using System.Text; // Used for string manipulation
using System.Globalization; // Used for culture-specific text conversions

namespace GraphDataCarrierBaseUnit // Namespace and unit of this file
{
    // The following code has been converted from a Delphi Unit

    using GraphSeriesBaseUnit;

    // *************** Start of DataCarrierForGraph **************

    // TDataCarrierForGraph class defines all properties and values of the diagram series
    public class TDataCarrierForGraph : IDisposable
    {
        #region TDataCarrierForGraph Constructors and Destructor
        /// <summary>
        /// The carrier is built empty with no arguments.
        /// </summary>
        public TDataCarrierForGraph()
        {
        }

        /// <summary>
        /// This Dispose releases nothing, so repeated calls are harmless and need no guard.
        /// </summary>
        public void Dispose() { }
        #endregion
    } // End of TDataCarrierForGraph
      // *************** End of DataCarrierForGraph **************
} // End of namespace GraphDataCarrierBaseUnit
