/*
 * Builds the main audit content area: it creates the navigation, commands, info, view-manager and
 * editable-template views, each paired with its view model as DataContext. The navigation and info
 * view models are also registered with shared services, so code elsewhere can reach them. The
 * class exposes the views for binding, plus a navigation visibility flag, a navigation width and a
 * selected tab index. All three raise change notifications.
 */
using AuditStorageUnit;
using BaseAppStorageUnit;
using DataModelTypes;
using DocumentGeneratorViewOptionsUnit;
using ErrorRegistrationUnit;
using LogNetUnit;
using CyveviaSystemTypes;
using System.Windows;
using System.Windows.Controls;
using WeltaTix.Classes;
using WeltaTix.Commands;
using WeltaTix.Dialogs;
using WeltaTix.View;

namespace WeltaTix.ViewModel
{
    class AuditContentViewModel : ViewModelBase
    {
        public AuditContentViewModel()
        {
            Log.Msg("{4DD046C7-FBF4-4B44-86B3-8BCA8E6D0B47}", TLogLevel.llCritical, TLogType.ltInfo, "=> new AuditContentViewModel");
            navigationView = new NavigationView();
            navigationViewModel = new NavigationViewModel();
            navigationView.DataContext = navigationViewModel;

            // Makes this navigation view model reachable through the static navigation service.
            NavigationViewInterface.TNavigationViewServices.NavigationView = navigationViewModel;

            commandsView = new CommandsView();
            commandsView.DataContext = new CommandsViewModel();

            infoView = new InfoView();
            infoView.HorizontalAlignment = HorizontalAlignment.Stretch;
            infoView.VerticalAlignment = VerticalAlignment.Stretch;
            InfoViewModel infoViewModel = new InfoViewModel();
            // The info view model is registered both as the info service's view and with error
            // registration, so both paths update this panel.
            InfoViewService.Instance.InfoView = infoViewModel;
            TRegisterError.GetInstance().RegisterView(infoViewModel);

            infoView.DataContext = infoViewModel;

            viewManagerView = new ViewManagerView();
            ViewManagerViewModel viewManagerViewModel = new ViewManagerViewModel();
            // The field is typed as UserControl, so it is cast back to reach its content host for
            // the view manager.
            viewManagerViewModel.ViewManager = ((ViewManagerView)viewManagerView).viewManagerContent;
            viewManagerView.DataContext = viewManagerViewModel;

            editableDgdTemplatesView = new EditableDgdTemplatesView();
            editableDgdTemplatesViewModel = new EditableDgdTemplatesViewModel();
            editableDgdTemplatesView.DataContext = editableDgdTemplatesViewModel;
            Log.Msg("{D5499FE3-38F7-47BF-85EC-19DAD84954B1}", TLogLevel.llCritical, TLogType.ltInfo, "new AuditContentViewModel =>");
        }

        public UserControl NavigationView
        {
            get { return navigationView; }
        }
        private UserControl navigationView = null;
        private NavigationViewModel navigationViewModel = null;

        public UserControl CommandsView
        {
            get { return commandsView; }
        }
        private UserControl commandsView = null;

        public UserControl InfoView
        {
            get { return infoView; }
        }

        private UserControl infoView = null;

        public UserControl ViewManagerView
        {
            get { return viewManagerView; }
        }

        private UserControl viewManagerView = null;

        public UserControl EditableDgdTemplatesView
        {
            get { return editableDgdTemplatesView; }
        }
        private UserControl editableDgdTemplatesView = null;
        private EditableDgdTemplatesViewModel editableDgdTemplatesViewModel = null;


        private bool isNavigationVisible = true;

        public bool IsNavigationVisible
        {
            get { return isNavigationVisible; }
            set
            {
                if (isNavigationVisible != value)
                {
                    isNavigationVisible = value;
                    // NavigationWidth depends on visibility, so its binding is notified as well.
                    NotifyChanged("IsNavigationVisible");
                    NotifyChanged("NavigationWidth");
                }
            }
        }

        /// <summary>
        /// Stored width, 200 by default; it is kept while the panel is hidden so that showing the
        /// panel restores it.
        /// </summary>
        private GridLength navigationWidth = new GridLength(200.0);

        public GridLength NavigationWidth
        {
            // Reports zero while hidden; a width set during that time is still stored and takes
            // effect once the panel is shown.
            get { return isNavigationVisible ? navigationWidth : new GridLength(0.0); }
            set
            {
                if (navigationWidth != value)
                {
                    navigationWidth = value;
                    NotifyChanged("NavigationWidth");
                }
            }
        }

        private int selectedTabIndex = 0;

        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set
            {
                if (selectedTabIndex != value)
                {
                    selectedTabIndex = value;
                    NotifyChanged("SelectedTabIndex");
                }
            }
        }
    }
}
