using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows;

namespace WeltaTix.Converters
{
    /**
    *
    * This Converter was built in order to identify if an current item
    * that is in the constraints of an Container is the last item in it.
    *
    **/
    public class IsLastItemInContainerConverter : MarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be the item container itself, not the data item, or the lookup below
            // finds no owner.
            DependencyObject item = (DependencyObject)value;

            ItemsControl ic = ItemsControl.ItemsControlFromItemContainer(item);

            // An element with no owning ItemsControl is treated as the last one.
            if (ic == null) return true;

            // This is true when the container's index is Count - 1. For example, with 3 items the
            // container at index 2 gives true.
            return ic.ItemContainerGenerator.IndexFromContainer(item) == ic.Items.Count - 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Returning itself lets the converter be used inline in XAML as a markup extension,
            // without a resource.
            return this;
        }
    }
}
