/*
 * Keeps, for each root number, the list of live instance numbers of a form, and runs the form's
 * section tree once per instance. rootFormNoTable maps env.RootNo to an int array of instance
 * numbers. traverse, cmDCBGetMetaData and cmDCBDeleteForm loop over that array whenever the Env
 * carries no instance number. cmDCBCreateForm, cmDCBDeleteForm and cmDCBRenumberInstance change
 * the array, then wake dependent attributes and run DomKnow.droot.wakeup. initHeaderAttr must
 * create the four header attributes before buildRef re-evaluates them.
 */
namespace Cyvevia.Engines.Delf.Base {
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	using dbg = Cyvevia.Engines.Delf.Base.Dbg;

	public abstract class Form : Section {
		public Section[] node; // List of all sections in this form.
		public Attr[] attr; // List of all attributes in this form.
		public int timeCreated; // Time of creation while waiting for internal sync.
		public int formIndex = 0; // To ease indexing of all instances in the same form.

		#region Refences to constant and common footer attribute in form. Used for dynamic instances.
		// Footer attributes that are directly referred.
		public Attr __FormDep; // Depencency flag form. Used to track constants dependencies while creating instances.
		public Attr __FormDepNotUnusedConstants; // Depencency flag form. Used to wakeup other form instances when values are consumed.
		public Attr _RootNo;
		public Attr _MultNo;
		public Attr _Enclosure;
		public Attr _ChildList;
		#endregion
		// Header attributes, present in all forms
		public Attr requires;
		public Attr excludes;
		public Attr minInstances;
		public Attr maxInstances;

		/// <summary>
		/// Root number to int[] of instance numbers. Most changes store a new array, but
		/// cmDCBRenumberInstance edits the stored array in place.
		/// </summary>
		internal Hashtable rootFormNoTable = Hashtable.Synchronized(new Hashtable());

		public Form() {}

		/// <summary>
		/// formRoot and dummyName are ignored and null goes to the base, then formRoot is set to
		/// this form and parent to DomKnow.droot; timeCreated is later compared with
		/// DomKnow.timestamp in cmDCBCreateForm.
		/// </summary>
		public Form(Form formRoot, Section parent, string[] dummyName, int nodeNo): 
			base(null, parent, nodeNo) {
			this.formRoot = this;
			this.parent = DomKnow.droot;
			this.timeCreated = DomKnow.timestamp;
		}
		// Header attributes, present in all forms
		public virtual void initHeaderAttr() {
			// Requires and Excludes hold a list of string lists and start as nothing; MinInstances
			// starts as nothing and MaxInstances as 999999, the cap that goodInstanceNo and
			// cmDCBCreateForm check.
			this.requires = new Attr(this, this, "Requires", (int)Attr.ATTR_TYPE.header_attr_requires, new TypeList(new TypeList(Type.typeString)));
			this.requires.setExpr(ValueNothing.valueNothing);
			this.excludes = new Attr(this, this, "Excludes", (int)Attr.ATTR_TYPE.header_attr_excludes, new TypeList(new TypeList(Type.typeString)));
			this.excludes.setExpr(ValueNothing.valueNothing);
			this.minInstances = new Attr(this, this, "MinInstances", (int)Attr.ATTR_TYPE.header_attr_minInstances, Type.typeInt);
			this.minInstances.setExpr(ValueNothing.valueNothing);
			this.maxInstances = new Attr(this, this, "MaxInstances", (int)Attr.ATTR_TYPE.header_attr_maxInstances, Type.typeInt);
			this.maxInstances.setExpr(ValueInt.New(999999));
		}

		/// <summary>
		/// m.Attr is used as an index into node; a negative or too large index gives null instead
		/// of an exception.
		/// </summary>
		public SectionEnv findSection(Meta m){
			int attrInSection = m.Attr;
			Env e = new Env(m.root, this, m.inst);
			e.row = m.row;
			if(attrInSection >= 0 && attrInSection < this.node.Length)
				return new SectionEnv(this.node[attrInSection], e);
			else
				return null;
		}

		/// <summary>
		/// Needs initHeaderAttr to have run first, because the four header fields are dereferenced
		/// here.
		/// </summary>
		public override void buildRef(){
			base.buildRef();

			formIndex = DomKnow.droot.findFormIndex(this);
			DomKnow.droot.Priorities = formIndex;
			
			// reevaluate requires, excludes, minInst, maxInst
			requires.reEval(new Env(- 1, this));
			excludes.reEval(new Env(- 1, this));
			minInstances.reEval(new Env(- 1, this));
			maxInstances.reEval(new Env(- 1, this));
		}

		public override string getNodeSubClassName(){
			return "Form";
		}

		public override int getMetaType(){
			return 0;
		}
		/// <summary>
		/// Adds a space and the instance number, or " ?" when the Env has none, e.g. instance 3
		/// adds " 3"; findPathAtSubnodes parses this token back.
		/// </summary>
		public override string path(Env env){
			if(env != null && env.FormInstanceNoUsed){
				return base.path(env) + " " + env.getFormInstanceNo();
			}
			else{
				return base.path(env) + " ?";
			}
		}

		// Traversal/replication/instance management code

		public override void traverse(BArg arg, Env env){ // overridden
			env.setFormRoot(this);
			if(env.FormInstanceNoUsed){
				base.traverse(arg, env);
			}
			else {
				int[] instanceNo = getInstanceNo(env);
				for(int i = 0; i < instanceNo.Length; i ++) {
					env.setFormInstanceNo(instanceNo[i]);
					base.traverse(arg, env);
				}
				env.deleteFormInstanceNo();
			}
			env.deleteFormRoot();
		}

		internal override void thisCmDCBReset(BArg arg, Env env){
			this.__FormDep.wakeObservers(env);
		}

		internal override void thisCmDCBWriteData(BArg arg, Env env){
			// Writes the form's first name and the current instance number.
			DomKnow.out_Renamed.putInstance(this.name[0], env.getFormInstanceNo());			// write instance no in dc file
		}

		internal override void thisCmDCBReadData (BArg arg, Env env) {
			if (arg.form == -1)	// Guard: If notify about a section then return withput doing anything... since it always will be a form, it doesn't make sense to trigger formin&outenclosure from here 
			 	return; 
			DomKnow.in_Renamed.getFormHeader();	// read instance no, 
		} 

		/// <summary>
		/// The token after the form is its instance: no token returns the form itself, "?" gives
		/// -1, "3" gives instance 3, and a token that is not an integer makes the lookup return
		/// null.
		/// </summary>
		internal override SectionEnv findPathAtSubnodes(SupportClass.Tokenizer path, Env env){
			Env instEnv = new Env(env, this);
			if(!path.HasMoreTokens()){
				return new SectionEnv(this, instEnv);
			}
			
			String instanceNoStr = path.NextToken();
			if(System.String.CompareOrdinal("?", instanceNoStr) == 0){
				instEnv.setFormInstanceNo(-1);
			}
			else{
				try {
					instEnv.setFormInstanceNo(System.Int32.Parse(instanceNoStr));
				} catch(System.Exception){
					return null;
				}
			}
			
			return base.findPathAtSubnodes(path, instEnv);
		}

		// Utilities for form instance manipulation
		public int[] getInstanceNo(Env env){
			int [] instanceNo = (int [])rootFormNoTable[env.RootNo];
			if(instanceNo == null){
				instanceNo = new int[]{};
				setInstanceNo(env, instanceNo);
				if(dbg.verbose)
					Console.Out.WriteLine(("Form.getInstanceNo: path=" + path(env) + " instanceNo=null"));
			}
			if(dbg.verbose){
				Console.Out.Write(("Form.getInstanceNo: path=" + path(env) + "= ["));
				for(int i=0; i<instanceNo.Length; i++)
					Console.Out.Write((instanceNo[i] + ","));
				Console.Out.WriteLine("]");
			}
			return instanceNo;
		}

		public void setInstanceNo(Env env, int[] instanceNo){
			rootFormNoTable[env.RootNo] = instanceNo;
			if(dbg.verbose) {
				Console.Out.Write(("Form.setInstanceNo: path=" + path(env) + "= ["));
				for(int i=0; i<instanceNo.Length; i++)
					Console.Out.Write((instanceNo[i] + ","));
				Console.Out.WriteLine("]");
			}
		}

		/// <summary>
		/// Linear search of the stored array for env's instance number.
		/// </summary>
		public bool existInstanceNo(Env env){
			int instanceNo = env.getFormInstanceNo();
			int [] instances = getInstanceNo(env);
			for(int i=0; i<instances.Length; i++)
				if(instances[i] == instanceNo)
					return true;
			return false;
		}

		/// <summary>
		/// Finds the single instance whose _Enclosure equals enclNo. E.g. instances [0,5,7] with
		/// enclosures 12,40,12: 40 returns 5, while 12 matches twice and returns -1. It also
		/// returns -1 for nothing, undefined or no match.
		/// </summary>
		public int enclToInstance(Env env, Value enclNo){
			if(enclNo.Nothing || enclNo.Undefined)
				return -1;
			
			int encl = enclNo.Int; // Actually it's an node number
			int instanceNo = -1;
			int[] instancesFound = getInstanceNo(env);
			Env instanceEnv = new Env(env);
			// Try finding an instance exist that has the enclNo matching the wanted encl
			for(int i = 0; i < instancesFound.Length; i++) {
				instanceEnv.setFormInstanceNo(instancesFound[i]);

				Value valOfSelfEnclNo = _Enclosure.getValue(instanceEnv);
				if(!valOfSelfEnclNo.Nothing && !valOfSelfEnclNo.Undefined && valOfSelfEnclNo.Int == encl) {
					if(instanceNo == -1) {
						// Holds the array index, not the instance number; it is turned into an
						// instance number at the end.
						instanceNo = i;
					}else {
						return -1;
					}
				}
			}
			if(instanceNo == -1)	
				return -1; // It wasn't possible to find any matching instances.
			else
				return instancesFound[instanceNo];
		}

		/// <summary>
		/// Passes only when the root exists and fewer than MaxInstances instances are stored; it
		/// does not check whether formInstance is already present.
		/// </summary>
		public bool goodInstanceNo(int rootNo, int formInstance){
			Env instanceEnv = new Env(rootNo, this, formInstance);
			if(!instanceEnv.rootNoExist())
				return false; 
			int maxInstancesNo = maxInstances.getValue(instanceEnv).Int;
			if(!(getInstanceNo(instanceEnv).Length < maxInstancesNo))
				return false; 
			return true; 
		}

		/// <summary>
		/// Fails if the root is missing, MaxInstances is reached or the instance already exists.
		/// Otherwise it appends formInstance, wakes observers, fixes _RootNo and _MultNo, and runs
		/// the global wakeup.
		/// </summary>
		public BArg cmDCBCreateForm(int rootNo, int formInstance){
			Env rootFormEnv = new Env(rootNo, this, formInstance);
			if(!rootFormEnv.rootNoExist()) {
				return BArg.FAIL;
			}
			int maxInstancesNo = maxInstances.getValue(rootFormEnv).Int;
			if(!(getInstanceNo(rootFormEnv).Length < maxInstancesNo)) {
				return BArg.FAIL;
			}
			if(!existInstanceNo(rootFormEnv)) {
				// Instance 0 is the root form and gets no 406 callback.
				if(formInstance != 0) // Unless root form
					DomKnow.Callback(new BArg(406, this, rootFormEnv));
				// Ticks divided by 10000 gives milliseconds, used only for the Dbg.time output.
				long startTime = DateTime.Now.Ticks/10000;
				int[] instances = getInstanceNo(rootFormEnv);
				int[] instances1 = new int[instances.Length + 1];
				Array.Copy(instances, 0, instances1, 0, instances.Length);
				instances1[instances.Length] = formInstance;
				setInstanceNo(rootFormEnv, instances1);
				// Both branches do the same work; this one also measures and prints timings.
				if(timeCreated == DomKnow.timestamp) {
					long dt1 = DateTime.Now.Ticks/10000 - startTime;
					// Wake up everybody who depends on Form
					this.__FormDepNotUnusedConstants.wakeObservers(new Env(rootNo, this, formInstance));
					this.__FormDepNotUnusedConstants.wakeIndirectRemoteObservers(new Env(rootNo, this, formInstance));
					// Create all (inherited) constant attributes and references
					this._RootNo.setValue(new Env(rootNo, this, formInstance), ValueInt.New(rootNo), true);
					this._MultNo.setValue(new Env(rootNo, this, formInstance), ValueInt.New(formInstance), true);
					long dt2 = DateTime.Now.Ticks/10000 - startTime;
					if(DomKnow.droot.wakeup != null && ! Section.evalStopped) {
						DomKnow.droot.wakeup.run();
					}
					long dt3 = DateTime.Now.Ticks/10000 - startTime;
					if(Dbg.time){
						Console.Out.WriteLine("cmDCBCreateForm dt1="+dt1+" Wake FormDepNUC: dt2="+dt2+" Wakeup.run: dt3="+dt3);
					}
					long dt4 = DateTime.Now.Ticks/10000 - startTime;
					if(Dbg.time) Console.Out.WriteLine(("Execution time for System.out.println = " + (dt4 - dt3)));
				}else {
					// Wake up everybody who depends on Form
					this.__FormDepNotUnusedConstants.wakeObservers(new Env(rootNo, this, formInstance));
					this.__FormDepNotUnusedConstants.wakeIndirectRemoteObservers(new Env(rootNo, this, formInstance));
					// Create all (inherited) constant attributes and references
					this._RootNo.setValue(new Env(rootNo, this, formInstance), ValueInt.New(rootNo), true);
					this._MultNo.setValue(new Env(rootNo, this, formInstance), ValueInt.New(formInstance), true);
					if(DomKnow.droot.wakeup != null && ! Section.evalStopped) {
						DomKnow.droot.wakeup.run();
					}
				}
				return BArg.OK;
			}else {
				return BArg.FAIL;
			}
		}

		/// <summary>
		/// With no instance in env it returns a 311 reply: the caller's single parameter, if there
		/// is one, followed by one Meta per stored instance.
		/// </summary>
		public override BArg cmDCBGetMetaData(BArg arg, Env env){
			if(env.FormInstanceNoUsed){
				if(DomKnow.dbg) Console.Out.WriteLine("Form::cmDCBGetMetaData call super");
				return base.cmDCBGetMetaData(arg, env);
			}
			else{
				BArg barg = new BArg(311, this, env);
				if(arg.paramLength() == 1){
					barg.appendParam(arg.getParam(0));
				}
				int[] instanceNo = getInstanceNo(env);
				for(int i = 0; i < instanceNo.Length; i ++) {
					env.setFormInstanceNo(instanceNo[i]);
					barg.appendParam(BParam.mkBParam(new Meta(1, this, env)));
				}
				env.deleteFormInstanceNo();
				if(DomKnow.dbg) Console.Out.WriteLine("Form::cmDCBGetMetaData");
				return barg;
			}
		}

		/// <summary>
		/// Without an instance number it deletes the first stored instance again and again; each
		/// call removes it from the table, so the loop ends once the array is empty or missing.
		/// </summary>
		public BArg cmDCBDeleteForm(BArg arg, Env env){
			if(env.FormInstanceNoUsed == false){
				while(true) {
					int[] instances = (int[])rootFormNoTable[env.RootNo];
					if(instances != null && instances.Length > 0) {
						cmDCBDeleteForm(arg, new Env(env.RootNo, this, instances[0]));
					}
					if(!(instances != null && instances.Length > 0))
						break;
				}
				return BArg.OK;
			}else {
				DomKnow.Callback(new BArg(407, this, env));
				
				int formInstance = env.getFormInstanceNo();
				if(DomKnow.dbg) Console.Out.WriteLine("Form::cmDCBDeleteForm() formInstance=" + formInstance);
				if(existInstanceNo(env)) {
					// The instance is walked while it is still listed, before it is removed.
					traverse(arg, env);
					int[] instances = getInstanceNo(env);
					int m, n;
					// existInstanceNo has just found formInstance, so the copy without it is one
					// element shorter.
					int[] instance1 = new int[instances.Length - 1];
					for(m = 0, n = 0; m < instances.Length;m++) {
						if(instances[m] != formInstance) {
							instance1[n++] = instances[m];
						}
					}
					setInstanceNo(env, instance1);
					// Wake up those who need to reEval themselves
					if(DomKnow.droot.wakeup != null && !Section.evalStopped)
						DomKnow.droot.wakeup.run();
					return BArg.OK;
				}else {
					return BArg.FAIL;
				}
			}
		}

		/// <summary>
		/// Fails if env has no instance, the source instance is missing, or the target number
		/// (parameter 0) already exists. E.g. moving 2 to 5 turns [0,2,3] into [0,5,3].
		/// </summary>
		public override BArg cmDCBRenumberInstance(BArg arg, Env env){
			Env toEnv = new Env(env);
			toEnv.inst = BParam.getValueInt(arg.getParam(0));
			if(env.FormInstanceNoUsed == false || !existInstanceNo(env) || existInstanceNo(toEnv)) {
				return BArg.FAIL;
			}else {
				DomKnow.Callback(new BArg(407, this, env));
				if(Dbg.dcNotify)
					Console.Out.WriteLine("Form::cmDCBRenumberInstance() from=" + env.inst + " to=" + toEnv.inst);
				
				int[] instances = getInstanceNo(env);
				for(int i = 0; i < instances.Length; i++) {
					if(instances[i] == env.inst) {
						instances[i] = toEnv.inst;
						break;
					}
				}
				// Walks the tree with the old number, then _MultNo is set and callback 406 is sent
				// for the new number.
				traverse(arg, env);
				// Update new _Multno
				this._MultNo.setValue(toEnv, ValueInt.New(toEnv.inst), true);
				DomKnow.Callback(new BArg(406, this, toEnv));
				return BArg.OK;
			}
		}
	} // End of Form
}
