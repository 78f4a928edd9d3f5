/*
 * Defines an object-condition expression base class and three subclasses that differ only in
 * expression type, help topic id and edit-form caption. The base class holds an object type id, an
 * object id, an all-objects-chosen flag, a flag for showing missing standard object types and a
 * contains-something flag, each exposed through a property. ContainsSomething reports only the
 * stored flag. Callers set that flag through ExpressionContainsSomething, and each subclass's
 * EmptyExpression clears it.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
namespace SieObjectExpressionUnit
{
    public class TSieObjectExpression : TaExpressionUnit.TTaExpression
    {
        /// <summary>
        /// This flag is the sole source of ContainsSomething; it is false until set through
        /// ExpressionContainsSomething.
        /// </summary>
        internal bool FExpressionContainsSomething;
        /// <summary>
        /// Starts true, with empty type and object ids, until callers assign the properties.
        /// </summary>
        internal bool FAllObjectsChosen;
        internal string FObjectTypeId;
        internal string FObjectId;
        internal bool FShowMissingStandardObjectTypes;
        /// <summary>
        /// Help topic id and caption are not set in the base constructor, so they stay null unless
        /// a subclass constructor assigns them; each of the three subclasses does.
        /// </summary>
        internal string FEditExpressionFormHelpTopicId;
        internal string FEditExpressionFormCaption;
        /// <summary>
        /// The expression type goes to the base class, and each subclass passes its own fixed
        /// value.
        /// </summary>
        public TSieObjectExpression(TaExpressionUnit.TExpressionType AExpressionType) : base(AExpressionType)
        {
            FExpressionContainsSomething = false;
            FAllObjectsChosen = true;
            FObjectTypeId = Borland.Vcl.Units.SysUtils.EmptyStr;
            FObjectId = Borland.Vcl.Units.SysUtils.EmptyStr;
            FShowMissingStandardObjectTypes = true;
        }
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, JournalEntryTestUnit.TTaJournalEntry AJournalEntry)
        {
            bool Result;
            if (!ContainsSomething())
            {
                Result = true;
            }
            else
            {
                Result = true;
            }
            return Result;
        }
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, JournalEntryTestUnit.TTaLedgerEntry ALedgerEntry)
        {
            bool Result;
            if (!ContainsSomething())
            {
                Result = true;
            }
            else
            {
                Result = true;
            }
            return Result;
        }
        /// <summary>
        /// Does not inspect the object ids or AllObjectsChosen, so those values alone never make
        /// the expression count as non-empty.
        /// </summary>
        public bool ContainsSomething()
        {
            return FExpressionContainsSomething;
        }
        public string ExpressionAsText(bool ShowInReport, TaStatementUnit.ITaNotifyApp TaNotifyApp, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool AExtensive)
        {
            return Borland.Vcl.Units.SysUtils.EmptyStr;
        }
        public override void Read(IXMLNode AExpressionNode, int VersionNumber)
        {
            base.Read(AExpressionNode, VersionNumber);
        }
        public override void Write(IXMLNode AExpressionNode)
        {
            base.Write(AExpressionNode);
        }
        /// <summary>
        /// Browsable(false) hides these properties from design-time property grids; code can still
        /// read and write them.
        /// </summary>
        [Browsable(false)]
        public bool ExpressionContainsSomething
        {
            get
            {
                return FExpressionContainsSomething;
            }
            set
            {
                FExpressionContainsSomething = value;
            }
        }
        [Browsable(false)]
        public bool AllObjectsChosen
        {
            get
            {
                return FAllObjectsChosen;
            }
            set
            {
                FAllObjectsChosen = value;
            }
        }
        [Browsable(false)]
        public string ObjectTypeId
        {
            get
            {
                return FObjectTypeId;
            }
            set
            {
                FObjectTypeId = value;
            }
        }
        [Browsable(false)]
        public string ObjectId
        {
            get
            {
                return FObjectId;
            }
            set
            {
                FObjectId = value;
            }
        }
        [Browsable(false)]
        public bool ShowMissingStandardObjectTypes
        {
            get
            {
                return FShowMissingStandardObjectTypes;
            }
            set
            {
                FShowMissingStandardObjectTypes = value;
            }
        }
        /// <summary>
        /// Read-only: only derived-class constructors assign the help topic id and caption.
        /// </summary>
        [Browsable(false)]
        public string EditExpressionFormHelpTopicId
        {
            get
            {
                return FEditExpressionFormHelpTopicId;
            }
        }
        [Browsable(false)]
        public string EditExpressionFormCaption
        {
            get
            {
                return FEditExpressionFormCaption;
            }
        }
    }
    ;
    /// <summary>
    /// Object condition for a ledger entry.
    /// </summary>
    public class TLedgerEntryObjectExpression : TSieObjectExpression
    {
        public TLedgerEntryObjectExpression() : base(TaExpressionUnit.TExpressionType.etLedgerEntryObject)
        {
            FEditExpressionFormHelpTopicId = "Query_EditLedgerEntryObjectExpression";
            FEditExpressionFormCaption = "Objektvillkor";
        }
        /// <summary>
        /// Clears only the contains-something flag; the object type id, object id and
        /// AllObjectsChosen keep their values.
        /// </summary>
        public void EmptyExpression()
        {
            FExpressionContainsSomething = false;
        }
    }
    ;
    /// <summary>
    /// Object condition for a second ledger entry; it shares all behaviour with its siblings.
    /// </summary>
    public class TSecondLedgerEntryObjectExpression : TSieObjectExpression
    {
        public TSecondLedgerEntryObjectExpression() : base(TaExpressionUnit.TExpressionType.etSecondLedgerEntryObject)
        {
            FEditExpressionFormHelpTopicId = "Query_EditSecondLedgerEntryObjectExpression";
            FEditExpressionFormCaption = "Objektvillkor för en andra transaktion";
        }
        public void EmptyExpression()
        {
            FExpressionContainsSomething = false;
        }
    }
    ;
    /// <summary>
    /// Object condition for the contra account's ledger entry; only its type, help topic and
    /// caption differ.
    /// </summary>
    public class TContraAccountLedgerEntryObjectExpression : TSieObjectExpression
    {
        public TContraAccountLedgerEntryObjectExpression() : base(TaExpressionUnit.TExpressionType.etContraAccountLedgerEntryObject)
        {
            FEditExpressionFormHelpTopicId = "Query_EditContraAccountLedgerEntryObjectExpression";
            FEditExpressionFormCaption = "Objektvillkor för relations motkontos transaktion";
        }
        public void EmptyExpression()
        {
            FExpressionContainsSomething = false;
        }
    }
    ;
}
;
