/*
 * Dialog that edits a list of tab stops. Each combo item pairs a tab position string, normalised
 * by FormatTabPos to two fixed decimals, with a TTabType stored in the item's object slot. That
 * stored type equals the radio group index plus one. The action update handlers enable Add only
 * for a new, parseable position and enable the remove buttons only when there is something to
 * remove. Add keeps the list sorted by position.
 */
namespace NjXMLTabFormUnit
{
    #region Imports

    using System;
    using Borland.Vcl;

    #endregion Imports
    [Borland.Delphi.TUnitName("NjXMLTabFormUnit")]
    public partial class TNjXMLTabForm: TForm
    {
        public TLabel Tabblgen;
        public TComboBox TabComboBox;
        public TButton OKButton;
        public TButton CancelButton;
        public TButton AddButton;
        public TButton DeleteButton;
        public TButton DeleteAllButton;
        public TRadioGroup TabTypeRadioGroup;
        public TActionList ActionList1;
        public TAction AddButtonAction;
        public TAction RemoveButtonAction;
        public TAction RemoveAllbuttonAction;
        public TButton HelpButton;
        public void TabComboBoxChange (object Sender)
        {
            if (TabComboBox.ItemIndex != -1) {
                // Shows the selected item's stored tab type; subtracting one from the stored value
                // gives the radio index.
                TabTypeRadioGroup.ItemIndex = (int)TabComboBox.Items.get_Objects(TabComboBox.ItemIndex) - 1;
            }
        }

        public void TabTypeRadioGroupClick (object Sender)
        {
            if (TabComboBox.ItemIndex >= 0) {
                // Writes the chosen type back into the selected item, so the stored type follows
                // each radio click.
                TabComboBox.Items.set_Objects(TabComboBox.ItemIndex, (NjXMLStyleManagerUnit.TTabType)(TabTypeRadioGroup.ItemIndex + 1));
            }
        }

        /// <summary>
        /// Scans to the first item whose position is not less than the new one and inserts before
        /// it, which keeps the list in ascending order. For example, with 1.00 and 3.00 listed,
        /// adding 2 stops at j = 1 and lands between them.
        /// </summary>
        public void AddButtonActionExecute (object Sender)
        {
            global::System.Int32 j;
            double ATabPos = Borland.Vcl.Units.SysUtils.StrToFloat(FormatTabPos(TabComboBox.Text));
            j = 0;
            while (j < TabComboBox.Items.Count && ATabPos > Borland.Vcl.Units.SysUtils.StrToFloat(TabComboBox.Items.get_Strings(j))) {
                j = j + 1;
            }
            TabComboBox.Items.InsertObject(j, FormatTabPos(TabComboBox.Text), (NjXMLStyleManagerUnit.TTabType)(TabTypeRadioGroup.ItemIndex + 1));
        }

        public void AddButtonActionUpdate (object Sender)
        {
            string ATab = FormatTabPos(TabComboBox.Text);
            // An empty result from unparseable text and a position already in the list both
            // disable Add. As a result, Execute never parses an empty or repeated value.
            AddButtonAction.Enabled = (!string.IsNullOrEmpty(ATab)) && (!(TabComboBox.Items.IndexOf(ATab) != -1));
        }

        public void RemoveButtonActionExecute (object Sender)
        {
            TabComboBox.Items.Delete(TabComboBox.ItemIndex);
        }

        public void RemoveButtonActionUpdate (object Sender)
        {
            RemoveButtonAction.Enabled = !((TabComboBox.ItemIndex == -1));
        }

        public void RemoveAllbuttonActionExecute (object Sender)
        {
            TabComboBox.Items.Clear();
        }

        public void RemoveAllbuttonActionUpdate (object Sender)
        {
            RemoveAllbuttonAction.Enabled = (TabComboBox.Items.Count > 0);
        }

        public void HelpButtonClick (object Sender)
        {
            HelpSystemUnit.THelpSystem.ShowHelp("StyleTemplateTabSettings");
        }

        /// <summary>
        /// Strips all spaces, then reformats the number to two decimals. Text that fails to parse
        /// gives "", and empty input stays empty. For example, " 3 " becomes "3" and then 3 with
        /// two decimals, using the locale's decimal separator.
        /// </summary>
        internal string FormatTabPos (string aStr)
        {
            double curValue;
            string Result = Borland.Vcl.Units.StrUtils.ReplaceStr(aStr, " ", "");
            try {
                if (!string.IsNullOrEmpty(Result)) {
                    curValue = Borland.Vcl.Units.SysUtils.StrToFloat(Result);
                    Result = FormatTabPos((double)curValue);
                }
            } catch (global::System.Exception) {
                Result = "";
            }
            return Result;
        }

        internal string FormatTabPos (double aValue)
        {
            // Formats in fixed notation with 10 significant digits and 2 decimals, so every stored
            // position has the same text shape and IndexOf can detect duplicates.
            return Borland.Vcl.Units.SysUtils.FloatToStrF((double)aValue, Borland.Vcl.TFloatFormat.ffFixed, 10, 2);
        }

        static TNjXMLTabForm ()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLTabFormUnit.Units.NjXMLTabFormUnit).TypeHandle);
        }
        public TNjXMLTabForm(global::System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}
