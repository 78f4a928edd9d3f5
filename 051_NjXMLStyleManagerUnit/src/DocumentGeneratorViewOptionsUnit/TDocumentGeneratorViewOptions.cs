/*
 * Holds the options handed to the view factory when a document generator view is created. They
 * cover the no-page-break display mode, whether an add-field button is shown, and a save-template
 * callback. DoSaveTemplateEvent invokes that callback only when one is assigned.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.System;
using DocumentGeneratorTypes;
using DocumentGeneratorViewOptionsUnit;
using System.Runtime.CompilerServices;

namespace DocumentGeneratorViewOptionsUnit
{
    [TUnitName("DocumentGeneratorViewOptionsUnit")]
    public partial class TDocumentGeneratorViewOptions
    {
        internal TShowNoPageBreak FShowNoPageBreak;
        internal TSaveTemplateEvent FOnSaveTemplateEvent;
        internal Boolean FShowAddFieldButton;

        public TDocumentGeneratorViewOptions()
        {
            // A new options object starts with ShowNoPageBreak at nbYes and ShowAddFieldButton at
            // its default of false.
            ShowNoPageBreak = TShowNoPageBreak.nbYes;
        }

        [Browsable(false)]
        public TShowNoPageBreak ShowNoPageBreak
        {
            get
            {
                return FShowNoPageBreak;
            }
            set
            {
                FShowNoPageBreak = value;
            }
        }

        [Browsable(false)]
        public Boolean ShowAddFieldButton
        {
            get
            {
                return FShowAddFieldButton;
            }
            set
            {
                FShowAddFieldButton = value;
            }
        }

        [Browsable(false)]
        public TSaveTemplateEvent OnSaveTemplateEvent
        {
            // Synchronized makes both accessors lock on the instance, so reads and writes of the
            // handler are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return FOnSaveTemplateEvent;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                FOnSaveTemplateEvent = value;
            }
        }

        /// <summary>
        /// Reads the property once for the null test and again for the call; without an assigned
        /// handler nothing happens.
        /// </summary>
        public void DoSaveTemplateEvent(object aModel)
        {
            if (OnSaveTemplateEvent != null)
            {
                OnSaveTemplateEvent(aModel);
            }
        }
    }
}
