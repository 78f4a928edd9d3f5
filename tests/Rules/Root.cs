// A rules root in the form the rules compiler gives Root.dll: the global class Root (a DomKnow) whose static
// mkRoot sets up the engine. One form "B1" (form 1; rule paths name forms B<id>): A and B are entered, Sum = A + B is computed.
using Cyvevia.Engines.Delf.Base;
using DType = Cyvevia.Engines.Delf.Base.Type;

public class Root : DomKnow
{
	public class F : Form
	{
		public Attr a, b, sum;
		public F() : base(null, null, null, 0)
		{
			name = new[] { "B1" };
			node = new Section[10]; attr = new Attr[10];
			__FormDep = new Attr(this, this, "_Dep", 1, DType.typeInt);
			__FormDepNotUnusedConstants = new Attr(this, this, "_DepNUC", 2, DType.typeInt);
			_RootNo = new Attr(this, this, "_RootNo", 3, DType.typeInt);
			_MultNo = new Attr(this, this, "_MultNo", 4, DType.typeInt);
			a = new Attr(this, this, "A", 5, DType.typeInt);
			b = new Attr(this, this, "B", 6, DType.typeInt);
			sum = new Attr(this, this, "Sum", 7, DType.typeInt);
			sum.setExpr(new ExprAddInt(new VariableAttr(a), new VariableAttr(b)));
			a.observers = b.observers = new AttrRef[] { sum };
			subNode = new Section[] { a, b, sum };
			initHeaderAttr();
		}
	}

	public F f;
	public Root() { droot = this; f = new F(); subNode = new Section[] { f }; subNodeName = new[] { "B1" }; f.buildRef(); }

	public static void mkRoot() { new Root(); }
}
