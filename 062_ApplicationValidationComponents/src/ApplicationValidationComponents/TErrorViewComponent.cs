/*
 * Wraps a TErrorViewFrame in a windowed control so the error list can be placed as a single
 * component. The constructor creates the frame, sizes the component to it and parents it with
 * client alignment, so the frame fills the component. GroupFilter and GroupFilterUse read and
 * write straight through to the frame, which rebuilds its list when they change. Align and Anchors
 * pass through to the inherited values.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using ErrorViewFrameUnit;
using Borland.Delphi.System;

namespace ApplicationValidationComponents
{
    [TUnitName("ApplicationValidationComponents")]
    public partial class TErrorViewComponent : TWinControl
    {
        internal TErrorViewFrame FErrorViewFrame;

        internal Borland.Vcl.TStringList GetGroupFilter()
        {
            return FErrorViewFrame.GroupFilter;
        }

        internal TGroupFilterUse GetGroupFilterUse()
        {
            return FErrorViewFrame.GroupFilterUse;
        }

        internal void SetGroupFilterUse([In]TGroupFilterUse Value)
        {
            FErrorViewFrame.GroupFilterUse = Value;
        }

        internal void SetGroupFilter([In]TStringList Value)
        {
            FErrorViewFrame.GroupFilter = Value;
        }

        public TErrorViewComponent(System.ComponentModel.Component aOwner)
            : base(aOwner)
        {
            // The frame is created with this component as its owner. BoundsRect is copied before
            // parenting, so the component starts at the frame's own size.
            FErrorViewFrame = new TErrorViewFrame(this);
            BoundsRect = FErrorViewFrame.BoundsRect;
            FErrorViewFrame.Parent = this;
            // alClient makes the frame follow the component's size.
            FErrorViewFrame.Align = TAlign.alClient;
            // TabStop is false so focus does not stop on the frame itself.
            FErrorViewFrame.TabStop = false;
        }

        [Browsable(true)]
        public TStringList GroupFilter
        {
            get { return GetGroupFilter(); }
            // The frame copies the given strings into its own list instead of keeping the passed
            // list.
            [param: In]set { SetGroupFilter(value); }
        }

        [Browsable(true)]
        public TGroupFilterUse GroupFilterUse
        {
            get { return GetGroupFilterUse(); }
            [param: In]set { SetGroupFilterUse(value); }
        }

        [DefaultValue((short)0), Browsable(true)]
        public new TAlign Align
        {
            get { return base.Align; }
            set { base.Align = value; }
        }

        public TAnchors get_Anchors()
        {
            return base.Anchors;
        }

        public void set_Anchors(TAnchors Value)
        {
            base.Anchors = Value;
        }

        public new bool stored_Anchors()
        {
            return base.stored_Anchors();
        }


    }
}
