/*
 * Owns the root of a query tree, created with the object and released by Dispose, and treats the
 * root's first child as the company query folder. InsideCompanyQueryFolderNode climbs OwnerNode
 * links from a given node until it reaches that folder or runs out of owners.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using TaQueryTreeNodeUnit;

namespace TaQueriesUnit
{
    /// <summary>
    /// TTaQueries
    /// </summary>
    public class TTaQueries : IDisposable
    {
        internal TTaQueryTreeNode FQueryRootNode;
        protected internal bool Disposed_;

        static TTaQueries()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TaQueriesUnit.Units.TaQueriesUnit).TypeHandle);
        }

        internal TTaQueryTreeNode GetQueryRootNode()
        {
            return FQueryRootNode;
        }

        public TTaQueries()
        {
            FQueryRootNode = new TTaQueryTreeNode();
        }

        /// <summary>
        /// FreeAndNil needs a ref to an Object variable, so the field goes through an object local
        /// and is assigned back, which leaves it null; Disposed_ makes a second call do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Object TempVariable = FQueryRootNode;
                SysUtils.FreeAndNil(ref TempVariable);
                FQueryRootNode = (TTaQueryTreeNode) TempVariable;
                Disposed_ = true;
            }
        }

        public bool InsideCompanyQueryFolderNode(TTaQueryTreeNode QueryTreeNode)
        {
            // CompanyQueryFolderNode is read again on each pass. If the root has no children it is
            // null, the walk ends at null and object.Equals(null, null) makes the result true; a
            // null argument gives true in that case as well.
            while (QueryTreeNode != null && !object.Equals(QueryTreeNode, CompanyQueryFolderNode))
                QueryTreeNode = QueryTreeNode.OwnerNode;
            return object.Equals(QueryTreeNode, CompanyQueryFolderNode);
        }

        public TTaQueryTreeNode GetCompanyQueryFolderNode()
        {
            TTaQueryTreeNode result;
            if (QueryRootNode != null && QueryRootNode.ChildCount > 0)
            {
                try
                {
                    result = QueryRootNode[0];
                }
                catch (IndexOutOfRangeException)
                {
                    // ChildCount > 0 is checked first, so this rethrow fires only if the indexer
                    // still fails; it replaces the exception message.
                    throw new IndexOutOfRangeException("subscript #0 is outside of valid range");
                }
            }
            else
                result = null;
            return result;
        }

        [Browsable(false)]
        public TTaQueryTreeNode QueryRootNode
        {
            get
            {
                return GetQueryRootNode();
            }
        }

        [Browsable(false)]
        public TTaQueryTreeNode CompanyQueryFolderNode
        {
            get
            {
                return GetCompanyQueryFolderNode();
            }
        }

        // TObject
        public void Free()
        {
            TObjectHelper.Free(this);
        }
    }
}
