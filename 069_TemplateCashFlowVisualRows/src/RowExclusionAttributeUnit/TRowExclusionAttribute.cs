/*
 * Defines a row attribute that holds a comma-separated list of excluded kind names for one row. It
 * is edited through a button column that opens the exclusion dialog, and it is persisted in a
 * "kinds" child node. The attribute supplies two template menu actions and creates its own
 * metadata object. It handles the synchronize command by adding or removing the slave kind
 * according to whether the master kind is present. Excluded reports whether a given kind is in the
 * list.
 */
namespace RowExclusionAttributeUnit {
    using System;

    public class TRowExclusionAttribute : RowAttributeUnit.TCustomRowAttribute {
        /// <summary>
        /// Comma text of excluded kind names; it may be null until data is read or edited.
        /// </summary>
        internal string FExcludedKinds;

        public override string GetId() {
            return "{F4030340-5072-4AA3-A6FD-EE7077056C52}"; //Row exclusion is for all
        }

        public override string GetDescription() {
            return "Choose exclusion for row";
        }

        public override RowAttributeUnit.TRowAttributeOptions GetOptions() {
            return RowAttributeUnit.TRowAttributeOptions.raoRow | RowAttributeUnit.TRowAttributeOptions.raoAllRows;
        }

        /// <summary>
        /// The raw comma text serves as the comparison string.
        /// </summary>
        public override string GetEqualString() {
            return FExcludedKinds;
        }

        public override RowAttributeUnit.IRowAttribute CreateCopy() {
            RowAttributeUnit.IRowAttribute result = new TRowExclusionAttribute(Kind);
            (result.GetInstance() as TRowExclusionAttribute).FExcludedKinds = FExcludedKinds;
            return result;
        }

        /// <summary>
        /// A null list and an empty list compare as equal; a different attribute type never does.
        /// </summary>
        public override bool Equal(RowAttributeUnit.IRowAttribute CompareInfo) {
            TRowExclusionAttribute other = CompareInfo.GetInstance() as TRowExclusionAttribute;
            return (other != null)
                   &&
                   ((other.FExcludedKinds ?? "") == (FExcludedKinds ?? ""));
        }

        /// <summary>
        /// Takes the text of the "kinds" child node unchanged; WriteData stores the same string.
        /// </summary>
        public override void ReadData(AccountRowManagerXml.IXMLRowAttributeType XMLNode) {
            FExcludedKinds = XMLNode.GetChildNodes().GetNode("kinds").GetText();
        }

        public override void WriteData(AccountRowManagerXml.IXMLRowAttributeType XMLNode, AccountRowManagerTypes.TDataRowManagerStates State) {
            XMLNode.GetChildNodes().GetNode("kinds").SetText(FExcludedKinds);
        }

        public override RowAttributeUnit.TRowAttributeDataKind GetDataKind() {
            return RowAttributeUnit.TRowAttributeDataKind.radkButton;
        }

        /// <summary>
        /// The column shows no text, because the value is edited only through the button.
        /// </summary>
        public override object GetValue(string aLanguage, object aRow) {
            return "";
        }

        public override int GetColumnWidth() {
            return 50;
        }

        public override string GetColumnCaption(string aLanguage) {
            return "Exclusion";
        }

        /// <summary>
        /// The dialog edits SL in place, and FExcludedKinds is replaced only when the user confirms
        /// with OK.
        /// </summary>
        public override void ButtonClicked(object Row) {
            Borland.Vcl.TStringList SL = new Borland.Vcl.TStringList();
            try {
                SL.CommaText = FExcludedKinds;
                if (RowExclusionAttributeFormUnit.TRowExclusionAttributeForm.Execute(((CustomVisualRows.TCustomVisualRow)Row).RowManager.DataRowManager, SL)) {
                    FExcludedKinds = SL.CommaText;
                }
            }
            finally {
                SL.Free();
            }
        }

        /// <summary>
        /// Counter enumerates menu actions: 0 gives the edit-kinds action, 1 gives the synchronize
        /// action, and any other value gives null.
        /// </summary>
        public override Borland.Vcl.TAction GetTemplateMenuAction(object aRowManager, int Counter) {
            Borland.Vcl.TAction result;
            switch (Counter) {
                case 0:
                    result = TRowExclusionAttributeConstructor.GetInstance().FEditKindsAction;
                    // Stores the row manager on the shared constructor instance before the edit
                    // action is returned.
                    TRowExclusionAttributeConstructor.GetInstance().FTemplateRowManager =
                        (CustomTemplateRows.TCustomTemplateDataRowManager)aRowManager;
                    break;
                case 1:
                    result = TRowExclusionAttributeConstructor.GetInstance().FSyncronizeDuplicatesAction;
                    break;
                default:
                    result = null;
                    break;
            }
            return result;
        }

        public override RowAttributeUnit.IRowAttributeMetaData NewMetaData() {
            return new TRowExclusionAttributeMetaData();
        }

        public override RowAttributeUnit.IRowAttributeMetaData ReadMetaData(AccountRowManagerXml.IXMLAttributeMetaData aMetaData) {
            RowAttributeUnit.IRowAttributeMetaData result = new TRowExclusionAttributeMetaData();
            ((TRowExclusionAttributeMetaData)result.GetInstance()).ReadData(aMetaData);
            return result;
        }

        /// <summary>
        /// Only ecSyncronize is handled. For example, with "A,B", Kind "A" and NewKind "C", the
        /// list becomes "A,B,C". With "B,C", Kind "A" and NewKind "C", it becomes "B".
        /// </summary>
        public override void HandleExclusion(AccountRowManagerTypes.TExclusionCommand Command, AccountRowManagerTypes.TExclusionData Data) {
            if (Command == AccountRowManagerTypes.TExclusionCommand.ecSyncronize) {
                Borland.Vcl.TStringList kindList = GetKindList();
                int masterIndex = kindList.IndexOf(Data.Kind);
                int slaveIndex = kindList.IndexOf(Data.NewKind);
                if (masterIndex != -1) {  //Master row exclusion
                    if (slaveIndex == -1) {  //Add slave row exclusion if not already present
                        kindList.Add(Data.NewKind);
                        SetKindList(kindList);
                    }
                }
                else if (slaveIndex != -1) {  //No master row exclusion but slave row exclusion exists
                    kindList.Delete(slaveIndex); //Delete slave row exclusion
                    SetKindList(kindList);
                }
                // The list is freed here because GetKindList hands ownership of it to the caller.
                kindList.Free();
            }
        }

        /// <summary>
        /// Returns a new list that the caller must free.
        /// </summary>
        public Borland.Vcl.TStringList GetKindList() {
            Borland.Vcl.TStringList result = new Borland.Vcl.TStringList();
            result.CommaText = FExcludedKinds;
            return result;
        }

        public void SetKindList(Borland.Vcl.TStringList Value) {
            FExcludedKinds = Value.CommaText;
        }

        /// <summary>
        /// A null or empty kind is never reported as excluded.
        /// </summary>
        public bool Excluded(string aKind) {
            bool result;
            if (!string.IsNullOrEmpty(aKind)) {
                Borland.Vcl.TStringList kindList = GetKindList();
                result = kindList.IndexOf(aKind) != -1;
                kindList.Free();
            }
            else {
                result = false;
            }
            return result;
        }

        public TRowExclusionAttribute(AccountRowManagerTypes.TRowAttributeKind aKind) : base(aKind) {
        }
    }
}
