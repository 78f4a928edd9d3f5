/*
 * An expression that reads an attribute through an AttrRef in a given environment. Built with a
 * row flag, it reads within the current endless row, or the row before it when previousRow is set,
 * and gives Undefined before row 0. Built without the flag, it removes the endless row number so
 * the attribute is read outside the row, unless the reference is indexed or no row is set.
 */
using Cyvevia;

namespace Cyvevia.Engines.Delf.Base
{
	public class VariableAttr : Expr {

	  internal AttrRef attr;

	  internal bool previousRow;
	  internal bool withinSameEndless;

	  public VariableAttr(AttrRef a)
	  { attr=a;
		withinSameEndless=false;
	  }

	  public VariableAttr(AttrRef a, bool previousRow)
	  { attr=a;
	    withinSameEndless=true;
		this.previousRow=previousRow;
	  }

	  public override Value eval(Env env)
	  { if (withinSameEndless)
	    { if (env.row!=-1)
	      { int row=env.row;
	        if (previousRow)
		    { env=new Env(env);
			  env.row=--row;
		    }
			if (row>=0)
			{ return attr.getValue(env);}
			else
			{ return ValueUndefined.valueUndefined;}
	      }
		  else
		  { return attr.getValue(env);}
	    }
 	    else
	    { if (attr is AttrRefWithIndex || env.row==-1)
	      {}
	      else
		  { env=new Env(env);
		    env.deleteEndlessRowNo();
		  }
		  return attr.getValue(env);
	    }
	  }

	  public Value getLockValue(Env env)
	  {	if (withinSameEndless)
		{ if (env.EndlessRowNoUsed)
		  { env=new Env(env);
		    int row=env.getEndlessRowNo();
			if (previousRow)
			{ env.row=--row;
			}
			if (row>=0)
			{ return attr.getLockValue(env);}
			else
			{ return ValueUndefined.valueUndefined;}
		  }
		  else
		  { return attr.getLockValue(env);}
		}
	    else
		{ env=new Env(env);
		  env.deleteEndlessRowNo();
	      return attr.getLockValue(env);
		}
	  }
	}
}
