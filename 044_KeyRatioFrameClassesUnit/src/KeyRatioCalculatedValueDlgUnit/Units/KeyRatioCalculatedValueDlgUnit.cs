/*
 * Declares a sealed holder class whose only member is a private static reference to a
 * TKeyRatioCalculatedValueDlgForm. The class has no constructor, properties or methods, and its
 * region markers are empty apart from the variable section.
 */
using System;
using System.Windows.Forms;

using KeyRatioModelManagerClassUnit.Units;
using KeyRatioVarAndConstUnit.Units;

namespace KeyRatioCalculatedValueDlgUnit.Units
{
    public sealed class KeyRatioCalculatedValueDlgUnit
    {
        #region ¤ Type Section ¤
        #endregion ¤ Type Section ¤

        #region ¤ Variable Section ¤
        /// <summary>
        /// Being static, this one slot is shared by the whole class rather than per instance, and
        /// it starts as null.
        /// </summary>
        private static TKeyRatioCalculatedValueDlgForm KeyRatioCalculatedValueDlgForm;
        #endregion ¤ Variable Section ¤

        #region ¤ Constructor/Destructor Section ¤
        #endregion ¤ Constructor/Destructor Section ¤

        #region ¤ Read Only Property Section ¤
        #endregion ¤ Read Only Property Section ¤

        #region ¤¤¤¤¤¤¤¤¤¤¤¤¤¤¤ public ¤¤¤¤¤¤¤¤¤¤¤¤¤¤¤¤
        #endregion ¤¤¤¤¤¤¤¤¤¤¤¤¤¤¤ public ¤¤¤¤¤¤¤¤¤¤¤¤¤¤¤¤

        #region ¤¤¤¤¤¤¤¤¤¤¤¤ strict private ¤¤¤¤¤¤¤¤¤¤¤¤¤¤¤
        #endregion ¤¤¤¤¤¤¤¤¤¤¤¤ strict private ¤¤¤¤¤¤¤¤¤¤¤¤¤¤¤
    } // KeyRatioCalculatedValueDlgUnit
} // KeyRatioCalculatedValueDlgUnit
