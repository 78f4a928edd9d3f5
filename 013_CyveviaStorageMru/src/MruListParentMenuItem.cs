/*
 * Shows the MruList singleton as child menu items: each child reuses the parent's Command, passes
 * its MruFile as the command parameter, and is collapsed when the file was not found. Each time
 * the menu is loaded, every file is checked again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Cyvevia.Storage.Mru
{
    public class MruListParentMenuItem : MenuItem
    {
        public MruListParentMenuItem()
        {
            Loaded += new RoutedEventHandler(OnLoad);
            this.ItemsSource = MruList.Instance;


            Style templateStyle = new Style(typeof(MenuItem));

            Binding bindCommand = new Binding("Command");
            // Searches up from each child container to the nearest MruListParentMenuItem ancestor.
            bindCommand.RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(MruListParentMenuItem), 1);
            templateStyle.Setters.Add(new Setter(MenuItem.CommandProperty, bindCommand));

            // A binding without a path yields the child's data context, the MruFile itself.
            Binding bindCommandParameter = new Binding();
            templateStyle.Setters.Add(new Setter(MenuItem.CommandParameterProperty, bindCommandParameter));

            Binding bindVisible = new Binding("Visible");
            bindVisible.Converter = new BoolToVisibility();
            templateStyle.Setters.Add(new Setter(MenuItem.VisibilityProperty, bindVisible));
            ItemContainerStyle = templateStyle;
        }

        public void OnLoad(object sender, RoutedEventArgs e)
        {
            MruList.ValidateFiles();
        }
    }
}
