/*
 * Shows a modal title dialog and copies the edited first-page flag, rest-of-pages flag and text
 * back into a TCyveviaTitle. UpdateTitle returns true only when the user confirmed with OK and at
 * least one of the three values differs from what was passed in.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using WPProVar;
using WPProVar.Units;

namespace Wptitle.Units
{
    public sealed class Wptitle
    {
        #region Assembly constructor/destructor
        static Wptitle()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WPProVar.Units.WPProVar).TypeHandle);
            Initialize();
        }
        #endregion Assembly constructor/destructor
        #region Methods

        public static /*BOOL*/ bool UpdateTitle(/*const*/ TCyveviaTitle Title)
        {
            bool Result;
        #region Variable Declarations
            // The form has no owner, so nothing else frees it; the finally block does.
            TWP_TITEL SelectTitle = new TWP_TITEL(null);
        #endregion Variable Declarations
            try
            {
                SelectTitle.FirstPageCheckBox.Checked = Title.OnFirstPage;
                SelectTitle.RestofPagesCheckBox.Checked = Title.OnRestOfPages;
                SelectTitle.TextEdit.Text = Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(Title.Text.Data);
                // Short-circuit order: a cancel skips the comparisons; after OK, a nonzero result
                // from the text comparison helper counts as a change. Pressing OK with no edits
                // returns false and leaves Title untouched.
                if ((SelectTitle.ShowModal() == Borland.Vcl.Units.Controls.mrOk) && ((Title.OnFirstPage != (SelectTitle.FirstPageCheckBox.Checked) || 
                (Title.OnRestOfPages != (SelectTitle.RestofPagesCheckBox.Checked) || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(
                Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(Title.Text.Data), SelectTitle.TextEdit.Text) != 0))))
                {
                    Title.OnFirstPage = (SelectTitle.FirstPageCheckBox.Checked);
                    Title.OnRestOfPages = (SelectTitle.RestofPagesCheckBox.Checked);
                    // A fresh 256-byte buffer is filled from the edit text with 255 passed as the
                    // length argument, and a new TTitleText is assigned rather than changing the
                    // old Data array.
                    byte[] TextData = new byte[256];
                    Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref TextData, 255, SelectTitle.TextEdit.Text);
                    TTitleText TitleText = new TTitleText();
                    TitleText.Data = TextData;
                    Title.Text = TitleText;
                    Result = true;
                }
                else
                    Result = false;
            }
            finally
            {
                // Runs on every exit, including when ShowModal or a helper throws, in which case
                // no result is returned.
                SelectTitle.Free();
            }
            return Result;
        }

        public static void Initialize()
        {
        }
        #endregion Methods
    }
};
