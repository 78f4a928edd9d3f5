/*
 * Chooses the valid or invalid account-validation template according to an
 * ImportTestResultViewModel's Result, looking the template up through the container's resources.
 * Other items, or a container that is not a FrameworkElement, fall back to the base selector.
 */
using System.Windows;
using System.Windows.Controls;

namespace WeltaTix.Modules.Imports.Sie {
	public class AccountValidationItemTemplateSelector : DataTemplateSelector {
		public override DataTemplate SelectTemplate(object item, DependencyObject container) {
			var element = container as FrameworkElement;
			if (element != null && item != null && item is ImportTestResultViewModel) {
                var testResult = item as ImportTestResultViewModel;
				if (testResult.Result)
					return element.FindResource("Audit.Template.AccountValidationItem.Valid") as DataTemplate;
				return
					element.FindResource("Audit.Template.AccountValidationItem.Invalid") as DataTemplate;
			}

			return base.SelectTemplate(item, container);
		}
	}
}
