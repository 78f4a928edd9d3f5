/*
 * A modal debug window for a TExternalDocumentManager: it lists the manager's documents and lets
 * the user add, delete, open, print and inspect their metadata. The list box stores each document
 * object with its caption, and the selection handlers read the object back by index, doing nothing
 * while ItemIndex is -1. UpdateList rebuilds the list from the manager after an add or a delete.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using ExternalDocumentUnit;
using Borland.Vcl.Units;

namespace ExternalDocumentDebugUnit
{
    public partial class TExternalDocumentForm : TForm
    {

        /// <summary>
        /// Lets the user pick a file and builds a small metadata XML for it. The root is
        /// "externaldocumentdebug" with two fixed attributes, and its "info" child holds
        /// MetaDataEdit's text. The file is then embedded through the manager, the list is
        /// refreshed and the new document's temp file path is written to the debugger output.
        /// </summary>
        public void AddButtonClick(object Sender)
        {
            using (TOpenDialog OpenDialog = new TOpenDialog(null))
            {
                OpenDialog.Filter = "*.*";
                OpenDialog.DefaultExt = "*.*";
                if (OpenDialog.Execute())
                {
                    TExternalDocument ExternalDocument;

                    // Create some metadata
                    IXMLDocument MetaDataXML = new TXMLDocument(null);
                    // The XML document is made active before any node is added to it.
                    MetaDataXML.SetActive(true);

                    MetaDataXML.AddChild("externaldocumentdebug");
                    MetaDataXML.GetDocumentElement().SetAttribute("sune", OleVariantHelper.op_Implicit("apa"));
                    MetaDataXML.GetDocumentElement().SetAttribute("ronny", OleVariantHelper.op_Implicit("ponny"));

                    IXMLNode Info = MetaDataXML.GetDocumentElement().AddChild("info", -1);
                    Info.SetNodeValue(OleVariantHelper.op_Implicit(MetaDataEdit.Text));
                    Info.SetAttribute("conny", OleVariantHelper.op_Implicit("drutten"));

                    // The metadata is attached only when the edit box has text. For example, with
                    // an empty box the overload without metadata is called, and the XML built
                    // above is not passed on.
                    if (MetaDataEdit.Text != null && MetaDataEdit.Text.Length > 0)
                        ExternalDocument = ExternalDocumentManager.AddEmbedded(OpenDialog.FileName, "", MetaDataXML, false, "");

                    else
                        ExternalDocument = ExternalDocumentManager.AddEmbedded(OpenDialog.FileName, "", false, "");

                    MetaDataXML = null;

                    UpdateList();
                    Windows.OutputDebugString("Added document, tempfile is: " + ExternalDocument.TempFile);
                }
            }
        }

        public void UpdateButtonClick(object Sender)
        {
            UpdateList();
        }

        public void DeleteButtonClick(object Sender)
        {
            // An ItemIndex of -1 means nothing is selected, so nothing is deleted.
            if (ListBox.ItemIndex != -1)
            {
                TExternalDocument ExternalDocument = ListBox.Items.get_Objects(ListBox.ItemIndex) as TExternalDocument;
                ExternalDocumentManager.Delete(ExternalDocument, true);
                UpdateList();
            }
        }

        public void OpenButtonClick(object Sender)
        {
            if (ListBox.ItemIndex != -1)
            {
                TExternalDocument ExternalDocument = ListBox.Items.get_Objects(ListBox.ItemIndex) as TExternalDocument;
                ExternalDocument.Open(false);
            }
        }

        /// <summary>
        /// Shows the selected document's large and small icons. It enables Open and Print only when
        /// CanOpen is true, and it loads the root element's text into MetaDataEdit or clears the
        /// box when there is no metadata.
        /// </summary>
        public void ListBoxClick(object Sender)
        {
            if (ListBox.ItemIndex == -1)
                return;

            TExternalDocument ExternalDocument = ListBox.Items.get_Objects(ListBox.ItemIndex) as TExternalDocument;
            Image.Picture.Assign(ExternalDocument.Icon);
            SmallImage.Picture.Assign(ExternalDocument.SmallIcon);

            OpenButton.Enabled = ExternalDocument.CanOpen();
            PrintButton.Enabled = ExternalDocument.CanOpen();

            if (ExternalDocument.MetaData != null)
                MetaDataEdit.Text = ExternalDocument.MetaData.GetDocumentElement().GetText();

            else
                MetaDataEdit.Clear();
        }

        
        public void PrintButtonClick(object Sender)
        {
            if (ListBox.ItemIndex != -1)
            {
                TExternalDocument ExternalDocument = ListBox.Items.get_Objects(ListBox.ItemIndex) as TExternalDocument;
                ExternalDocumentManager.Print(ExternalDocument);
            }
        }

        public void MetaDataButtonClick(object Sender)
        {
            if (ListBox.ItemIndex != -1)
            {
                TExternalDocument ExternalDocument = ListBox.Items.get_Objects(ListBox.ItemIndex) as TExternalDocument;

                string Filename = "C:\\metadata.xml";
                // InputQuery starts with the default path filled in and returns false on Cancel.
                // The file is written only when the user confirms and the document has metadata.
                if (Dialogs.InputQuery("Write metadata to XML", "Type the filename to store data in", ref Filename) && ExternalDocument.MetaData != null)
                    ExternalDocument.MetaData.SaveToFile(Filename);
            }
        }

        /// <summary>
        /// Clears the list box and re-adds every document, using its ToString as the caption and
        /// the document itself as the item object. The click handlers read that object back with
        /// get_Objects.
        /// </summary>
        internal void UpdateList()
        {
            ListBox.Clear();

            int count = ExternalDocumentManager.Count;
            for (int i = 0; i < count; i++)
                ListBox.AddItem(ExternalDocumentManager[i].ToString(), ExternalDocumentManager[i]);
        }

        /// <summary>
        /// Creates the form for the given manager and shows it modally. The using block disposes of
        /// the form once it closes.
        /// </summary>
        public static void Show(TExternalDocumentManager ExternalDocumentManager)
        {
            using (TExternalDocumentForm ExternalDocumentForm = new TExternalDocumentForm(ExternalDocumentManager))
            {
                ExternalDocumentForm.ShowModal();
            }
        }

        public TExternalDocumentForm(TExternalDocumentManager ExternalDocumentManager) :
            base(null)
        {
            // The manager is stored before UpdateList runs, because UpdateList reads from it.
            this.ExternalDocumentManager = ExternalDocumentManager;
            UpdateList();
        }
    }
}
