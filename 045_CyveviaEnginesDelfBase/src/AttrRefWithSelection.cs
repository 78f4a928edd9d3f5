namespace Cyvevia.Engines.Delf.Base
{


	/// <summary>
	/// <pre>
	/// project:
	/// package:Delf.Base;
	/// class:AttrRefWithSelection
	///
	/// This stores an intermediate expression parse by the Grammar.cs that is
	///	converted into an interpretation tree that is then executed.
	///
	/// 
	/// OCL (Object Class Language) : Part8
	/// </pre>
	/// </summary>
	public class AttrRefWithSelection:AttrRef
	{
	public virtual int Prio
	{
		get
		{
			Attr a = Attr;

			if (a != null) {
				return(a.Prio);
			}

			return 0;
		}

		set
		{
			Attr a = Attr;

			if (a != null) {
				a.Prio = value;
			}
		}

	}

	public virtual Form FormRoot
	{
		get
		{
			Attr a = Attr;
			if (a != null) {
				return (a.FormRoot);
			}

			return (null);
		}

	}

	internal string formName;
	/// <summary>
	/// index of the form that direct contains this attr
	/// </summary>
	internal int formNo;
	/// <summary>
	/// index of the attr directly inside the form
	/// </summary>
	internal int attrNo;
	/// <summary>
	/// Only wake and path use these tags. Value and event access throw, so this reference is not
	/// meant to be evaluated directly.
	/// </summary>
	internal int rootSelection;
	internal int formSelection;

	/// <summary>
	/// the actual Attr reference.
	/// </summary>
	internal virtual Attr Attr
	{
		get
		{
		    // Same lazy lookup by name as AttrRefWithoutSelection, caching the form number once it
		    // is found.
		    if (formNo < 0) {
		        Meta f0 = DomKnow.droot.findForm(formName);
		        if (f0 == null)
		            return (null);
		        formNo = f0.form;
		        if (formNo < 0) {
		            return (null);
		        }
		    }

		    Form f = (Form) DomKnow.droot.subNode[formNo];
		    if (f == null)
		        return (null);
		    return ((Attr)(f.node[attrNo]));
		}
	}

	/// <summary>
	/// reference to attr in form defined by number.
	/// </summary>
	/// <param name="formNo">form number.</param>
	/// <param name="attrNo">attr number.</param>
	/// <param name="rootSelection">= {All, Single, Same}.</param>
	/// <param name="formSelection">= {All, Single, Same, Enclosure, Multiple}.</param>
	public AttrRefWithSelection(int formNo, int attrNo, int rootSelection, int formSelection)
		{
		this.formName = "unknown";
		this.formNo = formNo;
		this.attrNo = attrNo;
		this.rootSelection = rootSelection;
		this.formSelection = formSelection;
	}

	/// <summary>
	/// reference to attr in form defined by name.
	/// </summary>
	/// <param name="formName">form name.</param>
	/// <param name="attrNo">attr number.</param>
	/// <param name="rootSelection">= {All, Single, Same}.</param>
	/// <param name="formSelection">= {All, Single, Same, Enclosure, Multiple}.</param>
	public AttrRefWithSelection(string formName, int attrNo, int rootSelection, int formSelection)
		{
		this.formName = formName;
		this.formNo = -1;
		this.attrNo = attrNo;
		this.rootSelection = rootSelection;
		this.formSelection = formSelection;
	}


	public void injectEvent(Env env, Env paramEnv, string eventName)
	{
		// Every evaluation entry point throws a RuntimeError.
		throw new RuntimeError("AttrRefWithSelection.injectEvent() should NEVER be called");
	}

	public Value getValue(Env env)
	{
		throw new RuntimeError("AttrRefWithSelection.getValue() should NEVER be called");
	}


	public Value getLockValue(Env env)
	{
		throw new RuntimeError("AttrRefWithSelection.getVLockalue() should NEVER be called");
	}


	public void setValue(Env env, Value v, bool @lock)
	{
		throw new RuntimeError("AttrRefWithSelection.setValue() should NEVER be called");
	}


	public void setValueColumn(Env env, Value vl, Value ll)
	{
		throw new RuntimeError("AttrRefWithSelection.setValueColumn() should NEVER be called");
	}

	public void setValueColumn(Env env, Value vl)
	{
		throw new RuntimeError("AttrRefWithSelection.setValueColumn() should NEVER be called");
	}


	public void setLock(Env env, bool @lock)
	{
		throw new RuntimeError("AttrRefWithSelection.setLock() should NEVER be called");
	}


	public void setLockColumn(Env env, Value lockList)
	{
		throw new RuntimeError("AttrRefWithSelection.setLockColumn() should NEVER be called");
	}


	public void reEval(Env env)
	{
		throw new RuntimeError("AttrRefWithSelection.reEval() should NEVER be called");
	}

	public string path(Env env)
	{
		Attr attr = Attr;

		if (attr != null) {
			return(attr.path(env));
		}
 else {
			return(formName + ":" + System.Convert.ToString(attrNo) + "[" + tagAsString(rootSelection) + "][" + tagAsString(formSelection) + "]");
		}
	}

	public void wake(Env env)
	{
		if (Section.initiateForm) {
			return;
		}

		Attr a = Attr;

		if (a != null) {
			int rootNo;

			switch (rootSelection)
		{

				case AttrRef_Fields.Same:
					rootNo = env.RootNo;
					break;

				// Previous addresses root number + 1, and the wake is skipped when that root does
				// not exist.
				case AttrRef_Fields.Previous:
					rootNo = env.RootNo + 1;


					if (!(DomKnow.rootNoExist(rootNo))) {
						return;
					}

					break;

				default:
					rootNo = -1;
					break;
			}

			int instNo;
			switch (formSelection)
		{

				case AttrRef_Fields.Same:
					instNo = env.getFormInstanceNo();
					break;

				// Previous addresses instance number + 1, checked against the rootNo chosen above,
				// which can be -1 under root selections other than Same and Previous.
				case AttrRef_Fields.Previous:
					instNo = env.getFormInstanceNo() + 1;

					if (!(a.FormRoot.existInstanceNo(new Env(rootNo, null, instNo)))) {
						return;
					}

					break;

				default:
					instNo = -1;
					break;
			}
			// -1 for root, instance or row widens the wake beyond one specific number; the row is
			// always -1 here.
			DomKnow.droot.wake(a, a.Prio, rootNo, instNo, -1);
		}
	}

	public int getRowCnt(Env env)
	{
		Attr a = Attr;

		if (a != null) {
			return(a.getRowCnt(env));
		} else {
			return(-1);
		}
	}

	public virtual string tagAsString(int tag)
	{
		switch (tag)
			{

				case AttrRef_Fields.None: 
					return "None";

				case AttrRef_Fields.All: 
					return "All";

				case AttrRef_Fields.Same: 
					return "Same";

				case AttrRef_Fields.Previous: 
					return "Previous";

				case AttrRef_Fields.EnclList: 
					return "EnclList";

				case AttrRef_Fields.MultList: 
					return "MultList";

				case AttrRef_Fields.EnclOne: 
					return "EnclOne";

				case AttrRef_Fields.MultOne: 
					return "MultOne";

				default: 
					return "?";
			}
		} // tagAsString

	}
}
