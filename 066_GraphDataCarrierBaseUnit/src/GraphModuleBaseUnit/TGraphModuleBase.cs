using System; // Used for basic data types and functions
using System.Collections.Generic; // Used for lists and dictionaries
using System.Drawing; // Used for color and font types
using System.Linq; // Used for querying collections
using System.Text; // Used for string manipulation
using System.Globalization; // Used for culture-specific text conversions

namespace GraphModuleBaseUnit // Namespace and unit of this file
{
    // The following code has been converted from a Delphi Unit

    using GraphUtilityTypesUnit;

    // ****************** Start of GraphModuleBase *****************

    // TGraphModuleBase is an abstract base class for graph modules.
    public abstract class TGraphModuleBase : IDisposable // class(TObject)
    {
        #region TGraphModuleBase Constructors and Destructor

        /// <summary>
        /// This Dispose is not virtual and does nothing. A derived module that owns resources has
        /// to release them through its own members, because a call through the base type reaches
        /// only this body.
        /// </summary>
        public void Dispose() { }

        #endregion
    } // End of TGraphModuleBase
      // ******************* End of GraphModuleBase ******************
} // End of namespace GraphModuleBaseUnit
