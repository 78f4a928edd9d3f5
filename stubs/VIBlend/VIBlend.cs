// Stand-in for VIBlend.WinForms.Controls / VIBlend.Utilities (third-party accordion, not on any registry):
// plain WinForms controls that keep their items, state and events, and do an accordion's work: one item expanded
// at a time shows its panel, the others their header; a header click expands its item.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VIBlend.Utilities
{
    public enum VIBLEND_THEME { WHIDBEY, OFFICEBLUE, OFFICESILVER, OFFICEBLACK, VISTABLUE }
}

namespace VIBlend.WinForms.Controls
{
    public class vNavItemEventArgs : EventArgs
    {
        public vNavPaneItem Item;
        public vNavItemEventArgs(vNavPaneItem item) { Item = item; }
    }

    public class vNavPaneItem : Control
    {
        internal const int HeaderHeight = 30;
        readonly Label header = new Label { Dock = DockStyle.Top, Height = HeaderHeight };
        public string HeaderText { get => header.Text; set => header.Text = value; }
        public string TooltipText { get; set; }
        public Image Image { get; set; }
        public Panel ItemPanel { get; } = new Panel { Dock = DockStyle.Fill };
        public bool IsExpanded { get; internal set; }
        public vNavPaneItem()
        {
            Controls.Add(ItemPanel); Controls.Add(header);
            header.Click += (s, e) => { if (Parent is vNavPane pane) pane.SelectItem(pane.Items.IndexOf(this)); };
        }
    }

    public class vNavPane : Control
    {
        public List<vNavPaneItem> Items { get; } = new List<vNavPaneItem>();
        public ImageList ImageList { get; set; }
        public VIBlend.Utilities.VIBLEND_THEME VIBlendTheme { get; set; }
        public event EventHandler<vNavItemEventArgs> ExpandedChanged;

        /// <summary>Expands the item at index (only one at a time) and raises ExpandedChanged.</summary>
        public void SelectItem(int index)
        {
            foreach (vNavPaneItem item in Items) item.IsExpanded = false;
            Items[index].IsExpanded = true;
            PerformLayout();
            ExpandedChanged?.Invoke(this, new vNavItemEventArgs(Items[index]));
        }

        /// <summary>Stacks the items: the expanded one takes the height the others' headers leave. Until one is
        /// selected, the item the designer laid out open (its panel has a height) is the expanded one.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (!Items.Exists(i => i.IsExpanded))
            {
                vNavPaneItem open = Items.Find(i => i.ItemPanel.Height > 0);
                if (open != null) open.IsExpanded = true;
            }
            int top = 0, rest = ClientSize.Height - (Items.Count - 1) * vNavPaneItem.HeaderHeight;
            foreach (vNavPaneItem item in Items)
            {
                int height = item.IsExpanded ? Math.Max(rest, vNavPaneItem.HeaderHeight) : vNavPaneItem.HeaderHeight;
                item.SetBounds(0, top, ClientSize.Width, height);
                top += height;
            }
            base.OnLayout(levent);
        }
    }
}
