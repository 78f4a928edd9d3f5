/*
 * Links one step, identified by a guid string, to a list of query ids, and stores that pair as a
 * step element holding a step-guid child and a queries element of id children. SaveToXml writes
 * into a steps node supplied by the caller, and LoadFromXml reads one step element back. It
 * handles its queries the same way TPostConnection handles its own.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Linq;
using XmlUnit;

namespace ReTellanexSelectionTypeUnit
{
    [TUnitNameAttribute("ReTellanexSelectionTypeUnit")]
    public class TStepConnection : IDisposable
    {
        internal String FStepGuid;

        /// <summary>
        /// A TStepConnection represents a connection between a step and a query
        /// there may be more than one query connected to a step but only one
        /// step connected to a step
        /// </summary>
        internal TStringList FQueries;

        protected internal Boolean Disposed_;

        /// <summary>
        /// The guid starts as an empty string rather than null, so a connection that was never
        /// given a guid still has a string to save.
        /// </summary>
        public TStepConnection() : base()
        {
            FStepGuid = "";
            FQueries = new TStringList();
        }

        public TStepConnection(String StepGuid) : this()
        {
            FStepGuid = StepGuid;
        }

        /// <summary>
        /// Frees the query list once; later calls do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_) {
                FQueries.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// The queries element is written even when the list is empty.
        /// </summary>
        public void SaveToXml(IXMLNode StepsNode)
        {
            IXMLNode StepNode = StepsNode.AddChild("step", -1);
            Int32 I;
            TXml.AddStringChild(StepNode, "step-guid", FStepGuid);
            {
                var QueriesNode = StepNode.AddChild("queries", -1);
                for (I = 0; I <= FQueries.Count - 1; I++)
                    TXml.AddStringChild(QueriesNode, "id", FQueries.get_Strings(I));
            }
        }

        public void LoadFromXml(IXMLNode StepNode)
        {
            IXMLNode T;
            IXMLNode QueriesNode;
            // The guid is replaced while the query ids below are added to the list, so a reload
            // into a used object needs its query list emptied first.
            FStepGuid = TXml.ChildTextValue(StepNode, "step-guid", "");
            // Queries
            QueriesNode = StepNode.GetChildNodes().FindNode("queries");
            // When there is no queries element, the list is left as it was. Otherwise only
            // children named id are added, and any other child is skipped.
            if (QueriesNode != null) {
                T = QueriesNode.GetChildNodes().First();
                if (T != null)
                    do {
                        if (T.GetLocalName() == "id")
                            FQueries.Add(T.GetText());
                        T = T.NextSibling();
                    } while (T != null);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public String StepGuid
        {
            get
            {
                return FStepGuid;
            }
            set
            {
                FStepGuid = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TStringList Queries
        {
            get
            {
                return FQueries;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public System.Object FieldAddress([System.Runtime.InteropServices.In] String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
