/*
 * Models one node in a tree of signable items that has a three-state check box. Checking a node
 * pushes the value down to all of its children and then asks the parent to recompute its state
 * from its children, giving null when they disagree. Initialize must be run on the root once the
 * tree is built, because it sets every child's parent link, which Level and the upward check
 * propagation both rely on. The three signed properties are worked out from FormMd through
 * TSignatureFrame each time they are read.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;

using MvModelUnit;
using MvNavigationTreeUnit;
using BaseAppStorageUnit;
using SignatureFrameUnit;

namespace WeltaTix.Dialogs.CybeNognDlg
{
    class SignNode: INotifyPropertyChanged
    {
        /// <summary>
        /// Nodes start unchecked; null is the mixed state that VerifyCheckState sets when children
        /// differ.
        /// </summary>
        private bool? _ischecked = false;
        private readonly ObservableCollection<SignNode> _items;
        private bool _signable;
        private TMd _formMd;
        private TItemMd _treeMd;
        private SignNode _parent;
        private String _approvedBySigned;
        private String _auditRespSigned;
        private String _clientRespSigned;
        
        public SignNode()
        {
            _items = new ObservableCollection<SignNode>();
        }

        public bool? IsChecked
        {
            get { return _ischecked; }
            // Goes through SetIsChecked with both directions enabled, so a click updates the
            // children and then the ancestors.
            set { if (_ischecked != value)
                  {
                    SetIsChecked(value, true, true);
                  }
                }
        }

        public bool Signable
        {
            get { return _signable; }
            set { if (_signable != value)
                  {
                    _signable = value;
                    NotifyChanged("Signable");
                  }
                }
        }

        public TMd FormMd
        {
            get { return _formMd; }
            set { if(_formMd != value)
                  {
                    _formMd = value;
                  }
                }
        }

        public TItemMd TreeMd
        {
            get {  return _treeMd; }
            set { if(_treeMd != value)
                  {
                    _treeMd = value;
                  }
                }
        }

        public String Caption
        {
            get 
            {
                // Without a tree item the caption is an empty string.
                if (_treeMd != null)
                    return _treeMd.Caption;
                return "";
            }
        }

        public String ApprovedBySigned
        {
            get
            {
                return this.GetApprovedBySigned();
            }
            // The getter always recomputes from _formMd, so a set only raises a change that makes
            // bindings read it again.
            set
            {
                _approvedBySigned = value;
                NotifyChanged("ApprovedBySigned");
            }
        }

        public String AuditRespSigned
        {
            get
            {
                return this.GetAuditRespSigned();
            }
            set
            {
                _auditRespSigned = value;
                NotifyChanged("AuditRespSigned");
            }
        }

        public String ClientRespSigned
        {
            get
            {
                return this.GetClientRespSigned();
            }
            set
            {
                _clientRespSigned = value;
                NotifyChanged("ClientRespSigned");
            }
        }

        public ObservableCollection<SignNode> Items
        {
            get { return _items; }
        }

        public int Count
        {
            get { return _items.Count;  }
        }

        /// <summary>
        /// Walks the whole subtree and sets each child's parent. Until this runs, no node has a
        /// parent, so checks do not propagate upward.
        /// </summary>
        public void Initialize()
        {
            foreach(SignNode l_item in Items)
            {
                l_item._parent = this;
                l_item.Initialize();
            }
        }

        public int Depth
        {
            get
            {
                // For each child, compute depth and then return max value.
                int l_max;
                // A leaf has depth 1. A root with one child that has one child of its own has
                // depth 3.
                if (Items == null || Items.Count == 0)
                    l_max = 0;
                else
                    l_max = Items.Max(r => r.Depth);
                return l_max + 1; 
            }
        }

        /// <summary>
        /// The root's level equals its depth and each level below is one less. In the three-node
        /// chain, the levels are 3, 2 and 1, so leaves in the deepest branch have level 1.
        /// </summary>
        public int Level
        {
            get
            {
                // if _parent == null then the current node is the root node.
                if (_parent == null)
                    return Depth;
                return _parent.Level - 1;
            }
        }

        public bool HasData()
        {
            // A node counts as having data when it has a form or at least one child.
            return _formMd != null || _items.Count > 0;
        }

        public SignNode Add(SignNode signNode)
        {
            // Returning the child lets population chain calls, so root.Add(a).Add(b) puts b under
            // a.
            _items.Add(signNode);
            // Return signNode (instead of self). The intent is to make the code that populates the SignNodes folder tree easier to write.
            return signNode;
        }

        public void CheckAll()
        {
            // The setter returns early when the node is already true, yet the loop below still
            // visits every child, so the whole subtree ends up true.
            IsChecked = true;
            foreach (SignNode l_signNode in _items)
                l_signNode.CheckAll();
        }

        public void UnCheckAll()
        {
            IsChecked = false;
            foreach (SignNode l_signNode in _items)
                l_signNode.UnCheckAll();
        }

        private void SetIsChecked(bool? value, bool updateChildren, bool updateParent)
        {
            // Stops repeated propagation and notifications when the value is unchanged.
            if (value == _ischecked)
                return;

            _ischecked = value;

            // Children get updateParent false so that none of them makes this node recompute
            // partway through the loop. Null is never pushed down.
            if (updateChildren && _ischecked.HasValue)
            {
                foreach (SignNode l_signNode in _items)
                    l_signNode.SetIsChecked(_ischecked, true, false);
            }

            // The parent rebuilds its own state from all of its children after this one changes.
            if (updateParent && _items != null && _parent != null)
                 _parent.VerifyCheckState();

            NotifyChanged("IsChecked");
        }

        /// <summary>
        /// States true, true and false among the children give null, and all true gives true. A
        /// node with no children gets false.
        /// </summary>
        private void VerifyCheckState()
        {
            bool? l_state = false;

            for (int i = 0; i < Items.Count; ++i)
            {
                bool? l_current = Items[i].IsChecked;
                if (i == 0)
                {
                    l_state = l_current;
                }
                else if (l_state != l_current)
                {
                    l_state = null;
                    break;
                }
            }

            // updateChildren is false, so the mixed state is not pushed back down, while
            // updateParent continues the climb to the root.
            SetIsChecked(l_state, false, true);
        }

        public String GetApprovedBySigned()
        {
            // Gives the signer and the date joined by a space, or an empty string when there is no
            // form or it is not signed.
            if ((_formMd != null) && (TSignatureFrame.ApprovedBySigned(_formMd)))
                return TSignatureFrame.GetApprovedBySigned(_formMd) + " " + TSignatureFrame.GetApprovedByDate(_formMd);
            else
                return "";
        }

        public String GetAuditRespSigned()
        {
            if ((_formMd != null) && (TSignatureFrame.AuditRespSigned(_formMd)))
                return TSignatureFrame.GetAuditRespSigned(_formMd) + ' ' + TSignatureFrame.GetAuditRespDate(_formMd);
            else
                return "";
        }

        public String GetClientRespSigned()
        {
            if ((_formMd != null) && (TSignatureFrame.ClientRespSigned(_formMd)))
                return TSignatureFrame.GetClientRespSigned(_formMd) + ' ' + TSignatureFrame.GetClientRespDate(_formMd);
            else
                return "";
        }

        #region INotifyPropertyChanged implementation
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyChanged(string propertyName)
        {
            // An empty name is rejected as well as null.
            if (String.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("propertyName");

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

    }
}
