/*
 * WPF user control that implements the IMEPView framework interface. Most of its lifecycle members
 * are empty. SetModel reaches the model's manager and parent storage unit, then builds an
 * ImportInfoViewModel from the import history and sets it as the DataContext. Observers are kept
 * in a list, and _viewOpened tracks ViewOpen and ViewClose.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Borland.Vcl;
using DataModelTypes;
using ImportControlModelUnit;
using CYVEVIAModelUnit;
using RenmeNo;

namespace WeltaTix.Modules.Imports.Sie {
	public partial class ImportControlCyveviaView : UserControl, IMEPView {

		private TImportControlModel _model;
		private List<IMEPViewObserver> _viewObserver;

		private bool _viewOpened;

		public ImportControlCyveviaView() {
			InitializeComponent();
			_viewObserver = new List<IMEPViewObserver>();
		}

		#region ICyveviaView Members

		public void AddObserver(IMEPViewObserver Observer) { _viewObserver.Add(Observer); }

		public void Disembed() {}

		public void Embed(TWinControl Container) {}

		/// <summary>
		/// Hands back this control itself as the object reference.
		/// </summary>
		public void FreeInterface(out object ObjectReference) { ObjectReference = this; }

		public object GetInstance() { return this; }

		public object GetModel() { return _model; }

		public void ModelNotification(object Sender, int Command, object Value) {}

		public void RemoveObserver(IMEPViewObserver Observer) { _viewObserver.Remove(Observer); }

		public void SaveDataToModel() {}

		public void SetModel(object model, object options) {
			// The framework helper receives the previous model before the field is overwritten, so
			// it sees both the old and the new model.
			TMEPView.SetModel(this, _model, model);
			_model = (TImportControlModel) model;

			if (model != null) {
				AuditModelManagerUnit.TAuditModelManager parentModel = ((TMEPModel) model).ModelManager as AuditModelManagerUnit.TAuditModelManager;
				AuditStorageUnit.TAuditStorageUnit parentStorage = parentModel.GetParentAppStorageUnit() as AuditStorageUnit.TAuditStorageUnit;

				var modelItem = parentModel.ImportHistory as ImportHistory;
				// Errors come only from the first import item; when the history has no items, the
				// view model is given null.
				var errors    = modelItem.ImportItems.Count > 0 ? modelItem.ImportItems[0].Errors : null;

                ImportInfoViewModel viewModel = new ImportInfoViewModel(parentStorage, errors, modelItem.LatestImportedFile, modelItem.LatestDetailImportInfo);
                this.DataContext = viewModel;
            }
			else {
				// A null model clears the DataContext, so bound controls show nothing.
				this.DataContext = null;
			}
        }

        public void ViewClose(TViewResult ModalViewResult) {
			_viewOpened = false;
		}

		public void ViewOpen() { _viewOpened = true; }

        #endregion

       
    }
}
