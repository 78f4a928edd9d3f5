/*
 * An abstract VCL frame that serves as the common base for node-editing frames and implements
 * IDgdNodeFrame by forwarding its explicit interface members to protected virtual methods, so
 * callers of the interface reach subclass overrides. It supplies a default command surface where
 * every Can... query returns false and every action does nothing, so a subclass enables a command
 * by overriding its pair. Delete, Cut, Copy and Paste are not applied to frame data but sent as
 * standard Windows messages to whichever window has keyboard focus. Three state flags are exposed
 * through properties whose setters go through virtual hooks.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IdBaseFrameUnit
{
    [Borland.Delphi.TUnitName("IdBaseFrameUnit")]
    public abstract partial class TIdBaseFrame : TFrame, DgdFrameFactoryUnit.IDgdNodeFrame
    {
        /// <summary>
        /// Standard Win32 message codes for key-down, cut, copy and paste; VkDelete is the
        /// virtual-key code of the Delete key, passed as wParam of the key-down message.
        /// </summary>
        private const uint WmKeyDown = 0x0100;
        private const uint WmCut = 0x0300;
        private const uint WmCopy = 0x0301;
        private const uint WmPaste = 0x0302;
        private const int VkDelete = 0x2E;

        /// <summary>
        /// These are internal, so code elsewhere in the assembly can write them directly, skipping
        /// the virtual setters and any subclass reaction to the change.
        /// </summary>
        internal bool FReadOnly;
        internal bool FAnythingChanged;
        internal bool FShowAddFieldButton;
        /// <summary>
        /// Each concrete frame must implement this; nothing in this class calls it.
        /// </summary>
        public abstract void SaveData();
        /// <summary>
        /// The ReadOnly setter routes through here so an override can update its controls, but the
        /// getter reads FReadOnly directly, so an override must still store the value.
        /// </summary>
        protected internal virtual void SetReadOnly([In] bool Value)
        {
            FReadOnly = Value;
        }

        /// <summary>
        /// Unlike the other two flags, the AnythingChanged getter also goes through a virtual
        /// method, so a subclass can compute the value instead of reading the field.
        /// </summary>
        protected internal virtual bool GetAnythingChanged()
        {
            return FAnythingChanged;
        }

        protected internal virtual void SetAnythingChanged([In] bool Value)
        {
            FAnythingChanged = Value;
        }

        protected internal virtual void SetShowAddFieldButton([In] bool Value)
        {
            FShowAddFieldButton = Value;
        }

        protected internal TFrame GetInstance()
        {
            return this;
        }

        /// <summary>
        /// Explicit implementation that forwards to the protected method, so interface callers get
        /// the same result as direct callers.
        /// </summary>
        TFrame DgdFrameFactoryUnit.IDgdNodeFrame.GetInstance()
        {
            return this.GetInstance();
        }

        /// <summary>
        /// The default throws with the runtime type name in the message, so any frame reached
        /// through the interface must override this.
        /// </summary>
        protected internal virtual void IterateAddressesEx(NjXMLAddressManagerUnit.TNjXmlAddressConverter AddressConverter, NjXMLAddressManagerUnit.TAddressKinds AddressKinds)
        {
            throw new System.Exception(string.Format("{0}.IterateAddressesEx not implemented.", this.GetType().Name));
        }

        void DgdFrameFactoryUnit.IDgdNodeFrame.IterateAddressesEx(NjXMLAddressManagerUnit.TNjXmlAddressConverter AddressConverter, NjXMLAddressManagerUnit.TAddressKinds AddressKinds)
        {
            this.IterateAddressesEx(AddressConverter, AddressKinds);
        }

        public virtual void InsertField()
        {
        }

        public virtual bool CanInsertField()
        {
            return false;
        }

        public virtual void InsertEnumeratField()
        {
        }

        public virtual bool CanInsertEnumeratField()
        {
            return false;
        }

        public virtual void ModifyEnumeratField()
        {
        }

        public virtual bool CanModifyEnumeratField()
        {
            return false;
        }

        public virtual void ModifyField()
        {
        }

        public virtual bool CanModifyField()
        {
            return false;
        }

        public virtual void DeleteField()
        {
        }

        public virtual bool CanDeleteField()
        {
            return false;
        }

        public virtual void InsertTOCField()
        {
        }

        public virtual bool CanInsertTOCField()
        {
            return false;
        }

        public virtual void ModifyTOCField()
        {
        }

        public virtual bool CanModifyTOCField()
        {
            return false;
        }

        public virtual void DeleteTOCField()
        {
        }

        public virtual bool CanDeleteTOCField()
        {
            return false;
        }

        public virtual void InsertSection()
        {
        }

        public virtual bool CanInsertSection()
        {
            return false;
        }

        public virtual void ModifySection()
        {
        }

        public virtual bool CanModifySection()
        {
            return false;
        }

        public virtual void DeleteSection()
        {
        }

        public virtual bool CanDeleteSection()
        {
            return false;
        }

        public virtual void EditNodeSettings()
        {
        }

        public virtual bool CanEditNodeSettings()
        {
            return false;
        }

        public virtual void InsertPicture()
        {
        }

        public virtual bool CanInsertPicture()
        {
            return false;
        }

        public virtual void ToggleUsePageBreakNode()
        {
        }

        /// <summary>
        /// Checked is by ref so an override can report the toggle's current state along with
        /// availability; the base leaves it unchanged.
        /// </summary>
        public virtual bool CanUsePageBreakNode(ref bool Checked)
        {
            return false;
        }

        public virtual void ShowFontDialog()
        {
        }

        public virtual bool CanShowFontDialog()
        {
            return false;
        }

        public virtual void ShowParagraphDialog()
        {
        }

        public virtual bool CanShowParagraphDialog()
        {
            return false;
        }

        public virtual void ShowTabDialog()
        {
        }

        public virtual bool CanShowTabDialog()
        {
            return false;
        }

        public virtual void ShowCellDialog()
        {
        }

        public virtual bool CanShowCellDialog()
        {
            return false;
        }

        /// <summary>
        /// Returns false to report that no help was shown; it has no Can... counterpart.
        /// </summary>
        public virtual bool ShowHelp()
        {
            return false;
        }

        public virtual void InsertPageBreak()
        {
        }

        public virtual bool CanInsertPageBreak()
        {
            return false;
        }

        /// <summary>
        /// Has no matching Can... query; the default does nothing.
        /// </summary>
        public virtual void InsertPageNumberField()
        {
        }

        /// <summary>
        /// Simulates a Delete key press on the focused window. GetFocus only finds a window
        /// attached to the calling thread, and if none has focus it returns a null handle and the
        /// message reaches no control.
        /// </summary>
        public virtual void Delete()
        {
            Windows.SendMessage(Windows.GetFocus(), WmKeyDown, (System.IntPtr) VkDelete, System.IntPtr.Zero);
        }

        /// <summary>
        /// The focused control handles the message itself, for example an edit box cutting its
        /// selection; these messages use neither wParam nor lParam, so both are zero.
        /// </summary>
        public virtual void Cut()
        {
            Windows.SendMessage(Windows.GetFocus(), WmCut, System.IntPtr.Zero, System.IntPtr.Zero);
        }

        public virtual void Copy()
        {
            Windows.SendMessage(Windows.GetFocus(), WmCopy, System.IntPtr.Zero, System.IntPtr.Zero);
        }

        public virtual void Paste()
        {
            Windows.SendMessage(Windows.GetFocus(), WmPaste, System.IntPtr.Zero, System.IntPtr.Zero);
        }

        [Browsable(false)]
        public bool ReadOnly
        {
            get
            {
                return FReadOnly;
            }
            [param: In]
            set
            {
                SetReadOnly(value);
            }
        }

        [Browsable(false)]
        public bool AnythingChanged
        {
            get
            {
                return this.GetAnythingChanged();
            }
            [param: In]
            set
            {
                SetAnythingChanged(value);
            }
        }

        [Browsable(false)]
        public bool ShowAddFieldButton
        {
            get
            {
                return FShowAddFieldButton;
            }
            [param: In]
            set
            {
                SetShowAddFieldButton(value);
            }
        }

        /// <summary>
        /// The owner is passed to the VCL base, which handles component ownership.
        /// </summary>
        public TIdBaseFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        /// <summary>
        /// Forces the type initializer of the unit class to run before this class is first used, so
        /// unit-level initialization happens first.
        /// </summary>
        static TIdBaseFrame()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IdBaseFrameUnit.Units.IdBaseFrameUnit).TypeHandle);
        }
    }
}
