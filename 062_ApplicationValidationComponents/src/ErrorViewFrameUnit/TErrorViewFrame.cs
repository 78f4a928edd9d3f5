/*
 * Shows the application's current errors as rows of a list box, filtered by group. The frame
 * registers itself with the shared TApplicationErrors instance when constructed, and is called
 * through IErrorView.ErrorsUpdated whenever the error set changes. Resizing, editing the filter
 * strings or changing the filter mode trigger the same rebuild. ErrorsUpdated copies the matching
 * errors into FErrorList and keeps the list box's row count equal to it, so list box row N is
 * FErrorList[N]. Destroy unregisters from the registry before freeing the frame's lists.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using RegisterApplicationErrorUnit;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;

namespace ErrorViewFrameUnit
{
    [TUnitName("ErrorViewFrameUnit")]
    public partial class TErrorViewFrame : TFrame, IErrorView
    {
        /// <summary>
        /// Disposed_ lets Destroy run its teardown only once.
        /// </summary>
        public TListBox ListBox; private bool Disposed_;
        public TImage WarningBitmap;
        public TImage MoreTextImage;
        public TImage ErrorBitmap;
        public TImage HintBitmap;

        /// <summary>
        /// Holds the errors currently shown, in registry order. It does not own them, since the
        /// entries belong to the registry's list.
        /// </summary>
        internal TObjectList FErrorList;
        internal TStringList FGroupFilter;
        internal TGroupFilterUse FGroupFilterUse;
        /// <summary>
        /// Set only during the one nested rebuild that follows a client width change. It forces the
        /// list box to be reset even when the error list is unchanged, and it stops further
        /// nesting.
        /// </summary>
        internal bool fForceExtraRepaint;

        public void FrameResize(object Sender)
        {
            ErrorsUpdated();
        }

        /// <summary>
        /// The clicked row index is used against the shown (filtered) list, whose rows are the list
        /// box's rows.
        /// </summary>
        public void ListBoxDblClick(object Sender)
        {
            Int32 I;

            I = ListBox.ItemIndex;
            // ItemIndex is -1 when no row is selected, and the check skips that case. A row
            // without a command does nothing.
            if ((I >= 0) && (((TErrorInfo)FErrorList[I]).ExecuteCommand != null))
                ((TErrorInfo)FErrorList[I]).ExecuteCommand.Execute();
        }

        /// <summary>
        /// Rebuilds the filtered list from the registry. It touches the list box only when the
        /// result differs from the shown list or a repaint is forced.
        /// </summary>
        internal void ErrorsUpdated()
        {
            Int32 I;
            TObjectList NewErrorList;
            TApplicationErrors Errors;
            Int32 OldClientWidth;

            // The width is sampled before any rows change, so a scroll bar appearing or
            // disappearing afterwards can be detected below.
            OldClientWidth = ListBox.ClientWidth;
            NewErrorList = new TObjectList();
            // The new list does not own its items, so freeing it in either branch below leaves the
            // error objects alive.
            NewErrorList.OwnsObjects = false;
            Errors = TApplicationErrors.GetInstance(TApplicationErrors.TApplicationErrorsMetaClass.Instance);
            for (I = 0; I <= Errors.ErrorCount - 1; I++)
            {
                // Example: with filter strings "A" and errors in groups A, B and A, gfuInclude
                // shows two rows, gfuExclude shows one and gfuNotUsed shows all three.
                switch (FGroupFilterUse)
                {
                    case TGroupFilterUse.gfuNotUsed:
                        NewErrorList.Add(Errors[I]);
                        break;
                    case TGroupFilterUse.gfuInclude:
                        if (FGroupFilter.IndexOf(Errors[I].GroupId) != -1)
                            NewErrorList.Add(Errors[I]);
                        break;
                    case TGroupFilterUse.gfuExclude:
                        if (FGroupFilter.IndexOf(Errors[I].GroupId) == -1)
                            NewErrorList.Add(Errors[I]);
                        break;
                }
            }
            if (fForceExtraRepaint || !IsErrorListEqual(NewErrorList))
            {
                ListBox.Items.BeginUpdate();
                try
                {
                    // Only the old list container is freed; its items stay with the registry.
                    FErrorList.Free();
                    FErrorList = NewErrorList;
                    // Rows are blank placeholders. The list box only needs one row per entry of
                    // FErrorList, and the row text is not stored in it.
                    ListBox.Items.Clear();
                    while (ListBox.Items.Count < FErrorList.Count)
                        ListBox.Items.Add("");
                    while (ListBox.Items.Count > FErrorList.Count)
                        ListBox.Items.Delete(ListBox.Items.Count - 1);
                }
                finally
                {
                    ListBox.Items.EndUpdate();
                }
                ListBox.Invalidate();
            }
            else
            {
                NewErrorList.Free();
            }
            // If the rebuild changed the client width, for example because a vertical scroll bar
            // appeared, the list is rebuilt once more with the flag set so every row is reset at
            // the new width. The flag check limits this to a single nested call.
            if (OldClientWidth != ListBox.ClientWidth && !fForceExtraRepaint)
            {
                fForceExtraRepaint = true;
                ErrorsUpdated();
                fForceExtraRepaint = false;
            }
        }

        void IErrorView.ErrorsUpdated()
        {
            ErrorsUpdated();
        }

        internal void SetGroupFilterUse([In]TGroupFilterUse Value)
        {
            // Assigning the mode that is already set does nothing and causes no rebuild.
            if (FGroupFilterUse != Value)
            {
                FGroupFilterUse = Value;
                ErrorsUpdated();
            }
        }

        /// <summary>
        /// The constructor wires this to FGroupFilter.OnChange, so any edit of the filter strings
        /// rebuilds the list.
        /// </summary>
        internal void GroupFilterOnChange(object Sender)
        {
            ErrorsUpdated();
        }

        /// <summary>
        /// Compares the lists element by element with Object.Equals. Lists of different length are
        /// unequal without any item being checked, and two empty lists are equal.
        /// </summary>
        internal bool IsErrorListEqual(TObjectList NewErrorList)
        {
            int I;

            bool Result = FErrorList.Count == NewErrorList.Count;
            if (Result)
            {
                for (I = 0; I <= FErrorList.Count - 1; I++)
                {
                    if (!Object.Equals(FErrorList[I], NewErrorList[I]))
                    {
                        Result = false;
                        break;
                    }
                }
            }
            return Result;
        }

        internal void SetGroupFilter([In]TStringList Value)
        {
            // Assign copies the strings into the existing list, so the OnChange handler attached
            // in the constructor stays on the list that is filtered.
            FGroupFilter.Assign(Value);
        }

        public TErrorViewFrame(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            // FErrorList and FGroupFilter must exist before the first ErrorsUpdated call below,
            // which can read both.
            FErrorList = new TObjectList();
            FErrorList.OwnsObjects = false;
            fForceExtraRepaint = false;

            FGroupFilter = new TStringList();
            FGroupFilter.OnChange = this.GroupFilterOnChange;

            // After registration, later changes in the registry call back into ErrorsUpdated. The
            // direct call that follows fills the list with errors that already exist.
            TApplicationErrors.GetInstance(TApplicationErrors.TApplicationErrorsMetaClass.Instance).RegisterView(this);
            ErrorsUpdated();
        }


        public override void Destroy()
        {
            if (!Disposed_)
            {
                // Unregistering first stops the registry from notifying a frame whose lists are
                // about to be freed.
                TApplicationErrors.GetInstance(TApplicationErrors.TApplicationErrorsMetaClass.Instance).UnregisterView(this);
                object __OverloadTemp1 = FGroupFilter; Borland.Vcl.Units.SysUtils.FreeAndNil(ref __OverloadTemp1); FGroupFilter = __OverloadTemp1 as TStringList;
                object __OverloadTemp2 = FErrorList; Borland.Vcl.Units.SysUtils.FreeAndNil(ref __OverloadTemp2); FErrorList = __OverloadTemp2 as TObjectList;
                base.Destroy();
                Disposed_ = true;
            }
        }

        [Browsable(false)]
        public TStringList GroupFilter
        {
            get { return FGroupFilter; }
            [param: In]set
            {
                SetGroupFilter(value);
            }
        }

        [Browsable(false)]
        public TGroupFilterUse GroupFilterUse
        {
            get { return FGroupFilterUse; }
            [param: In]set
            {
                SetGroupFilterUse(value);
            }
        }

    }
}
