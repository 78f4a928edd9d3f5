/*
 * Holds shared strings for toggle controls and the gap between a toggle and its caption, which
 * depends on the current field look. The static constructor fills CheckText once, before first
 * use, with index 0 as "False" and index 1 as "True". SYes and SNo are resource keys, not display
 * text.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace CtlToggl.Units {
    public sealed class CtlToggl {
        internal static readonly string[] CheckText;
        [TResourceKeyString]
        public const string SYes = "CtlToggl:SYes";
        [TResourceKeyString]
        public const string SNo = "CtlToggl:SNo";
        static CtlToggl() {
            CheckText = new string[]{"False","True"};
        }
        internal static int CaptionSpacing() {
            int CaptionSpacing;
            switch (EvdeVel.TVifStyleManager.GetInstance().FieldLook) {
                case BelvaLin.TVifFieldLook.vfl3D:
                    CaptionSpacing = 8;
                    break;
                case BelvaLin.TVifFieldLook.vflFlat:
                    CaptionSpacing = 8;
                    break;
                // The 3D and flat looks share a spacing of 8, and only other looks get 0.
                default:
                    CaptionSpacing = 0;
                    break;
            }
            return CaptionSpacing;
        }
    }
}
