/*
 * An action that moves a view manager's navigator one step forward or back. GoNext chooses the
 * direction. Execute calls the manager's next or previous navigation, and Update sets Enabled from
 * the matching enabled check, or to false when no manager is assigned. The remaining members
 * redeclare inherited action properties, mostly with BrowsableAttribute(true) so they show in the
 * property browser. Each one reads and writes the base property unchanged.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using ValsaRen;

namespace ViewNavigatorUnit {
    [TUnitNameAttribute("ViewNavigatorUnit")]
    public partial class TViewNavigatorAction : TCustomAction {
        /// <summary>
        /// Set through ViewManager; Update treats null as nothing to navigate and disables the
        /// action.
        /// </summary>
        internal TMEPViewManager FViewManager;
        /// <summary>
        /// True navigates forward and false navigates backward, for both Execute and Update.
        /// </summary>
        internal bool FGoNext;

        public TViewNavigatorAction(System.ComponentModel.Component AOwner) : base(AOwner) { }

        public override bool Execute() {
            // Returns true in both directions, whatever the manager does.
            bool result = true;
            if (FGoNext) FViewManager.ViewNavigatorGoNext();
            else         FViewManager.ViewNavigatorGoPrev();
            return result;
        }

        public override bool Update() {
            bool result = true;
            // The first else below pairs with the inner GoNext test and the last else pairs with
            // the null test. A missing manager therefore disables the action in either direction.
            if (FViewManager != null) if (FGoNext) Enabled = FViewManager.ViewNavigatorNextEnabled();
                                     else          Enabled = FViewManager.ViewNavigatorPrevEnabled();
            else Enabled = false;
            // Returns true in every case; the outcome is carried by Enabled.
            return result;
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public TMEPViewManager ViewManager {
            get { return FViewManager; }
            set { FViewManager = value; }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((System.Int16)0)]
        public bool GoNext {
            get { return FGoNext; }
            set { FGoNext = value; }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public new string Caption {
            get { return base.Caption; }
            [param: System.Runtime.InteropServices.In]
            set { base.Caption = value; }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public new int HelpContext {
            get { return base.HelpContext; }
            set { base.HelpContext = value; }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public new string HelpKeyword {
            get { return base.HelpKeyword; }
            [param: System.Runtime.InteropServices.In]
            set { base.HelpKeyword = value; }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((System.Int16)0)]
        public new THelpType HelpType {
            get { return base.HelpType; }
            set { base.HelpType = value; }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public new string Hint {
            get { return base.Hint; }
            [param: System.Runtime.InteropServices.In]
            set { base.Hint = value; }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        [TImageIndex]
        public new int ImageIndex {
            [return: TImageIndex]
            get { return base.ImageIndex; }
            [param: TImageIndex]
            set { base.ImageIndex = value; }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((System.Int16)0)]
        public new ushort ShortCut {
            get { return base.ShortCut; }
            set { base.ShortCut = value; }
        }

        /// <summary>
        /// Unlike most of the redeclared properties, this one has no BrowsableAttribute.
        /// </summary>
        public new TShortCutList SecondaryShortCuts {
            get { return base.SecondaryShortCuts; }
            [param: System.Runtime.InteropServices.In]
            set { base.SecondaryShortCuts = value; }
        }

        /// <summary>
        /// Forwards the inherited check of whether the secondary shortcuts are stored.
        /// </summary>
        public new bool stored_SecondaryShortCuts() {
            return base.stored_SecondaryShortCuts();
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((System.Int16)(-1))]
        public new bool Visible {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        /// <summary>
        /// Exposes the inherited hint event handler unchanged.
        /// </summary>
        public new THintEvent OnHint {
            get { return base.OnHint; }
            set { base.OnHint = value; }
        }
    }
}
