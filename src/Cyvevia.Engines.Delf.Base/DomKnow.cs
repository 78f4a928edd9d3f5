namespace Cyvevia.Engines.Delf.Base
{
	using System;
	using System.Collections;

	/// <summary>
	/// The root of the form tree and the engine's entry point. The generated rule assembly
	/// (Root.dll, type "Root") derives from it, builds its forms as sub nodes and sets droot;
	/// the host sends its commands through run_dcNotify and gets notifications through Callback.
	/// Every command is one step of time (timestamp), which the stored values use for undo.
	/// </summary>
	public abstract class DomKnow : Section
	{
		public const int cmDCBGetData = BArg.CmDCBGetData, cmDCBCreateForm = BArg.CmDCBCreateForm, cmDCBCreateRoot = BArg.CmDCBCreateRoot,
			cmDCBDeleteForm = BArg.CmDCBDeleteForm, cmDCBDeleteRoot = BArg.CmDCBDeleteRoot, cmDCBEndlessAdd = BArg.CmDCBEndlessAdd,
			cmDCBEndlessClrList = BArg.CmDCBEndlessClrList, cmDCBEndlessDelete = BArg.CmDCBEndlessDelete, cmDCBEndlessInsert = BArg.CmDCBEndlessInsert,
			cmDCBGetDefault = BArg.CmDCBGetDefault, cmDCBGetMetaData = BArg.CmDCBGetMetaData, cmDCBGetType = BArg.CmDCBGetType,
			cmDCBIsLocked = BArg.CmDCBIsLocked, cmDCBReadData = BArg.CmDCBReadData, cmDCBReset = BArg.CmDCBReset,
			cmDCBSendMessage = BArg.CmDCBSendMessage, cmDCBSetData = BArg.CmDCBSetData, cmDCBSetDefault = BArg.CmDCBSetDefault,
			cmDCBTreeTraverser = BArg.CmDCBTreeTraverser, cmDCBUndo = BArg.CmDCBUndo, cmDCBSetLock = BArg.CmDCBSetLock,
			cmDCBWriteData = BArg.CmDCBWriteData, cmDCBCutUndo = BArg.CmDCBCutUndo, cmDCBReEvalOneAttr = BArg.CmDCBReEvalOneAttr,
			cmDCBRenumberInstance = BArg.CmDCBRenumberInstance, cmNfBRedraw = BArg.CmNfBRedraw, cmNfBUserAppMsg = BArg.CmNfBUserAppMsg;

		public static DomKnow droot;
		public static int timestamp;
		public static bool dbg, standalone, callbackToATB, saveToStream, ioError;
		public static sbyte[] outputByteArray;
		public static FileBinP in_Renamed, out_Renamed;
		internal static PreemptiveContext preemptiveContext = new PreemptiveContext();
		/// <summary>Country of person numbers (752 Sweden, 578 Norway).</summary>
		public static int country = 752;
		public static System.Globalization.CompareInfo collator = System.Globalization.CultureInfo.CurrentCulture.CompareInfo;
		/// <summary>Name categories of the nodes; index 0 is the base name.</summary>
		public static string[] nameCategories = { "" };
		public static int nameCategory;
		static readonly ArrayList roots = new ArrayList();
		static System.IO.TextWriter stdOut;

		public Wakeup wakeup = new Wakeup();
		/// <summary>Form names by form index.</summary>
		public string[] subNodeName;
		public bool useStringApiForCallback;
		/// <summary>Events the forms declare, by name.</summary>
		public Hashtable eventDefs = new Hashtable();
		ArrayList readToc; int readPos; string readVersion; int readRoot;

		protected DomKnow() : base(null, null, "Root", -1) { }

		public override string getNodeSubClassName() { return "Root"; }
		public override int getMetaType() { return Meta.MetaRoot; }
		public override string path(Env env) { return Convert.ToString(env.RootNo); }

		public static bool Debug { get { return dbg; } set { dbg = value; } }

		/// <summary>Trace output goes to this file while set; null sends it back to the console.</summary>
		public static string Log
		{
			set
			{
				if (stdOut == null) stdOut = Console.Out;
				else if (Console.Out != stdOut) { Console.Out.Flush(); Console.Out.Close(); }
				Console.SetOut(value == null ? stdOut : new System.IO.StreamWriter(value, true) { AutoFlush = true });
			}
		}

		public static int nameCatIndex() { return nameCategory; }
		public int nameCatLength() { return nameCategories.Length; }

		public static int[] RootNo { get { return (int[])roots.ToArray(typeof(int)); } }
		public static bool rootNoExist(int root) { return roots.Contains(root); }

		/// <summary>A form's attributes get priorities from the rules; the generated root sets them.</summary>
		public virtual int Priorities { set { } }

		public virtual Type[] getEventArgTypes(string eventName)
		{
			EventDef d = (EventDef)eventDefs[eventName];
			return d == null ? null : d.argType;
		}

		public void wake(Attr a, int prio, int root, int inst, int row) { wakeup.wake(a, prio, root, inst, row); }

		public int findFormIndex(Form f) { return Array.IndexOf(subNode, f); }

		/// <summary>Reads "root form [inst]"; a path that goes on below the form gives null.</summary>
		public Meta findForm(string path)
		{
			string[] t = path.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			int root, inst = -1, f;
			if (t.Length < 2 || t.Length > 3 || !int.TryParse(t[0], out root)) return null;
			if ((f = Array.IndexOf(subNodeName, t[1])) < 0) return null;
			if (t.Length == 3 && t[2] != "?" && !int.TryParse(t[2], out inst)) return null;
			return new Meta(root, f, -1, inst, -1, t.Length == 3 ? Meta.MetaInstance : Meta.MetaForm);
		}

		/// <summary>Reads "root form inst name ..." down the tree.</summary>
		public SectionEnv findPath(string path)
		{
			SupportClass.Tokenizer t = new SupportClass.Tokenizer(path);
			int root;
			if (!t.HasMoreTokens() || !int.TryParse(t.NextToken(), out root)) return null;
			Env env = new Env(root);
			if (!t.HasMoreTokens()) return new SectionEnv(this, env);
			string form = t.NextToken();
			for (int i = 0; i < subNode.Length; i++)
				if (subNode[i] != null)
				{
					SectionEnv s = subNode[i].findPath(t, form, env);
					if (s != null) return s;
				}
			return null;
		}

		public SectionEnv findSection(Meta m)
		{
			if (m.form < 0 || m.form >= subNode.Length) return m.form == -1 ? new SectionEnv(this, new Env(m.root)) : null;
			Form f = (Form)subNode[m.form];
			if (m.attr <= 0) { Env e = new Env(m.root, f, m.inst); e.row = m.row; return new SectionEnv(f, e); }
			return f.findSection(m);
		}

		/// <summary>Sends a notification to the host (or to the test bench); a standalone engine without one goes on alone.</summary>
		public static BArg Callback(BArg arg)
		{
			if (callbackToATB) return ATB.atb.callback(arg);
			if (standalone && Cyvevia.Engines.Delf.Base.Callback.OnDoBCallback == null) return BArg.OK;
			return Cyvevia.Engines.Delf.Base.Callback.doBCallback(arg);
		}

		public static Arg run_dcNotify(Arg a) { return BArg.barg2arg(run_dcNotify(BArg.arg2barg(a))); }

		/// <summary>Runs one command of the host, then the recalculations it woke.</summary>
		public static BArg run_dcNotify(BArg arg)
		{
			if (arg == null) return BArg.FAIL;
			timestamp++;
			if (dbg) Console.Out.WriteLine(Dbg.TimerStr + "run_dcNotify " + arg);
			BArg res;
			try
			{
				res = droot.dcNotify(arg);
				if (droot.wakeup != null && !Section.evalStopped && arg.command != BArg.CmDCBRunAFewAgain) droot.wakeup.run();
			}
			catch (UndoException)
			{
				Section.terminateDetectionReset();
				res = BArg.FAIL;
			}
			return res;
		}

		internal virtual BArg dcNotify(BArg arg)
		{
			Section.terminateDetectionReset();
			Env env = new Env(arg.root);
			switch (arg.command)
			{
				case cmDCBCreateRoot:
					if (rootNoExist(arg.root)) return BArg.FAIL;
					roots.Add(arg.root);
					foreach (Section s in subNode) if (s is Form f && f.timeCreated != timestamp) f.cmDCBCreateForm(arg.root, 0);
					return BArg.OK;
				case cmDCBDeleteRoot:
					if (!rootNoExist(arg.root)) return BArg.FAIL;
					foreach (Section s in subNode) if (s is Form f) f.cmDCBDeleteForm(new BArg(cmDCBDeleteForm), new Env(arg.root, f));
					roots.Remove(arg.root);
					return BArg.OK;
				case cmDCBCreateForm:
					return form(arg) == null ? BArg.FAIL : form(arg).cmDCBCreateForm(arg.root, arg.inst);
				case cmDCBDeleteForm:
					return form(arg) == null ? BArg.FAIL : form(arg).cmDCBDeleteForm(arg, new Env(arg.root, form(arg), arg.inst));
				case BArg.CmDCBStopEvaluation: Section.evalStopped = true; return BArg.OK;
				case BArg.CmDCBStartEvaluation: Section.evalStopped = false; return BArg.OK;
				case BArg.CmDCBEnableUndo: AttrValue.undoEnabled = true; return BArg.OK;
				case BArg.CmDCBDisableUndo: AttrValue.undoEnabled = false; return BArg.OK;
				case BArg.CmDCBGetUndoTime: return new BArg(cmDCBGetData, this, env, new BParam(ValueInt.New(timestamp), Type.typeInt));
				case BArg.CmDCBRunAFewAgain: return preemptiveContext.resume();
				case BArg.CmDCBReEvalAll:
					if (!rootNoExist(arg.root)) return BArg.FAIL;
					reEvalRoot(arg.root);
					return BArg.OK;
				case cmDCBUndo:
				case cmDCBCutUndo:
					// An undo goes back to the state before the previous command.
					if (arg.command == cmDCBUndo) timestamp -= 2;
					foreach (Section s in subNode) if (s != null) s.traverse(arg, new Env(arg.root));
					return BArg.OK;
				case cmDCBWriteData: return writeData(arg);
				case cmDCBReadData:
				case BArg.CmDCBReadOneForm:
					return readData(arg);
			}
			SectionEnv se = findSection(BArg.getMeta(arg));
			return se == null ? BArg.FAIL : se.section.execCmd(arg, se.env);
		}

		/// <summary>Wakes every computed attribute of each form instance of the root: they are recalculated after the command.</summary>
		void reEvalRoot(int root)
		{
			foreach (Section s in subNode)
				if (s is Form f)
					foreach (int inst in f.getInstanceNo(new Env(root, f)))
						foreach (Attr a in f.attr) if (a != null && a.expr != null) wake(a, a.Prio, root, inst, -1);
		}

		Form form(BArg arg) { return arg.form >= 0 && arg.form < subNode.Length ? subNode[arg.form] as Form : null; }

		static string param(BArg arg, int i) { return BParam.getValue(arg.getParam(i)).String; }

		/// <summary>Writes the root's form instances (or the one form addressed) to the file in param 0, versioned by param 1.</summary>
		BArg writeData(BArg arg)
		{
			if (!rootNoExist(arg.root) || arg.paramLength() < 2) return BArg.FAIL;
			ioError = false;
			out_Renamed = FileBinP.openFileWrite(new System.IO.FileInfo(param(arg, 0)), param(arg, 1));
			out_Renamed.putHeader();
			out_Renamed.putRootNo(arg.root);
			foreach (Section s in subNode)
				if (s is Form f && (arg.form < 0 || form(arg) == f)) f.traverse(arg, new Env(arg.root, f));
			out_Renamed.close();
			out_Renamed = null;
			return ioError ? BArg.FAIL : BArg.OK;
		}

		/// <summary>Reads the form instances of the file in param 0 into the root, one form per step; evaluation waits until all are in, then the root is recalculated.</summary>
		BArg readData(BArg arg)
		{
			if (!rootNoExist(arg.root) || arg.paramLength() < 2) return BArg.FAIL;
			ioError = false;
			readVersion = param(arg, 1);
			in_Renamed = FileBinP.openFileRead(new System.IO.FileInfo(param(arg, 0)), readVersion);
			if (!in_Renamed.Header) { in_Renamed.close(); in_Renamed = null; return BArg.FAIL; }
			readToc = new ArrayList();
			foreach (FileTOCEntry e in in_Renamed.TOC)
				if (arg.form < 0 || (form(arg) != null && form(arg).name[0] == e.form)) readToc.Add(e);
			readPos = 0;
			readRoot = arg.root;
			PreemptiveReadData ctx = new PreemptiveReadData(true, true, arg, new Env(arg.root), true, Section.evalStopped, false, false);
			preemptiveContext = ctx;
			Section.evalStopped = true;
			BArg res;
			do res = preemptiveContext.resume(); while (preemptiveContext is PreemptiveReadData && res == BArg.OK && readToc != null);
			return res;
		}

		internal BArg readOneRoot_nextForm()
		{
			PreemptiveReadData ctx = (PreemptiveReadData)preemptiveContext;
			if (readPos >= readToc.Count) { ctx.loop_readEachForm = false; return BArg.OK; }
			FileTOCEntry e = (FileTOCEntry)readToc[readPos++];
			foreach (Section s in subNode)
				if (s is Form f && f.name[0] == e.form)
				{
					Env env = new Env(readRoot, f, e.inst);
					if (!f.existInstanceNo(env)) f.cmDCBCreateForm(readRoot, e.inst);
					// After the seek the instance header comes first; the values follow in tree order.
					if (!in_Renamed.seekTo(e.form, e.inst) || in_Renamed.getNo(new System.Text.StringBuilder()) != e.inst) ctx.fail = true;
					else f.traverse(new BArg(cmDCBReadData, readRoot, readPos, -1, e.inst, -1, null), env);
				}
			if (ioError) ctx.fail = true;
			return BArg.OK;
		}

		internal BArg readData_finished()
		{
			PreemptiveReadData ctx = preemptiveContext as PreemptiveReadData;
			bool fail = ctx == null || ctx.fail || ioError;
			if (in_Renamed != null) in_Renamed.close();
			in_Renamed = null;
			readToc = null;
			Section.evalStopped = ctx != null && ctx.evalStopSaved;
			preemptiveContext = new PreemptiveContext();
			// Only entered values are in the file: the computed ones come back by recalculation.
			if (!fail) reEvalRoot(readRoot);
			return fail ? BArg.FAIL : BArg.OK;
		}
	}
}
