/*
 * Builds WPF menu entries from a tree of TItemMd models. Qualifying menu nodes become
 * AuditTopMenuItem entries inserted into the menu at a chosen position. Their descendants become
 * nested MenuItems, each carrying an AuditAutoCommand that points back to its model by address.
 * Visibility is checked against the storage unit while the tree is built, and again whenever a sub
 * item loads. ClearGeneratedMenu removes entries by their AuditTopMenuItem type, so menu items
 * added by other code are left in place.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MvNavigationTreeUnit;


namespace WeltaTix.Classes
{
    public class AuditMenuBuilder : MenuBarGeneratorInterfaceUnit.IMenuBarGenerator
    {
        private readonly int insertPoint;
        private Menu menu = null;

        public AuditMenuBuilder(Menu menu, int insertPoint)
        {
            this.menu = menu;
            this.insertPoint = insertPoint;
        }

        public void ClearGeneratedMenu()
        {
            // Walks backwards so that RemoveAt does not shift entries that have not been checked
            // yet.
            for (int menuItemIndex = menu.Items.Count - 1; menuItemIndex >= 0; menuItemIndex--)
            {
                if (menu.Items[menuItemIndex] is AuditTopMenuItem)
                    menu.Items.RemoveAt(menuItemIndex);
            }
        }


        public void GenerateMenuFromRootItem()
        {}

        /// <summary>
        /// The entry is inserted into the menu immediately, before any of its sub items are
        /// generated.
        /// </summary>
        private AuditTopMenuItem NewTopItemMenu(TItemMd itemMd, int insertionPoint)
        {
            AuditTopMenuItem menuItem = new AuditTopMenuItem();

            menuItem.Header = itemMd.Caption;
            menu.Items.Insert(insertionPoint, menuItem);
            return menuItem;
        }

        private MenuItem NewSubItem(TItemMd itemMd)
        {
            MenuItem menuItem = new MenuItem();

            menuItem.Header = itemMd.Caption;
            // The command keeps only the address string; the model is resolved again each time the
            // command executes or the item loads.
            menuItem.Command = new AuditAutoCommand(itemMd.GetAddress().GetAsString());
            // Re-evaluates visibility every time the item is loaded, so menu entries follow state
            // changes made after the menu was built.
            menuItem.Loaded += new RoutedEventHandler(OnLoad);

            return menuItem;
        }

        /// <summary>
        /// An invisible item stops the recursion, so none of its descendants get entries. When the
        /// item is of type COMMAND, an entry for the item itself is added under parentMenuItem
        /// before the entries for its children.
        /// </summary>
        private void GenerateMenuSubItems(TItemMd itemMd, MenuItem parentMenuItem, AuditStorageUnit.TAuditStorageUnit auditStorageUnit)
        {
            if (itemMd.GetVisible(auditStorageUnit))
            {
                if (itemMd.ItemType == TItemType.COMMAND)
                    parentMenuItem.Items.Add(NewSubItem(itemMd));

                // Every child gets a MenuItem whether or not it is visible, because its visibility
                // is only checked inside the recursive call. An invisible child therefore keeps an
                // empty entry, which OnLoad later collapses.
                for (int modelIndex = 0; modelIndex < itemMd.ModelCount(); modelIndex++)
                {
                    TItemMd childItemMd = (TItemMd)itemMd.GetModel(modelIndex);
                    MenuItem childMenuItem = NewSubItem(childItemMd);

                    parentMenuItem.Items.Add(childMenuItem);
                    GenerateMenuSubItems(childItemMd, childMenuItem, auditStorageUnit);
                }
            }
        }

        /// <summary>
        /// Nodes that are menus with a non-empty ActiveStageStr become top entries; any other node
        /// is searched recursively. insertPoint is passed by value, so positions advanced inside
        /// the recursion are not seen by the caller. For example, if the caller is at 3 and the
        /// recursion inserts two menus at 3 and 4, the caller's next menu still goes in at 3, ahead
        /// of them.
        /// </summary>
        private void GenerateTopMenues(TItemMd startItemMd, int insertPoint, AuditStorageUnit.TAuditStorageUnit auditStorageUnit)
        {
            for (int modelIndex = 0; modelIndex < startItemMd.ModelCount(); modelIndex++)
            {
                TItemMd childItemMd = (TItemMd)startItemMd.GetModel(modelIndex);

                if (childItemMd.IsMenu && !childItemMd.ActiveStageStr.Equals(string.Empty))
                {
                    AuditTopMenuItem menuItem = NewTopItemMenu(childItemMd, insertPoint);

                    if (menuItem != null)
                    {
                        GenerateMenuSubItems(childItemMd, menuItem, auditStorageUnit);
                        insertPoint++;
                    }
                    else
                        break;
                }
                else
                    GenerateTopMenues(childItemMd, insertPoint, auditStorageUnit);
            }
        }

        /// <summary>
        /// Assumes the sender's Command is an AuditAutoCommand, as every item built by NewSubItem
        /// has one. Collapsed is used rather than Hidden, so a hidden entry takes up no space in
        /// the menu.
        /// </summary>
        private void OnLoad(object sender, RoutedEventArgs e)
        {
            if (sender is MenuItem)
            {
                MenuItem menuItem = (MenuItem)sender;
                AuditAutoCommand autoCommand = (AuditAutoCommand)menuItem.Command;
                AuditStorageUnit.TAuditStorageUnit auditStorageUnit = App.auditApp.ActiveStorageUnit;

                if (autoCommand != null)
                {
                    TItemMd itemMd = autoCommand.GetItemMd();

                    if (itemMd != null)
                    {
                        menuItem.Visibility = itemMd.GetVisible(auditStorageUnit) ? Visibility.Visible : Visibility.Collapsed;
                    }
                }
            }
        }
    }
}
