/*
 * A call to an external function is made by packing the function name and the evaluated arguments
 * into an EXT_FUN BArg and sending it through DomKnow.Callback.
 */
using System;
namespace Cyvevia.Engines.Delf.Base {

    public class ExprExtFun : Expr {
        internal string fun;
        internal Type funType;
        internal Expr[] arg;
        internal Type[] argType;

        public ExprExtFun(string fun, Type funType, Expr[] arg, Type[] argType) {
            this.fun = fun;
            this.funType = funType;
            this.arg = arg;
            this.argType = argType;
        }

        public override Value eval(Env env) {
            BArg a = new BArg(BOpcode.EXT_FUN, DomKnow.droot, env, BParam.mkBParam(fun));
            // Arguments are evaluated left to right and paired by index with argType, so argType
            // needs at least as many entries as arg.
            for (int i=0; i<arg.Length; ++i) {
                a.appendParam(new BParam(arg[i].eval(env), argType[i]));
            }
            BArg res = DomKnow.Callback(a);
            // Exactly one returned parameter is accepted, and any other count gives Undefined.
            if (res.paramLength() == 1) {
                // In string-API mode the single result is always read as a string and parsed into
                // funType.
                if (DomKnow.droot.useStringApiForCallback) {
                    return funType.parseValue(BParam.getValue(res.params_Renamed[0]).String);
                } else {
                    BParam p = res.params_Renamed[0];
                    // An untyped result holding a real value is retyped to funType and parsed from
                    // its string form, while Nothing, Undefined and already typed results are
                    // returned as sent.
                    if (p.Meta.type == Type.typeAny &&
                        !p.value.Nothing &&
                        !p.value.Undefined) {
                        p.Meta.Type = funType;
                        p.value = funType.parseValue(p.value.String);
                    }
                    return BParam.getValue(p);
                }
            } else {
                if (Dbg.callback) {
                    Console.WriteLine("Illegal value from external function = "+res.ToString());
                }
                return ValueUndefined.valueUndefined;
            }
        }
    }
}
