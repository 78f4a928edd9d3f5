/*
 * Configures and exposes a document-generator model manager. The owner-taking constructor sets the
 * manager class, and GetCurrentModelManager narrows the base lookup to that type; FindModel and
 * DeleteModel look up without creating a manager, while InsertModel and ShowModel create one if
 * needed. Two optional linked components supply default settings, applied when a manager is
 * initialised, and default view options, applied to each view ShowModel opens; Notification clears
 * either link when that component is removed.
 */
namespace DocumentGeneratorModelManagerComponentUnit
{
    using Borland.Vcl;
    using DocumentGeneratorModelManagerSettingsComponentUnit;
    using DocumentGeneratorModelManagerSettingsUnit;
    using DocumentGeneratorModelManagerUnit;
    using DocumentGeneratorModelUnit;
    using DocumentGeneratorViewOptionsComponentUnit;
    using DocumentGeneratorViewOptionsUnit;
    using RalvoTo;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial class TDocumentGeneratorModelManagerComponent : TMEPModelManagerComponent
    {
        internal void SetDefaultSettings([In] TDocumentGeneratorModelManagerSettingsComponent Value) => this.FDefaultSettings = Value;

        internal void SetDefaultViewOptions([In] TDocumentGeneratorViewOptionsComponent Value) => this.FDefaultViewOptions = Value;

        protected internal override void InitModelManager(object Settings)
        {
            // Base initialisation runs first; defaults are applied only if Settings is of the
            // document-generator settings type, otherwise the cast yields null and nothing more
            // happens.
            base.InitModelManager(Settings);
            TDocumentGeneratorModelManagerSettings settings = Settings as TDocumentGeneratorModelManagerSettings;
            if (settings != null)
            {
                // FDefaultSettings is applied only when a DefaultSettings component is set.
                if (this.FDefaultSettings != null)
                {
                    this.FDefaultSettings.UpdateSettings(settings);
                }
            }
        }

        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // On removal, only the link that matches the removed component is cleared, so no
            // reference to it is kept.
            if (Operation == TOperation.opRemove)
            {
                if (object.Equals(AComponent, FDefaultViewOptions))
                {
                    this.DefaultViewOptions = null;
                }
                else if (object.Equals(AComponent, FDefaultSettings))
                {
                    this.DefaultSettings = null;
                }
            }
        }

        public TDocumentGeneratorModelManagerComponent(Component AOwner) : base(AOwner)
        {
            // Only this constructor sets the manager class; the parameterless one leaves it to the
            // base.
            this.FModelManagerClass = typeof(TDocumentGeneratorModelManager);
        }

        public TDocumentGeneratorModelManagerComponent()
        {
        }

        public TDocumentGeneratorModel FindModel(int aIdentifier)
        {
            // Passing false means the lookup never creates a manager; with none present the result
            // is null.
            TDocumentGeneratorModelManager currentModelManager = this.GetCurrentModelManager(false);
            if (currentModelManager != null)
            {
                return currentModelManager.FindModel(aIdentifier);
            }
            return null;
        }

        /// <summary>
        /// CreateIfNotExists defaults to true, so a bare call creates the manager when missing.
        /// </summary>
        public TDocumentGeneratorModelManager GetCurrentModelManager(bool CreateIfNotExists = true) => 
            ((TDocumentGeneratorModelManager) base.GetCurrentModelManager(CreateIfNotExists));

        public TDocumentGeneratorModel InsertModel(int aIdentifier) => 
            this.GetCurrentModelManager(true).InsertModel(aIdentifier, "");

        public void DeleteModel(int aIdentifier)
        {
            TDocumentGeneratorModelManager currentModelManager = this.GetCurrentModelManager(false);
            if (currentModelManager != null)
            {
                currentModelManager.DeleteModel(aIdentifier);
            }
        }

        public void ShowModel(int aIdentifier)
        {
            // Checked before anything is created, so a missing ViewManager throws without
            // inserting a model.
            if (base.ViewManager == null)
            {
                throw new Exception("TDocumentGeneratorModelManagerComponent.ShowModel called with property ViewManager=nil");
            }
            // A new options object is built on every call and overlaid with the linked default
            // view options, if any, so views do not share one options instance.
            TDocumentGeneratorViewOptions options = new TDocumentGeneratorViewOptions();
            if (this.DefaultViewOptions != null)
            {
                this.DefaultViewOptions.UpdateOptions(options);
            }
            // InsertModel creates the manager if needed and returns the model for aIdentifier,
            // which is then shown with the prepared options.
            base.ViewManager.ShowView(this.InsertModel(aIdentifier), options);
        }

        [Browsable(true)]
        public TDocumentGeneratorViewOptionsComponent DefaultViewOptions
        {
            get => 
                this.FDefaultViewOptions;
            [param: In]
            set => 
                this.SetDefaultViewOptions(value);
        }

        [Browsable(true)]
        public TDocumentGeneratorModelManagerSettingsComponent DefaultSettings
        {
            get => 
                this.FDefaultSettings;
            [param: In]
            set => 
                this.SetDefaultSettings(value);
        }
    }
}
