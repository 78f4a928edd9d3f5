namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>Internal expression used internally to clear redraw flags.</summary>
    /// <returns>Nothing.</returns>

    public class Expr___ClearRedrawFlags : Expr
    {
        internal Page pageParent;

        /// <summary>Create a new predefined function expression.</summary>
        /// <param name="e">The variable attribute expression of the page.</param>
        public Expr___ClearRedrawFlags(Expr e)
        {
            // Expects a variable attribute whose parent is a Page; any other shape throws here
            // when the expression is built.
            this.pageParent = (Page)((Attr)((VariableAttr)e).attr).parent;
        }

        public override Value eval(Env env)
        {
            // Always yields nothing; it is used only for the side effect on the page.
            if (pageParent != null)
                pageParent.clearRedrawFlags(env);
            return ValueNothing.valueNothing;
        }
    }
}
