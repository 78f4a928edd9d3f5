/*
 * Links one post to the query ids that feed it and to per-step connections, each a TStepConnection
 * with its own query ids, and moves these to and from XML. SaveToXml writes a post-connection
 * element holding a post child, a queries element of id children, and a steps element that each
 * TStepConnection fills in. LoadFromXml reads that same shape back. Both lists are created in the
 * constructor, emptied by Clear and freed by Dispose. The Queries and StepConnections properties
 * hand out those same list objects.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Linq;
using XmlUnit;

namespace ReTellanexSelectionTypeUnit
{
    [TUnitNameAttribute("ReTellanexSelectionTypeUnit")]
    public class TPostConnection : IDisposable
    {
        /// <summary>
        /// The post identifier is left unset by the parameterless constructor, so it stays null
        /// until it is assigned or loaded.
        /// </summary>
        internal String FPost;

        /// <summary>
        /// Is a list containing a list with queryID. So we may have multiple SEB for
        /// instance for a post. And we may with this information create a sub query
        /// </summary>
        internal TStringList FQueries;

        /// <summary>
        /// This list will contain a list of step guids and their steps connections
        /// </summary>
        internal TObjectList FStepConnections;

        protected internal Boolean Disposed_;

        public TPostConnection()
        {
            FQueries = new TStringList();
            FStepConnections = new TObjectList();
        }

        /// <summary>
        /// Calls the parameterless constructor first, so both lists exist before Post is set.
        /// </summary>
        public TPostConnection(String PostId) : this()
        {
            Post = PostId;
        }

        /// <summary>
        /// Frees both lists once; the flag makes later calls do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_) {
                FQueries.Free();
                FStepConnections.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Empties both lists but keeps the post id, ready for a fresh LoadFromXml.
        /// </summary>
        public void Clear()
        {
            FQueries.Clear();
            FStepConnections.Clear();
        }

        /// <summary>
        /// The queries and steps elements are written even when their lists are empty; LoadFromXml
        /// reads them back as empty lists.
        /// </summary>
        public void SaveToXml(IXMLNode PostsNode)
        {
            IXMLNode PostConnectionNode = PostsNode.AddChild("post-connection", -1);
            TXml.AddStringChild(PostConnectionNode, "post", FPost);
            Int32 I;
            {
                var QueriesNode = PostConnectionNode.AddChild("queries", -1);
                for (I = 0; I <= FQueries.Count - 1; I++)
                    TXml.AddStringChild(QueriesNode, "id", FQueries.get_Strings(I));
            }
            {
                var StepsNode = PostConnectionNode.AddChild("steps", -1);
                // Each item is cast to TStepConnection, so StepConnections must hold only that
                // type; any other object makes the cast throw InvalidCastException.
                for (I = 0; I <= FStepConnections.Count - 1; I++)
                    ((TStepConnection)(FStepConnections.get_Items(I))).SaveToXml(StepsNode);
            }
        }

        /// <summary>
        /// Adds to the existing lists rather than replacing them, so a reload into a used object
        /// needs Clear first to avoid duplicates. The post id, by contrast, is overwritten.
        /// </summary>
        public void LoadFromXml(IXMLNode PostConnectionNode)
        {
            TStepConnection StepConnection;
            IXMLNode T;
            IXMLNode QueriesNode;
            IXMLNode StepsNode;
            // Posts
            FPost = TXml.ChildTextValue(PostConnectionNode, "post", "");
            // Queries
            QueriesNode = PostConnectionNode.GetChildNodes().FindNode("queries");
            // When there is no queries element, the query list is left as it was.
            if (QueriesNode != null) {
                T = QueriesNode.GetChildNodes().First();
                // Only direct children named id are taken; any other child is skipped as the walk
                // moves on through the siblings.
                if (T != null)
                    do {
                        if (T.GetLocalName() == "id")
                            FQueries.Add(T.GetText());
                        T = T.NextSibling();
                    } while (T != null);
            }
            // Steps
            StepsNode = PostConnectionNode.GetChildNodes().FindNode("steps");
            // When there is no steps element, loading ends here, after the post and queries have
            // been read.
            if (StepsNode == null)
                return;
            T = StepsNode.GetChildNodes().First();
            if (T != null)
                do {
                    if (T.GetLocalName() == "step") {
                        // Each step element gets a new TStepConnection, which loads its own guid
                        // and queries before it is added to the list.
                        StepConnection = new TStepConnection();
                        StepConnection.LoadFromXml(T);
                        FStepConnections.Add(StepConnection);
                    }
                    T = T.NextSibling();
                } while (T != null);
        }

        [System.ComponentModel.Browsable(false)]
        public String Post
        {
            get
            {
                return FPost;
            }
            set
            {
                FPost = value;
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

        [System.ComponentModel.Browsable(false)]
        public TObjectList StepConnections
        {
            get
            {
                return FStepConnections;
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
