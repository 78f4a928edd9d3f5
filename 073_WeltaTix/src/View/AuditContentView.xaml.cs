/*
 * Collapses or restores the info row of this layout as InfoViewService reports visibility changes.
 * When the handler is called with true while the service is visible, the current row height is
 * saved and replaced with a default GridLength. When it is called with false and the service is
 * visible, the saved height is put back. The handler is attached when the row definition loads and
 * detached when the control unloads.
 */
using System.Windows.Controls;
using System.Windows;
using WeltaTix.Classes;

namespace WeltaTix.View
{
	public partial class AuditContentView : UserControl
	{
        /// <summary>
        /// Row height captured before the change; it keeps its default value until the first save.
        /// </summary>
        GridLength savedGridLength = new GridLength();
        public AuditContentView()
		{
			this.InitializeComponent();
            this.Unloaded += (s, a) => InfoViewService.Instance.InfoViewServiceVisibleChangedEvent -= new InfoViewService.InfoViewServiceVisibleChangedHandler(Instance_InfoViewServiceVisibleChangedEvent);
		}
        private void RowDefinition_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribes each time the row loads; any earlier subscription is removed first,
            // and the view unsubscribes when it unloads.
            InfoViewService.Instance.InfoViewServiceVisibleChangedEvent -= new InfoViewService.InfoViewServiceVisibleChangedHandler(Instance_InfoViewServiceVisibleChangedEvent);
            InfoViewService.Instance.InfoViewServiceVisibleChangedEvent += new InfoViewService.InfoViewServiceVisibleChangedHandler(Instance_InfoViewServiceVisibleChangedEvent);
        }

        void Instance_InfoViewServiceVisibleChangedEvent(bool isPreVisibleChange)
        {
            if (isPreVisibleChange)
            {
                if (InfoViewService.Instance.IsVisible)
                {
                    savedGridLength = infoRowDef.Height;
                    infoRowDef.Height = new GridLength();
                }
            }
            else
            {
                if (InfoViewService.Instance.IsVisible)
                    infoRowDef.Height = savedGridLength;
            }
        }
	}
}
