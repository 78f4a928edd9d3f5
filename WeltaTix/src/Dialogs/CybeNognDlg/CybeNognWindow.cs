// The sign-several-forms dialog (SignMultipleCommand names CybeNognDlg; the repository has only its SignNode): the
// navigation tree's signable forms (their model is found by the item's address, as the tree's own IsSigned does);
// Sign/Clear set or clear the audit responsible's (Signed by), the client responsible's (Approved 1) or the
// approver's (Approved 2) signature on every ticked form, through TSignatureFrame, after the storage unit's user
// control allows the signature.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using AuditStorageUnit;
using MvNavigationTreeUnit;
using SignatureFrameUnit;
using R = WeltaTix.Properties.Resources;

namespace WeltaTix.Dialogs.CybeNognDlg
{
    public partial class CybeNognWindow : Window
    {
        readonly TAuditStorageUnit storageUnit;
        readonly SignNode root = new SignNode();

        public CybeNognWindow(TAuditStorageUnit storageUnit)
        {
            InitializeComponent();
            this.storageUnit = storageUnit;
            Fill(storageUnit.GetTreeModel(true), root);
            root.Initialize();
            tree.ItemsSource = root.Items;
            datePicker.SelectedDate = DateTime.Today;
        }

        /// <summary>Adds the item's children that are signable forms, or hold some, under node.</summary>
        void Fill(TItemMd item, SignNode node)
        {
            for (int i = 0; item != null && i < item.ModelCount(); i++)
            {
                var child = item.GetModel(i) as TItemMd;
                if (child == null) continue;
                string address = child.Signable ? child.GetMvAddress() : "";
                var sign = new SignNode { TreeMd = child, FormMd = address != "" ? storageUnit.ModelManager.GetModelWithAddress(address) : null };
                sign.Signable = sign.FormMd != null && TSignatureFrame.ExistAnySignModel(sign.FormMd);
                if (!sign.Signable) sign.FormMd = null;
                Fill(child, sign);
                if (sign.HasData()) node.Add(sign);
            }
        }

        IEnumerable<SignNode> Checked(SignNode node) =>
            node.Items.SelectMany(n => (n.IsChecked == true && n.FormMd != null ? new[] { n } : new SignNode[0]).Concat(Checked(n)));

        void SetSignature(int role, string sign, string date)
        {
            var nodes = Checked(root).ToList();
            if (sign != "" && (!storageUnit.UserControlHandler.ValidatePassword(sign) ||
                !storageUnit.UserControlHandler.UserIsAllowedToSetStatusOnNodes(sign, nodes.Select(n => n.TreeMd).ToList())))
            {
                storageUnit.UserControlHandler.ShowNotAllowedToSetStatusOnSharedFile();
                return;
            }
            foreach (var n in nodes)
            {
                if (role == 0) TSignatureFrame.UpdateAuditRespSignAndDate(n.FormMd, sign, "", date);
                else if (role == 1) TSignatureFrame.UpdateClientRespSignAndDate(n.FormMd, sign, "", date);
                else TSignatureFrame.UpdateApprovedBy(n.FormMd, sign, "", date);
                n.AuditRespSigned = n.GetAuditRespSigned(); n.ClientRespSigned = n.GetClientRespSigned(); n.ApprovedBySigned = n.GetApprovedBySigned();
            }
            storageUnit.AnythingChanged = true;
        }

        void Sign_Click(object sender, RoutedEventArgs e)
        {
            if (signTextBox.Text.Trim() == "") return;
            SetSignature(int.Parse((string)((FrameworkElement)sender).Tag), signTextBox.Text.Trim(), (datePicker.SelectedDate ?? DateTime.Today).ToShortDateString());
        }

        void Clear_Click(object sender, RoutedEventArgs e) => SetSignature(int.Parse((string)((FrameworkElement)sender).Tag), "", "");
        void SelectAll_Click(object sender, RoutedEventArgs e) => root.CheckAll();
        void UnselectAll_Click(object sender, RoutedEventArgs e) => root.UnCheckAll();
    }

    public static class CybeNognDlg
    {
        public static void Execute(TAuditStorageUnit storageUnit) =>
            new CybeNognWindow(storageUnit) { Owner = Application.Current?.MainWindow }.ShowDialog();
    }
}
