/*
 * Process-wide singleton that holds whether the info view is visible and which IInfoView is
 * current. It raises PropertyChanged through BaseNotifyChange. Visibility changes also raise a
 * separate event, once before and once after the change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WeltaTix.Interface;

namespace WeltaTix.Classes {
    public class InfoViewService : BaseNotifyChange {


        /* Attributes */
        #region Attributes

        private Boolean isVisible;

        private IInfoView infoView;

        #endregion

        /* Constructor */
        #region Constructors

        private InfoViewService() {
            // The service starts visible, with no view attached.
            this.isVisible = true;
            this.infoView = null;
        }

        #endregion

        /* Events */
        #region Events

        public delegate void InfoViewServiceVisibleChangedHandler(bool isPreVisibleChange);

        /// <summary>
        /// Handlers receive true just before a visibility change and false just after it.
        /// </summary>
        public event InfoViewServiceVisibleChangedHandler InfoViewServiceVisibleChangedEvent;

        #endregion

        /* Properties */
        #region Properties

        public Boolean IsVisible {
            get {
                return this.isVisible;
            }

            set {
                // The pre-change event fires while isVisible still holds the old value, so
                // handlers can read the old state. The post-change event fires after
                // PropertyChanged. Setting the same value raises nothing.
                if (isVisible != value) {

                    // Only called, if visiblity has been changed
                    if (InfoViewServiceVisibleChangedEvent != null)
                        InfoViewServiceVisibleChangedEvent(true); // preVisibleChange

                    isVisible = value;

                    NotifyChanged("IsVisible");

                    if (InfoViewServiceVisibleChangedEvent != null)
                        InfoViewServiceVisibleChangedEvent(false);
                }
            }
        }


        public IInfoView InfoView {
            get {
                return this.infoView;
            }

            set {
                if (this.infoView != value) {
                    this.infoView = value;
                    NotifyChanged("InfoView");
                }
            }
        }

        /// <summary>
        /// Created lazily on the first get of Instance.
        /// </summary>
        private static InfoViewService instance = null;
        public static InfoViewService Instance {
            get {
                if (instance == null)
                    instance = new InfoViewService();
                return instance;

            }
            // Replaces the shared instance; setting null makes the next get create a new one.
            set { instance = value; }
        }
        #endregion
    }
}
