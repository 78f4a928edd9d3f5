using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace WeltaTix.Behaviours
{
	public class ToggleSelectOnSpace : Behavior<ListView>
	{
		public static readonly DependencyProperty ToggleSelectCommandProperty =
			DependencyProperty.Register("ToggleSelectCommand", typeof (ICommand), typeof (ToggleSelectOnSpace));

		public ICommand ToggleSelectCommand
		{
			get { return GetValue(ToggleSelectCommandProperty) as ICommand; }
			set { SetValue(ToggleSelectCommandProperty, value); }
		}

		/// <summary>
		/// Called after the behavior is attached to an AssociatedObject.
		/// </summary>
		/// <remarks>
		/// Override this to hook up functionality to the AssociatedObject.
		/// </remarks>
		protected override void OnAttached()
		{
			base.OnAttached();
			AssociatedObject.PreviewKeyUp += PreviewKeyUp;
		}

		/// <summary>
		/// Called when the behavior is being detached from its AssociatedObject, but before it has actually occurred.
		/// </summary>
		/// <remarks>
		/// Override this to unhook functionality from the AssociatedObject.
		/// </remarks>
		protected override void OnDetaching()
		{
			AssociatedObject.PreviewKeyUp -= PreviewKeyUp;
			base.OnDetaching();
		}

		/// <summary>
		/// Acts on key release and only when exactly one item is selected; the command receives
		/// that item. With no command bound, or zero or several items selected, Space does nothing
		/// here and the event stays unhandled.
		/// </summary>
		private void PreviewKeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Space)
			{
				if (ToggleSelectCommand != null && AssociatedObject.SelectedItems.Count == 1)
				{
					ToggleSelectCommand.Execute(AssociatedObject.SelectedItems[0]);
				}
			}
		}
	}
}
