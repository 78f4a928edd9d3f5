/*
 * Models a named style that inherits from a base style named by a string, kept as a tree in which
 * each style holds its parent reference and a list of its child styles. SetBaseStyle resolves
 * names through the manager's FindStyle, rejects links that would form a loop, moves the style
 * between child lists and then calls the subclass's UpdateInheritance. Child lists are only
 * updated for styles whose manager field is set, so copies made by CreateCopy stay outside the
 * tree. Dispose detaches children and leaves the parent and the manager's list, unless the manager
 * is being destroyed.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace NjXMLStyleManagerUnit
{
    [Borland.Delphi.TUnitNameAttribute("NjXMLStyleManagerUnit")]
    public abstract partial class TXMLStyle : IDisposable
    {
        internal TNjXMLStyleManager FXMLStyleManager;
        internal string FBaseStyle;
        internal string FStyle;
        internal int FInheritLevel;
        /// <summary>
        /// Object found for FBaseStyle; stays null until SetBaseStyle finds a style by that name,
        /// and SetBaseStyle treats a named base with a null parent as not yet linked.
        /// </summary>
        internal TXMLStyle FParentStyle;
        internal string FMasterPageStyleName;

        /// <summary>
        /// Styles whose parent is this one; filled and emptied by SetBaseStyle and Dispose only for
        /// styles attached to a manager, and cleared by Assign.
        /// </summary>
        protected internal TList FChildStyles;
        protected internal bool Disposed_;

        protected internal abstract void UpdateInheritance(TXMLStyle OldParentStyle, bool InheritAllFromBaseStyle);

        public abstract void ReadXML([In] IXMLNode StylePropertiesElement, [In] string TagName);
        public abstract void WriteXML([In] IXMLNode StylesNode, bool UseDefaults);

        public TXMLStyle([In] string aStyle, [In] string aBaseStyle)
        {
            this.FStyle = aStyle;
            this.FBaseStyle = aBaseStyle;
            this.FChildStyles = new TList();
        }

        /// <summary>
        /// Walks up the parent chain looking for aStyle; true means linking to this style would
        /// close a loop. The style at the top of the chain is compared too.
        /// </summary>
        internal bool RecursiveBaseStyle([In] string aStyle)
        {
            bool result;
            if (this.FParentStyle != null)
            {
                if (string.CompareOrdinal(aStyle, this.FStyle) != 0)
                {
                    result = this.FParentStyle.RecursiveBaseStyle(aStyle);
                }
                else
                {
                    result = true;
                }
            }
            else
            {
                result = string.CompareOrdinal(aStyle, this.FStyle) == 0;
            }
            return result;
        }

        public virtual void Dispose()
        {
            TXMLStyle lStyle;
            if (!this.Disposed_)
            {
                if (this.FXMLStyleManager != null)
                {
                    // While the manager is being destroyed, no unlinking is done and only this
                    // style's child list is freed below.
                    if (!this.FXMLStyleManager.FDestroying)
                    {
                        for (int I = this.FChildStyles.Count - 1; I >= 0; I--)
                        {
                            lStyle = this.FChildStyles[I] as TXMLStyle;
                            // Children are detached by resetting their base to an empty name, so
                            // none keep pointing at this disposed style; each leaves this list, so
                            // the list is walked from its end.
                            lStyle.SetBaseStyle("", this.FXMLStyleManager);
                        }
                        if (this.FParentStyle != null)
                        {
                            this.FParentStyle.FChildStyles.Remove(this);
                        }
                        // Removes this style from the manager's FList.
                        this.FXMLStyleManager.FList.Extract(this);
                    }
                }
                this.FChildStyles.Free();
                this.Disposed_ = true;
            }
        }

        public virtual TXMLStyle CreateCopy(TXMLStyle NewCopy = null)
        {
            TXMLStyle result;
            if (NewCopy != null)
            {
                result = NewCopy;
            }
            else
            {
                // The base class cannot build a concrete instance, so an override must supply
                // NewCopy.
                throw new Exception("TXMLStyle.CreateCopy must be overridden");
            }
            result.Assign(this);
            // With no manager set, SetBaseStyle on the copy skips every child-list update, so the
            // copy never joins the style tree.
            result.FXMLStyleManager = null;
            return result;
        }

        public virtual void Assign([In] TXMLStyle Source)
        {
            this.FBaseStyle = Source.FBaseStyle;
            // The copy shares the source's parent reference but is not added to that parent's
            // children, and its own child list starts empty.
            this.FParentStyle = Source.FParentStyle;
            this.FStyle = Source.FStyle;
            this.FChildStyles.Clear();
        }

        public virtual bool Equal(TXMLStyle aXMLStyle)
        {
            // Only the base style names are compared at this level.
            return string.CompareOrdinal(this.FBaseStyle, aXMLStyle.FBaseStyle) == 0;
        }

        public virtual string GetDescription()
        {
            return this.FBaseStyle;
        }

        public bool SetBaseStyle(string aBaseStyle, TNjXMLStyleManager aXMLStyleManager, bool InheritAllFromBaseStyle = false)
        {
            TXMLStyle lBaseStyle;
            TXMLStyle lOldBaseStyle;
            bool result;
            lBaseStyle = aXMLStyleManager.FindStyle(aBaseStyle);
            // A base that names its own base but is still unlinked is linked first, so the loop
            // check below can walk its whole chain.
            if (lBaseStyle != null && string.CompareOrdinal(lBaseStyle.FBaseStyle, "") != 0 && lBaseStyle.FParentStyle == null)
            {
                lBaseStyle.SetBaseStyle(lBaseStyle.FBaseStyle, aXMLStyleManager);
            }
            // Rejects a link to itself or one that closes a loop: if A is based on B, setting B's
            // base to A makes A.RecursiveBaseStyle("B") reach B and return true, so the result is
            // false and nothing changes.
            if (lBaseStyle != null && (string.CompareOrdinal(aBaseStyle, this.FStyle) == 0 || lBaseStyle.RecursiveBaseStyle(this.FStyle)))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            if (result)
            {
                // The old parent is looked up again by its name rather than taken from
                // FParentStyle.
                lOldBaseStyle = aXMLStyleManager.FindStyle(this.FBaseStyle);
                if (this.FXMLStyleManager != null && lOldBaseStyle != null)
                {
                    lOldBaseStyle.FChildStyles.Remove(this);
                }
                this.FBaseStyle = aBaseStyle;
                this.FParentStyle = lBaseStyle;
                // Only a style attached to a manager is added to its new parent's child list.
                if (this.FXMLStyleManager != null && this.FParentStyle != null)
                {
                    this.FParentStyle.FChildStyles.Add(this);
                }
                // Runs even when the new base name was not found; the old parent is passed along
                // with the flag.
                UpdateInheritance(lOldBaseStyle, InheritAllFromBaseStyle);
            }
            return result;
        }

        [Browsable(false)]
        public string Style
        {
            get { return this.FStyle; }
            set { this.FStyle = value; }
        }

        [Browsable(false)]
        public string BaseStyle
        {
            get { return this.FBaseStyle; }
        }

        [Browsable(false)]
        public TNjXMLStyleManager StyleManager
        {
            get { return this.FXMLStyleManager; }
        }

        [Browsable(false)]
        public string MasterPageStyleName
        {
            get { return this.FMasterPageStyleName; }
            set { this.FMasterPageStyleName = value; }
        }
    }
}
