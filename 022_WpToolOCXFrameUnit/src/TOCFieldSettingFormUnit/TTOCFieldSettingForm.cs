/*
 * A modal dialog for editing a table-of-contents entry: its text and its level. Execute seeds the
 * edits through Init. The OK button closes the dialog only when Validate accepts the input, and
 * GetData then hands back the trimmed text and the parsed level.
 */
namespace TOCFieldSettingFormUnit
{
    using System;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Runtime.InteropServices;
    using System.Runtime;
    using CYVEVIAMessagesUnit;
    using DocumentGeneratorStrings.Units;
    
    [Borland.Delphi.TUnitName("TOCFieldSettingFormUnit")]
    public class TTOCFieldSettingForm : Borland.Vcl.TForm
    {
        public Borland.Vcl.TEdit TextEntryEdit;
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TLabel Label2;
        public Borland.Vcl.TEdit LevelEdit;
        public Borland.Vcl.TButton OkButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TLabel Label3;
        
        /// <summary>
        /// Keeps the dialog open on invalid input; Validate has already reported the reason.
        /// </summary>
        public void OkButtonClick(System.Object Sender)
        {
            if (Validate())
            {
                base.ModalResult = Borland.Vcl.TModalResult.mrOk;
            }
        }
        
        internal void Init(string aTextEntry, int aLevel)
        {
            TextEntryEdit.Text = aTextEntry;
            LevelEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(aLevel);
        }
        
        /// <summary>
        /// The text is trimmed the same way Validate checks it. The level uses StrToInt with no
        /// fallback; Execute calls this only after mrOk, which OkButtonClick sets once Validate has
        /// seen the level parse to a value from 1 to 9.
        /// </summary>
        internal void GetData(ref string aTextEntry, ref int aLevel)
        {
            aTextEntry = Borland.Vcl.Units.SysUtils.Trim(TextEntryEdit.Text);
            aLevel = Borland.Vcl.Units.SysUtils.StrToInt(LevelEdit.Text);
        }
        
        /// <summary>
        /// Checks the text first and the level second, and reports only the first failure through
        /// TMEPMessages, with code 3006 or 3007.
        /// </summary>
        internal bool Validate()
        {
            bool RET = default(bool);
            RET = false;
            if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(TextEntryEdit.Text)))
            {
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 3006, global::DocumentGeneratorStrings.Units.DocumentGeneratorStrings.InvalidTocField_TextEntry, "", "");
            }
            else
            {
                // Text that does not parse falls back to 0, and InRange includes both bounds, so
                // "1" and "9" pass while "0", "10" and "abc" are rejected.
                if (!Borland.Vcl.Units.Math.InRange(Borland.Vcl.Units.SysUtils.StrToIntDef(LevelEdit.Text, 0), 1, 9))
                {
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 3007, global::DocumentGeneratorStrings.Units.DocumentGeneratorStrings.InvalidTocField_Level, "", "");
                }
                else
                {
                    RET = true;
                }
            }
            return RET;
        }
        
        /// <summary>
        /// Returns true on OK and overwrites the ref arguments only in that case; the form is
        /// created without an owner and freed in finally.
        /// </summary>
        public static bool Execute(ref string aTextEntry, ref int aLevel)
        {
            TTOCFieldSettingForm FormObject = new TTOCFieldSettingForm(null);
            try
            {
                FormObject.Init(aTextEntry, aLevel);
                bool RET = (FormObject.ShowModal() == Borland.Vcl.Units.Controls.mrOk);
                if (RET)
                {
                    FormObject.GetData(ref aTextEntry, ref aLevel);
                }
                return RET;
            }
            finally
            {
                FormObject.Free();
            }
        }
        
        /// <summary>
        /// Forces the unit class constructor to run before this form type is used.
        /// </summary>
        static TTOCFieldSettingForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TOCFieldSettingFormUnit.Units.TOCFieldSettingFormUnit).TypeHandle);
        }

        public TTOCFieldSettingForm(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }

        [Borland.Delphi.TIdentifier("CreateNew")]
        public TTOCFieldSettingForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateNew) : 
                base(AOwner, Dummy, CreateNew)
        {
        }
    }
}
