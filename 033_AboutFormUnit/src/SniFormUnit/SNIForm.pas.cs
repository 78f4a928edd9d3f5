/*
 * Shows a modal tree dialog for picking a code row. The tree comes from its current contents, from
 * a saved tree file, or from two structured-info tables merged into group and item nodes. Only
 * leaf nodes count as picks: FormCloseQuery refuses an OK close without one, and a double click on
 * a leaf closes with OK. Init attaches each item's data row index as a TIntegerObject.
 * TreeViewDeletion frees these objects when nodes go away, and the table overload of ShowDlg reads
 * them back after OK.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using StructuredInfoUnit;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SimpleObjects;
using HelpSystemUnit;

namespace SniFormUnit
{
    [TUnitNameAttribute("SniFormUnit")]
    public class TSniForm : TForm
    {
        private const ushort VK_F1 = 112;

        public TTreeView TreeView;
        public TButton OkButton;
        public TButton CancelButton;
        public TButton HelpButton;
        public TBevel Bevel1;

        public void FormKeyDown(Object Sender, ref ushort Key, TShiftState Shift)
        {
            if (((Key == VK_F1) && (Shift == new TShiftState())))
            {
                HelpButtonClick(Sender);
            }
        }

        public void FormCloseQuery(Object Sender, ref bool CanClose)
        {
            // Cancel always lets the dialog close. Any other result needs a selected node without
            // children, so OK on a group heading, or with nothing selected, keeps the dialog open.
            CanClose = ((ModalResult == TModalResult.mrCancel) || ((TreeView.Selected != null) && (!TreeView.Selected.HasChildren)));
        }

        public void TreeViewDblClick(Object Sender)
        {
            if (((TreeView.Selected != null) && (!TreeView.Selected.HasChildren)))
            {
                ModalResult = TModalResult.mrOk;
            }
        }

        public void HelpButtonClick(Object Sender)
        {
            THelpSystem.ShowHelp("DLG_SNICode");
        }

        public void TreeViewDeletion(Object Sender, TTreeNode Node)
        {
            // Init attaches a TIntegerObject to each item node. Freeing it here covers the Clear
            // call in Init and the destruction of the tree along with the form.
            if ((Node.Data != null))
            {
                TObjectHelper.Free(Node.Data);
            }
        }

        internal void Init(TStructuredInfo Index, TStructuredInfo Data)
        {
            {
                // var
                int IndexLen;
                int I;
                int IDataIndex;
                string IndexColCode;
                TTreeNode Node = default(TTreeNode);
                TStructuredInfoRow IndexRow;
                TStructuredInfoRow DataRow;
                string s;

                // IDataIndex is shared across all index rows. Both tables must therefore be sorted
                // by code, so that each data row is attached once, under the group it matches or
                // precedes.
                IDataIndex = 0;
                // BeginUpdate suspends repainting while nodes are added, and EndUpdate in the
                // finally block restores it even if reading a row throws.
                TreeView.Items.BeginUpdate();
                try
                {
                    TreeView.Items.Clear();

                    for (I = 0; I <= (Index.RowCount - 1); ++I)
                    {
                        IndexRow = Index[I];

                        IndexColCode = IndexRow[0].ToString();

                        Node = TreeView.Items.Add(null, IndexColCode + "  " + IndexRow[1].ToString());
                        Node.Expanded = false;

                        IndexLen = IndexColCode.Length;

                        for (; IDataIndex < Data.RowCount; IDataIndex++)
                        {
                            DataRow = Data[IDataIndex];

                            s = DataRow[0].ToString();

                            // Compares the first IndexLen characters of the data code, or all of
                            // it when shorter, against the group code. For group A1, the rows A101
                            // and A102 become children, while B201 stops the loop and waits for
                            // group B2. A data row whose prefix sorts after the last group code is
                            // never added.
                            if ((System.String.CompareOrdinal(s.Substring(0, System.Math.Min(IndexLen, s.Length)), IndexColCode) > 0))
                            {
                                break;
                            }
                            else
                            {
                                // The stored number is the row's position in Data, which the table
                                // overload of ShowDlg returns as SniRowIndex.
                                TreeView.Items.AddChildObject(Node, s + "  " + DataRow[1].ToString(), new TIntegerObject(IDataIndex));
                            }
                        }
                    }
                }
                finally
                {
                    TreeView.Items.EndUpdate();
                }
            }
        }

        public static bool ShowDlg(out string SniRow)
        {
            {
                TSniForm SNIForm;

                SNIForm = new TSniForm(null);
                try
                {
                    // SniRow starts empty, so a cancelled dialog returns an empty string. On OK,
                    // FormCloseQuery has required a selected leaf, so Selected is non-null when
                    // its text is read.
                    SniRow = "";
                    bool result = (SNIForm.ShowModal() == (int)TModalResult.mrOk);
                    if (result)
                    {
                        SniRow = SNIForm.TreeView.Selected.Text;
                    }
                    return result;
                }
                finally
                {
                    SNIForm.Free();
                }
            }
        }

        public static bool ShowDlg(string FilePath, out string SniRow)
        {
            {
                TSniForm SNIForm;

                SNIForm = new TSniForm(null);
                try
                {
                    SniRow = "";
                    // The file's contents replace the tree before it is shown; the return value
                    // and SniRow then follow the first overload.
                    SNIForm.TreeView.LoadFromFile(FilePath);
                    bool result = (SNIForm.ShowModal() == (int)TModalResult.mrOk);
                    if (result)
                    {
                        SniRow = SNIForm.TreeView.Selected.Text;
                    }
                    return result;
                }
                finally
                {
                    SNIForm.Free();
                }
            }
        }

        public static bool ShowDlg(TStructuredInfo Index, TStructuredInfo Data, out int SniRowIndex)
        {
            {
                TSniForm SNIForm;

                SNIForm = new TSniForm(null);
                try
                {
                    // An index row with no matching data rows becomes a leaf without Data. OK on
                    // such a leaf returns true with SniRowIndex -1, the same index a cancelled
                    // dialog gives.
                    SNIForm.TreeView.ShowLines = false;
                    SNIForm.Init(Index, Data);
                    bool result = (SNIForm.ShowModal() == (int)TModalResult.mrOk);
                    if (((result && (SNIForm.TreeView.Selected != null)) && (SNIForm.TreeView.Selected.Data != null)))
                    {
                        SniRowIndex = ((TIntegerObject)(SNIForm.TreeView.Selected.Data)).Value;
                    }
                    else
                    {
                        SniRowIndex = -1;
                    }
                    return result;
                }
                finally
                {
                    SNIForm.Free();
                }
            }
        }

        /// <summary>
        /// Forces the SniFormUnit class constructor to run before the form type is first used.
        /// </summary>
        static TSniForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.SniFormUnit).TypeHandle);
        }

        public TSniForm(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        [TIdentifierAttribute("CreateNew")]
        public TSniForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] [In] TCustomForm.__n0be0df517a220723ab663310 Reserved)
            : base(AOwner, Dummy, Reserved)
        {
        }
    }
}
