/*
 * Describes one attribute column of the visual row grid: the row attribute it shows, whether it is
 * visible, whether it is a metadata column, and a data index. Its initial visibility comes from
 * the row manager. Changing Visible notifies the manager's observers with the root row so views
 * can update their columns. The remaining members forward to TObjectHelper to give the class the
 * usual object operations.
 */
namespace CustomVisualRows
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AccountRowManagerTypes;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.Data;
    using Borland.Delphi.Exceptions;
    using Borland.Delphi.Math;
    using Borland.Delphi.Retrieved;
    using Borland.Delphi.Strings;
    using Borland.Delphi.Strings.anonymous_method_types;
    using Borland.Delphi.System;
    using CustomDataRows;
    using CustomRuntimeVisualRows;
    using RowAccountUnit;
    using RowAttributeUnit;
    using RowUnit;


    [TUnitName("CustomVisualRows")]
    public partial class TColumnInfo
    {
        /// <summary>
        /// The manager that supplies the initial visibility and receives change notifications; the
        /// constructor and SetVisible both call it, so it must not be null.
        /// </summary>
        internal TCustomVisualRowManager FRowManager;

        internal IRowAttribute FAttribute;

        internal bool FVisible;

        internal bool FIsMetadataColumn;

        internal int FDataIndex;

        /// <summary>
        /// Notifies observers only on a real change, so setting the same value again sends no
        /// further notification.
        /// </summary>
        internal void SetVisible([In] bool Value)
        {
            if (this.FVisible != Value)
            {
                this.FVisible = Value;
                this.FRowManager.NotifyObservers(TVisualRowManagerCommand.vrmcRowAttributeColumnChanged, ((TCustomVisualRow)(this.FRowManager.Root)));
            }
        }

        /// <summary>
        /// The attribute must not be null, because its id is read at once to ask the manager for
        /// the starting visibility. IsMetadataColumn defaults to false and DataIndex to zero.
        /// </summary>
        public TColumnInfo(TCustomVisualRowManager aRowManager, IRowAttribute aAttribute, [DefaultParameterValue(default(bool))] bool IsMetadataColumn, [DefaultParameterValue(default(int))] int DataIndex)
        { this.FRowManager = aRowManager;
            this.FAttribute = aAttribute;
            this.FVisible = this.FRowManager.IsAttributeVisible(this.FAttribute.GetId());
            this.FIsMetadataColumn = IsMetadataColumn;
            this.FDataIndex = DataIndex; }

        [Browsable(false)]
        public IRowAttribute Attribute
        { get
            { return this.FAttribute; }
            // Replacing the attribute neither recomputes visibility nor notifies anyone.
            set
            { this.FAttribute = value; } }

        [Browsable(false)]
        public bool Visible
        { get
            { return this.FVisible; }
            // Goes through SetVisible so changes reach the manager's observers.
            [param: In]
            set
            { this.SetVisible(value); } }

        [Browsable(false)]
        public bool IsMetadataColumn
        { get
            { return this.FIsMetadataColumn; }
            set
            { this.FIsMetadataColumn = value; } }

        [Browsable(false)]
        public int DataIndex
        { get
            { return this.FDataIndex; }
            set
            { this.FDataIndex = value; } }

        /// <summary>
        /// Frees the object through TObjectHelper.
        /// </summary>
        public void Free()
        { TObjectHelper.Free(this); }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        { return TObjectHelper.ClassType(this); }

        /// <summary>
        /// These class-level members take the metaclass as Self and forward to TObjectHelper.
        /// </summary>
        [TMethod(4)]
        public static string ClassName(MetaTColumnInfo Self)
        { return TObjectHelper.ClassName(Self); }

        [TMethod(4)]
        public static bool ClassNameIs(MetaTColumnInfo Self, [In] string Name)
        { return TObjectHelper.ClassNameIs(Self, Name); }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaTColumnInfo Self)
        { return TObjectHelper.ClassParent(Self); }

        [TMethod(4)]
        public static Type ClassInfo(MetaTColumnInfo Self)
        { return TObjectHelper.ClassInfo(Self); }

        [TMethod(4)]
        public static bool InheritsFrom(MetaTColumnInfo Self, __na21253d601aa31a4612b438b AClass)
        { return TObjectHelper.InheritsFrom(Self, AClass); }

        [TMethod(4)]
        public static MemberInfo MethodAddress(MetaTColumnInfo Self, [In] string AName)
        { return TObjectHelper.MethodAddress(Self, AName); }

        [TMethod(4)]
        public static string MethodName(MetaTColumnInfo Self, MemberInfo ACode)
        { return TObjectHelper.MethodName(Self, ACode); }

        public object FieldAddress([In] string AName)
        { return TObjectHelper.FieldAddress(this, AName); }

        public void Dispatch(ref object Message)
        { TObjectHelper.Dispatch(this, ref Message); }

        static TColumnInfo()
        { RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle); }
    }
}
