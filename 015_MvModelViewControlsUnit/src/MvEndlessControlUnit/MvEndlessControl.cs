/*
 * Holds the ordered columns of a TMvEndless control and each column's display settings, and keeps
 * the control in step with them. TMvEndlessColumns owns a TObjectList of TMvEndlessColumn entries.
 * Insert, Add and Delete set or clear each column's Endless back-reference, write the new list
 * count into Endless.ColCount and call UpdateUiColumnWidth, while Clear resets the count to zero.
 * Once attached, a column calls Endless.Change from its caption, alignment, control, width and
 * line-splitting setters, but only when the value actually changes. Persistence and
 * class-information calls forward to TPersistentHelper and TObjectHelper, and each nested
 * metaclass builds instances from a class reference.
 */
namespace MvEndlessControlUnit
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Interfaces;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;

    [TUnitName("MvEndlessControlUnit")]
    public partial class TMvEndlessColumns : MarshalByRefObject, IDisposable, IPersistentHelper
    {

        /// <summary>
        /// Returns the entry at Index through an as cast, so an entry that is not a
        /// TMvEndlessColumn comes back as null rather than throwing.
        /// </summary>
        internal TMvEndlessColumn GetCol(int Index)
        {
            return FList[Index] as TMvEndlessColumn;
        }

        /// <summary>
        /// Replaces a column by deleting it and re-inserting at the same Index, so Count and the
        /// order of the other columns stay the same. Unlike Insert and Delete, it neither sets nor
        /// clears Endless on either column, and it does not touch ColCount or the column widths.
        /// </summary>
        internal void SetCol(int Index, TMvEndlessColumn C)
        {
            FList.Delete(Index);
            FList.Insert(Index, C);
        }

        internal int GetCount()
        {
            return FList.Count;
        }

        /// <summary>
        /// Endless is stored without a check. Clear, Delete and Insert all dereference it, so it
        /// must be non-null before any of them is called.
        /// </summary>
        public TMvEndlessColumns(TMvEndless Endless)
            : base()
        {
            TPersistentHelper.Create(this);
            FEndless = Endless;
            FList = new TObjectList();
        }

        public virtual void Dispose()
        {
            // Disposed_ turns a second Dispose call into a no-op, so the list is freed only once.
            if (!Disposed_)
            {

                FList.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Empties the collection and sets ColCount to zero; unlike Delete and Insert, it does not
        /// call UpdateUiColumnWidth.
        /// </summary>
        public void Clear()
        {
            int i;
            // Each column's Endless is cleared before the list is emptied, so later changes to a
            // column still referenced elsewhere no longer call Change on this control.
            for (i = 0; i <= FList.Count - 1; i++)
            {
                (FList[i] as TMvEndlessColumn).Endless = null;
            }
            FList.Clear();

            FEndless.ColCount = 0;
        }

        /// <summary>
        /// Detaches the column before removing it, then copies the new list count into ColCount and
        /// recomputes the widths. Example: with three columns, Delete(1) leaves two and sets
        /// ColCount to 2.
        /// </summary>
        public void Delete(int Index)
        {
            (FList[Index] as TMvEndlessColumn).Endless = null;
            FList.Delete(Index);
            FEndless.ColCount = FList.Count;
            FEndless.UpdateUiColumnWidth();
        }

        public void Insert(int Index, TMvEndlessColumn C)
        {
            // A null column is ignored: nothing is inserted and ColCount keeps its value.
            if (C != null)
            {

                // Endless is set before insertion, so the column is already attached when ColCount
                // and the widths are refreshed, and its setters notify this control from then on.
                C.Endless = FEndless;
                FList.Insert(Index, C);
                FEndless.ColCount = FList.Count;
                FEndless.UpdateUiColumnWidth();
                if (C.Control != null)
                {
                    IEndlessColumnControl Handler;
                    Handler = TRegisteredEndlessColumnHandlers.GetInstance(TRegisteredEndlessColumnHandlers.TRegisteredEndlessColumnHandlersClass.Instance).GetHandler(C.Control);
                    // Outside design mode the column's control starts hidden; in the designer its
                    // Visible value is left alone. The csDesigning bit is tested by masking
                    // ComponentState.
                    if ((TComponentHelper.get_ComponentState(FEndless) & TComponentState.csDesigning) == 0)
                    {
                        C.Control.Visible = false;
                    }
                }
            }
        }

        public void Add(TMvEndlessColumn C)
        {
            // Appends by inserting at the current Count, so every side effect of Insert applies
            // here too, including the skipping of null.
            Insert(FList.Count, C);
        }

        /// <summary>
        /// IndexerName exposes this indexer as List to other .NET languages. Its setter goes
        /// through SetCol, so assigning a column here does not attach it to the control.
        /// </summary>
        [IndexerName("List")]
        [Browsable(false)]
        public TMvEndlessColumn this[int Index]
        {
            get
            {
                return GetCol(Index);
            }
            set
            {
                SetCol(Index, value);
            }
        }

        [Browsable(false)]
        public int Count
        {
            get
            {
                return GetCount();
            }
        }

        #region IPersistentHelper Members

        /// <summary>
        /// Each persistence member forwards to TPersistentHelper. The explicit IPersistentHelper
        /// members call the protected virtual ones, so an override in a subclass is reached also
        /// through the interface.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        void IPersistentHelper.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }
        void IPersistentHelper.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }
        MarshalByRefObject IPersistentHelper.GetOwner()
        {
            return this.GetOwner();
        }

        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        #endregion


        /// <summary>
        /// Free and the class-information members below forward to TObjectHelper; the static ones
        /// take the metaclass as Self in place of an instance.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TAliasType ClassType()
        {
            return (TAliasType)TObjectHelper.ClassType(this);
        }

        public static string ClassName(TMvEndlessColumnsClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(TMvEndlessColumnsClass Self, string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        public static TAliasType ClassParent(TMvEndlessColumnsClass Self)
        {
            return (TAliasType)TObjectHelper.ClassParent(Self);
        }

        public static Type ClassInfo(TMvEndlessColumnsClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(TMvEndlessColumnsClass Self, TAliasType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static MemberInfo MethodAddress(TMvEndlessColumnsClass Self, string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(TMvEndlessColumnsClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        #region Nested Types

        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public partial class TMvEndlessColumnsClass : TAliasType
        {
            /// <summary>
            /// Binds this metaclass to TMvEndlessColumns through its runtime type handle.
            /// </summary>
            public TMvEndlessColumnsClass()
            {
                FInstanceTypeHandle = typeof(TMvEndlessColumns).TypeHandle;
            }
            /// <summary>
            /// Instance is assigned before RunClassConstructor forces the static initialisation of
            /// TMvEndlessColumns, so that initialisation already finds Instance set.
            /// </summary>
            static TMvEndlessColumnsClass()
            {
                Instance = new TMvEndlessColumnsClass();
                RuntimeHelpers.RunClassConstructor(typeof(TMvEndlessColumns).TypeHandle);
            }
            /// <summary>
            /// Mirrors the public constructor; the result is typed object, so callers cast it to
            /// TMvEndlessColumns.
            /// </summary>
            public virtual object Create(TMvEndless Endless)
            {
                return new TMvEndlessColumns(Endless);
            }
        }
        #endregion
    }

    [TUnitName("MvEndlessControlUnit")]
    public partial class TMvEndlessColumn : MarshalByRefObject, IPersistentHelper
    {

        /// <summary>
        /// Each notifying setter follows one pattern: an equal value is a no-op; otherwise the
        /// field is written, and Change is called only while the column is attached. Example:
        /// setting Caption from "Qty" to "Qty" calls nothing, while setting it to "Amount" on an
        /// attached column calls Change once.
        /// </summary>
        internal void SetCaption(string Value)
        {
            if (FCaption != Value)
            {
                FCaption = Value;
                if (FEndless != null)
                {
                    FEndless.Change();
                }
            }
        }

        internal void SetAlignment(TAlignment Value)
        {
            if (FAlignment != Value)
            {
                FAlignment = Value;
                if (FEndless != null)
                {
                    FEndless.Change();
                }
            }
        }

        internal void SetControl(TControl Value)
        {
            // Control is compared by reference. The new control is stored before Change runs, so
            // Change already works with it.
            if (FControl != Value)
            {
                FControl = Value;
                if (FEndless != null)
                {
                    FEndless.Change();
                }
                if (Control != null)
                {
                    IEndlessColumnControl Handler;
                    Handler = TRegisteredEndlessColumnHandlers.GetInstance(TRegisteredEndlessColumnHandlers.TRegisteredEndlessColumnHandlersClass.Instance).GetHandler(Control);
                }
            }
        }

        internal void SetWidth(int Value)
        {
            if (FWidth != Value)
            {
                FWidth = Value;
                if (FEndless != null)
                {
                    FEndless.Change();
                }
            }
        }

        internal void SetSplitTextInLines(bool Value)
        {
            if (FSplitTextInLines != Value)
            {
                FSplitTextInLines = Value;
                if (FEndless != null)
                {
                    FEndless.Change();
                }
            }
        }

        /// <summary>
        /// A new column starts detached with Endless null, so its setters do not call Change until
        /// Insert attaches it. Sizing starts true, SplitTextInLines starts false, and Tag keeps the
        /// field default of 0.
        /// </summary>
        public TMvEndlessColumn(string Caption, TAlignment Alignment, TControl Control, int Width)
            : base()
        {
            TPersistentHelper.Create(this);
            FCaption = Caption;
            FAlignment = Alignment;
            FControl = Control;
            FWidth = Width;
            FSplitTextInLines = false;
            FEndless = null;
            FSizing = true;
        }

        /// <summary>
        /// The copy gets the same Caption, Alignment, Control, Width, SplitTextInLines, Sizing and
        /// Tag, but not Endless, so it starts detached. Control is a reference, so both columns
        /// share one TControl.
        /// </summary>
        public TMvEndlessColumn CreateCopy()
        {
            TMvEndlessColumn Result;
            Result = new TMvEndlessColumn(Caption, Alignment, Control, Width);
            // These fields have no constructor parameter, so they are copied directly.
            Result.FSplitTextInLines = FSplitTextInLines;
            Result.FSizing = FSizing;
            Result.FTag = FTag;
            return Result;
        }

        [Browsable(false)]
        public TMvEndless Endless
        {
            get
            {
                return FEndless;
            }
            // Written directly with no Change call; TMvEndlessColumns uses this to attach and
            // detach the column.
            set
            {
                FEndless = value;
            }
        }

        [Browsable(true)]
        public TAlignment Alignment
        {
            get
            {
                return FAlignment;
            }
            set
            {
                SetAlignment(value);
            }
        }

        [Browsable(true)]
        public string Caption
        {
            get
            {
                return FCaption;
            }
            set
            {
                SetCaption(value);
            }
        }

        [Browsable(true)]
        public TControl Control
        {
            get
            {
                return FControl;
            }
            set
            {
                SetControl(value);
            }
        }

        [Browsable(true)]
        public int Width
        {
            get
            {
                return FWidth;
            }
            set
            {
                SetWidth(value);
            }
        }

        [Browsable(true)]
        public bool Sizing
        {
            get
            {
                return FSizing;
            }
            // Unlike Caption, Width and the other notifying properties, Sizing and Tag only write
            // their field and never call Change.
            set
            {
                FSizing = value;
            }
        }

        [Browsable(true)]
        public bool SplitTextInLines
        {
            get
            {
                return FSplitTextInLines;
            }
            set
            {
                SetSplitTextInLines(value);
            }
        }

        /// <summary>
        /// DefaultValue(0) matches the zero the field holds after construction, because the
        /// constructor never sets it.
        /// </summary>
        [DefaultValue(0)]
        [Browsable(true)]
        public int Tag
        {
            get
            {
                return FTag;
            }
            set
            {
                FTag = value;
            }
        }

        #region IPersistentHelper Members

        /// <summary>
        /// Same forwarding as in TMvEndlessColumns: the explicit interface members reach these
        /// protected virtual ones.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        void IPersistentHelper.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }
        void IPersistentHelper.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }
        MarshalByRefObject IPersistentHelper.GetOwner()
        {
            return this.GetOwner();
        }

        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        #endregion


        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TAliasType ClassType()
        {
            return (TAliasType)TObjectHelper.ClassType(this);
        }

        public static string ClassName(TMvEndlessColumnClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(TMvEndlessColumnClass Self, string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        public static TAliasType ClassParent(TMvEndlessColumnClass Self)
        {
            return (TAliasType)TObjectHelper.ClassParent(Self);
        }

        public static Type ClassInfo(TMvEndlessColumnClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(TMvEndlessColumnClass Self, TAliasType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static MemberInfo MethodAddress(TMvEndlessColumnClass Self, string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(TMvEndlessColumnClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        #region Nested Types

        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public partial class TMvEndlessColumnClass : TAliasType
        {
            public TMvEndlessColumnClass()
            {
                FInstanceTypeHandle = typeof(TMvEndlessColumn).TypeHandle;
            }
            /// <summary>
            /// Instance is set first, then the static initialisation of TMvEndlessColumn is forced.
            /// </summary>
            static TMvEndlessColumnClass()
            {
                Instance = new TMvEndlessColumnClass();
                RuntimeHelpers.RunClassConstructor(typeof(TMvEndlessColumn).TypeHandle);
            }
            /// <summary>
            /// Mirrors the column constructor, so the new column stays detached until it is
            /// inserted into a collection.
            /// </summary>
            public virtual object Create(string Caption, TAlignment Alignment, TControl Control, int Width)
            {
                return new TMvEndlessColumn(Caption, Alignment, Control, Width);
            }
        }
        #endregion
    }
}
