/*
 * Read-only bookmark marker that holds an id and a kind, START or END as defined here. Both are
 * fixed in the constructor, which does not check the kind.
 */
namespace Cyvevia.Engines.ReportCompiler.AjReport 
{
    public partial class AjBookmark
    {
        public const int START = 0;
        public const int END = 1;

        private string id;
        private int kind;

        public virtual string Id
        {
            get
            {
                return id;
            }
        }

        public virtual int Kind
        {
            get
            {
                return kind;
            }
        }

        public AjBookmark(string id, int kind)
        {
            this.id = id;
            this.kind = kind;
        }
    }
}
