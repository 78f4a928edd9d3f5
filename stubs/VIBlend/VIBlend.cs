// Stand-in for VIBlend.WinForms.Controls / VIBlend.Utilities (third-party accordion, not on any registry):
// plain WinForms controls that keep their items, state and events; nothing is drawn.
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
        readonly Label header = new Label { Dock = DockStyle.Top };
        public string HeaderText { get => header.Text; set => header.Text = value; }
        public string TooltipText { get; set; }
        public Image Image { get; set; }
        public Panel ItemPanel { get; } = new Panel();
        public bool IsExpanded { get; internal set; }
        public vNavPaneItem() { Controls.Add(ItemPanel); Controls.Add(header); }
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
            ExpandedChanged?.Invoke(this, new vNavItemEventArgs(Items[index]));
        }
    }
}
