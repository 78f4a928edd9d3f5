/*
 * An Env carries the evaluation context: root number, form instance number, current endless row,
 * row count, form root and a stack of local bindings. In each numeric slot, -1 marks the slot as
 * unused. Expressions push and pop bindings on one Env, and Endless traversal writes its row field
 * directly, so a single Env is shared and changed along a call chain; callers that need isolation
 * copy it first. The set and delete methods return the same instance for chaining.
 */
namespace Cyvevia.Engines.Delf.Base {
    public sealed class Env {
        internal int root;
        internal int inst;
        internal int row;
        internal int rowCnt;
        internal StackOfValues localBindings;
        internal Form formRoot;

        /// <summary>
        /// This is one shared instance, so changing it changes it for every user.
        /// </summary>
        public static readonly Env deflt = new Env();

        public int RootNo {
            get {return root;}
            set {root = value;}
        }

        public bool RootNoUsed {
            get {return root != -1;}
        }

        public bool FormInstanceNoUsed {
            get {return inst != -1;}
        }

        public bool EndlessRowNoUsed {
            get {return row != -1;}
        }

        public bool RowCntUsed {
            get {return rowCnt != -1;}
        }

        public int NumberOfLocalBindings {
            get {
                if (localBindings == null)
                    return 0;
                else
                    return localBindings.Size;
            }
        }

        public Env() {
            root = -1;
            inst = -1;
            row = -1;
        }

        /// <summary>
        /// Every slot is copied and a new StackOfValues is built from the source bindings, while a
        /// null source gives an Env with all numeric slots at -1 and no form root.
        /// </summary>
        public Env(Env e) {
            if (e != null) {
                root = e.root;
                inst = e.inst;
                row = e.row;
                if (e.localBindings != null)
                    localBindings = new StackOfValues(e.localBindings);
                formRoot = e.formRoot;
                rowCnt = e.rowCnt;
            } else {
                root = -1;
                inst = -1;
                row = -1;
                rowCnt = -1;
            }
        }

        /// <summary>
        /// This works like the copy constructor, except that bindings are carried over only when
        /// withStack is true.
        /// </summary>
        public Env(Env e, bool withStack) {
            if (e != null) {
                root = e.root;
                inst = e.inst;
                row = e.row;
                if (withStack && e.localBindings != null)
                    localBindings = new StackOfValues(e.localBindings);
                formRoot = e.formRoot;
                rowCnt = e.rowCnt;
            } else {
                root = -1;
                inst = -1;
                row = -1;
                rowCnt = -1;
            }
        }

        public Env(Env e, Form formRoot) : this(e) {
            this.formRoot = formRoot;
        }

        public Env(int root, Form formRoot) {
            this.root = root;
            inst = -1;
            row = -1;
            rowCnt = -1;
            this.formRoot = formRoot;
        }

        public Env(int root, Form formRoot, int inst) {
            this.root = root;
            row = -1;
            rowCnt = -1;
            this.formRoot = formRoot;
            this.inst = inst;
        }

        /// <summary>
        /// It chains through the null-copy path, so every slot starts at -1 before the root is set.
        /// </summary>
        public Env(int root) : this(null) {
            this.root = root;
        }

        public Env(int root, int inst, int row) {
            this.root = root;
            this.inst = inst;
            this.row = row;
            rowCnt = -1;
        }

        /// <summary>
        /// Root, instance and row come from the command argument, and the row count always starts
        /// unused.
        /// </summary>
        public Env(BArg a, Form formRoot) {
            root = a.root;
            inst = a.inst;
            row = a.row;
            rowCnt = -1;
            this.formRoot = formRoot;
        }

        /// <summary>
        /// Hashing and equality look only at root and instance, so Envs that differ in row, row
        /// count or bindings compare equal, and Equals casts its argument to Env.
        /// </summary>
        public override int GetHashCode() {
            return root + inst;
        }

        public override bool Equals(object obj) {
            return root == ((Env)obj).root && inst == ((Env)obj).inst;
        }

        public void deleteRootNo() {
            root = -1;
        }

        public bool rootNoExist() {
            return DomKnow.rootNoExist(root);
        }

        public Form getFormRoot() {
            return formRoot;
        }

        public Env setFormRoot(Form formRoot) {
            this.formRoot = formRoot;
            return this;
        }

        public Env deleteFormRoot() {
            formRoot = null;
            return this;
        }

        public int getFormInstanceNo() {
            return inst;
        }

        public Env setFormInstanceNo(int formInstNo) {
            inst = formInstNo;
            return this;
        }

        public Env deleteFormInstanceNo() {
            inst = -1;
            return this;
        }

        /// <summary>
        /// The result is false without a form root; otherwise the form decides from this Env.
        /// </summary>
        public bool formInstanceExist() {
            if (formRoot != null) {
                return formRoot.existInstanceNo(this);
            } else {
                return false;
            }
        }

        public int getEndlessRowNo() {
            return row;
        }

        public Env setEndlessRowNo(int rowNo) {
            row = rowNo;
            return this;
        }

        public Env deleteEndlessRowNo() {
            row = -1;
            return this;
        }

        public int getRowCnt() {
            return rowCnt;
        }

        public Env setRowCnt(int rowCnt) {
            this.rowCnt = rowCnt;
            return this;
        }

        public Env deleteRowCnt() {
            rowCnt = -1;
            return this;
        }

        public Env clearLocalBindings() {
            localBindings = null;
            return this;
        }

        /// <summary>
        /// The stack is created on first use, and whatever push returns is kept as the new stack.
        /// </summary>
        public Env push(Value v) {
            if (localBindings == null)
                localBindings = new StackOfValues();
            localBindings = localBindings.push(v);
            return this;
        }

        public Env pop() {
            return pop(1);
        }

        /// <summary>
        /// A count of 0 leaves the bindings untouched, while pop(2) removes the two latest pushes,
        /// as ExprForall uses it.
        /// </summary>
        public Env pop(int cnt) {
            if (cnt != 0)
                localBindings = localBindings.pop(cnt);
            return this;
        }

        public Value getLocalBinding(int index) {
            return localBindings.getItem(index);
        }

        /// <summary>
        /// This is a debug form, for example "(Ro=1 Fi=-1 eRow=2 rCnt=-1 loc[]=null)" for root 1,
        /// row 2, no row count and no bindings.
        /// </summary>
        public override string ToString() {
            return "(Ro=" + root +
                   " Fi=" + inst +
                   " eRow=" + row +
                   " rCnt=" + rowCnt +
                   " loc[]=" + (localBindings == null ? "null" : localBindings.ToString()) +
                   ")";
        }
    }
}
