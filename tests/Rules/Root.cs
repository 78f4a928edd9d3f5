// A rules root in the form the rules compiler gives Root.dll: the global class Root (a DomKnow) whose static
// mkRoot sets up the engine. One form "B1" (form 1; rule paths name forms B<id>): A and B are entered, Sum = A + B is computed.
using Cyvevia.Engines.Delf.Base;
using DType = Cyvevia.Engines.Delf.Base.Type;

public class Root : DomKnow
{
	/// <summary>Page 1 of form 1 ("sid1"), as the rules compiler gives a page: its visibility and focus, its field notes (an
	/// encoded list of (field no,"title","expr","comment") tuples) and three fields F1..F3 with their values.</summary>
	public class P : Page
	{
		public class Fld : Field { public Fld(Form f, Section parent, string n, int no) : base(f, parent, new[] { n }, no) { } }
		public P(Form f) : base(f, f, new[] { "sid1" }, 8)
		{
			var sub = new Section[6];
			sub[0] = new Attr(f, this, "PageIsVisible", 9, DType.typeBool);
			sub[1] = new Attr(f, this, "PageIsFocused", 10, DType.typeBool);
			sub[2] = new Attr(f, this, "FieldNotes", 11, DType.typeAny);
			for (int i = 0; i < 3; i++) { var fld = new Fld(f, this, "F" + (i + 1), 12 + 2 * i); fld.subNode = new Section[] { new Attr(f, fld, "value", 13 + 2 * i, DType.typeInt) }; sub[3 + i] = fld; }
			subNode = sub;
		}
	}

	public class F : Form
	{
		public Attr a, b, sum;
		public F() : base(null, null, null, 0)
		{
			name = new[] { "B1" };
			node = new Section[18]; attr = new Attr[18];
			__FormDep = new Attr(this, this, "_Dep", 1, DType.typeInt);
			__FormDepNotUnusedConstants = new Attr(this, this, "_DepNUC", 2, DType.typeInt);
			_RootNo = new Attr(this, this, "_RootNo", 3, DType.typeInt);
			_MultNo = new Attr(this, this, "_MultNo", 4, DType.typeInt);
			a = new Attr(this, this, "A", 5, DType.typeInt);
			b = new Attr(this, this, "B", 6, DType.typeInt);
			sum = new Attr(this, this, "Sum", 7, DType.typeInt);
			sum.setExpr(new ExprAddInt(new VariableAttr(a), new VariableAttr(b)));
			a.observers = b.observers = new AttrRef[] { sum };
			subNode = new Section[] { a, b, sum, new P(this) };
			initHeaderAttr();
		}
	}

	public F f;
	public Root() { droot = this; f = new F(); subNode = new Section[] { f }; subNodeName = new[] { "B1" }; f.buildRef(); }

	public static void mkRoot() { new Root(); }
}
