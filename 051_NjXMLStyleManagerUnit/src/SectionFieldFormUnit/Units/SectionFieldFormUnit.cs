/*
 * Shows a modal dialog for editing a section field address that the caller holds as text.
 * ShowSectionField builds a TXMLAddress from the text and passes it to the form's
 * FieldSettingFrame through InitFrame. When the user confirms, it reads the edited address back
 * with GetData and writes its string form into the caller's variable. The static constructor makes
 * sure the VCL units, the field setting frame unit and the XML address manager are initialized
 * first, since the form and this method use types from them.
 */
using DelphiSystem = Borland.Delphi.Units.System;
using Messages = Borland.Vcl.Units.Messages;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Classes = Borland.Vcl.Units.Classes;
using Graphics = Borland.Vcl.Units.Graphics;
using Controls = Borland.Vcl.Units.Controls;
using Forms = Borland.Vcl.Units.Forms;
using Windows = Borland.Vcl.Units.Windows;
using Dialogs = Borland.Vcl.Units.Dialogs;
using FieldSettingFrame = FieldSettingFrameUnit.Units.FieldSettingFrameUnit;
using StdCtrls = Borland.Vcl.Units.StdCtrls;
using NjXMLAddressManager = NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit;
using Borland.Delphi;
using Borland.Vcl;
using NetRuntimeSystem = System;
namespace SectionFieldFormUnit.Units
{   // unit SectionFieldFormUnit
    public sealed class SectionFieldFormUnit
    {
        /// <summary>
        /// It runs once, on first use of the class. The field setting frame and address manager
        /// units are forced to initialize here, before ShowSectionField can build a form or an
        /// address.
        /// </summary>
        static SectionFieldFormUnit()
        {
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SectionFieldFormUnit).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldSettingFrame).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLAddressManager).TypeHandle);
        }

        /// <summary>
        /// Returns true only when the dialog closes with mrOk, and only then overwrites aFieldText.
        /// On any other result the caller's text is left as it was.
        /// </summary>
        public static bool ShowSectionField(ref string aFieldText)
        {
            bool RESULT;
            TSectionFieldForm SectionFieldForm;
            NjXMLAddressManagerUnit.TXMLAddress FieldAddress;
            // The form has a null owner, so no owner frees it. The finally block below is where it
            // is released, even when showing or initializing it throws.
            SectionFieldForm = new TSectionFieldForm(null);
            try
            {
                // When this call yields zero, FieldAddress stays null and InitFrame receives null.
                // Otherwise a new TXMLAddress is built from aFieldText.
                if (DelphiSystem.__n5c13c701d68c16d38d30a747(aFieldText, "") != 0)
                {
                    FieldAddress = new NjXMLAddressManagerUnit.TXMLAddress(aFieldText);
                }
                else
                {
                    FieldAddress = null;
                }
                // InitFrame must run before ShowModal so that the frame shows the incoming address
                // when the dialog opens.
                SectionFieldForm.FieldSettingFrame.InitFrame(FieldAddress);
                // ShowModal blocks until the form closes. Any modal result other than mrOk counts
                // as not confirmed.
                RESULT = SectionFieldForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
                if (RESULT)
                {
                    // GetData takes the address by ref, so it may fill in or replace FieldAddress.
                    // The text written back comes from whatever object the variable holds
                    // afterwards.
                    SectionFieldForm.FieldSettingFrame.GetData(ref FieldAddress);
                    aFieldText = FieldAddress.ToString();
                }
                FieldAddress.Free();
            }
            finally
            {
                SectionFieldForm.Free();
            }
            return RESULT;
        }
    }
}
