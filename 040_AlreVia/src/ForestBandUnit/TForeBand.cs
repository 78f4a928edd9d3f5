/*
 * Gives report bands a shared panel base: descendants supply Print and IsPropertyVisible. Destroy
 * runs only once, and GetHintText returns an empty hint unless overridden. ReSizeBand fits a
 * band's height to its child rows, sections and memo fields, and then refits each enclosing band.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using ForestPrnblUnit;
using ForestSecUnit;

namespace ForestBandUnit
{
	[TUnitName("ForestBandUnit")]
	public abstract partial class TForeBand: TCustomPanel
	{
		public abstract void Print();
		public abstract bool IsPropertyVisible(string PropertyStr);

		public TForeBand(Component AOwner):
			base(AOwner)
		{
		}

        public override void Destroy()
        {
            if (!Disposed_)
            {
                base.Destroy();
                Disposed_ = true;
            }
        }

		public void CallLoaded()
		{
			Loaded();
		}

		public virtual string GetHintText()
		{
			return "";
		}
		
		public void ReSizeBand()
		{
            // The height is 75 plus the heights of the counted children, so two rows of 20 and 30
            // give 125; other child controls add nothing.
            int FHeight = 75;

			for (int I = 0; I < ControlCount; I++) 
            {
                if (get_Controls(I) is TForeRow 
                    || get_Controls(I) is TForeCustomSection 
                    || get_Controls(I) is TForeMemoField) 
                {
                    FHeight += get_Controls(I).Height;
                }
            }

			Height = FHeight;

			// Walking up the parent chain keeps outer bands tall enough after an inner band has
			// been refitted.
			if (Parent is TForeBand)
			{
				(Parent as TForeBand).ReSizeBand();
			}
		}

        static TForeBand()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ForestBandUnit.Units.ForestBandUnit).TypeHandle);
        }
    }
}
