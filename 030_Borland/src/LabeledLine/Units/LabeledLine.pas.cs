using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace LabeledLine.Units
{
    public sealed class LabeledLine
    {

        /// <summary>
        /// Lists the control on the designer palette under the "CyveviaGui" page. The page is created
        /// if it does not already exist.
        /// </summary>
        public static void Register()
        {
            var componentClasses = new __na21253d601aa31a4612b438b[] { TLabeledLine.l.bu };
            global::Borland.Vcl.Units.Classes.RegisterComponents("CyveviaGui", componentClasses);
        }

        public static void _Initialize() { }

        #region Metadata
        private static class BORLAND_ATTRIBUTES
        {
            private static TLabeledLine TLabeledLine;
        }
        #endregion
    }
}
