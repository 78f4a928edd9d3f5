/*
 * TScalingModeList forwards AOwnsObjects to TObjectList, so by default the list owns and frees the
 * objects it holds.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace RenderOptionsUnit
{
    public partial class TPaperSizeItem
    {
    }

    public class TScalingModeList : TObjectList
    {
        public TScalingModeList (bool AOwnsObjects = true) : base(AOwnsObjects)
        {
        }
    }

    public partial class TScalingModeItem
    {
    }
}
