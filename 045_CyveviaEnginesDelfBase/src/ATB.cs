using System;
namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	/// Application Test Bench.
	/// Utility for testing the domknow application programming interface.
	/// Also capable of going through a specification file and verifying expected values.
	/// </summary>
	public class ATB
	{
		/// <summary>
		/// Holds the instance built last; SB reaches the engine through this field, so an ATB has
		/// to exist before expectations are set.
		/// </summary>
		public static ATB atb;
		public static bool verbose = true;
		public static bool verbose2 = false;
		public static Value Nothing = ValueNothing.valueNothing;
		public static Value Undefined = ValueUndefined.valueUndefined;
		
		/// <summary>
		/// Initializes a new instance of the ATB class.
		/// </summary>
		public ATB()
		{
			// Makes the engine run standalone and send its callbacks to the ATB, which keeps the
			// expectation table current.
			DomKnow.standalone = true;
			DomKnow.callbackToATB = true;
			atb = this;
		}

        /// <summary>
        /// The callback function.
        /// </summary>
        public virtual BArg callback(BArg arg)
        {
            // Only command 402 is handled, and it records the new value of the attribute in the
            // table; every other command is just acknowledged.
            int command = arg.command;
            switch (command)
            {
                case 402:
                    sb.redraw(new Path(arg), BParam.getValue( arg.params_Renamed[0]));
                    break;
            }
            // Always replies with command 401 and a Nothing parameter, whatever the incoming
            // command was.
            return new BArg(401, DomKnow.droot, new Env(), new BParam(ValueNothing.valueNothing, null));
        }
        
        /// <summary>
        /// Establish an expectation that an attribute should have some specific value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="value">The expected value.</param>
		public void expect(Path path, int value)
		{
			sb.expect(path, ValueInt.New(value));
		}

        /// <summary>
        /// Establish an expectation that an attribute should have some specific value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="value">The expected value.</param>
		public void expect(Path path, double value)
		{
			sb.expect(path, ValueDouble.New(value));
		}

        /// <summary>
        /// Establish an expectation that an attribute should have some specific value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="value">The expected value.</param>
		public void expect(Path path, bool value)
		{
			// Booleans are stored as Int 1 or 0, so an expectation of true matches only the Int 1.
			sb.expect(path, ValueInt.New(value ? 1 : 0));
		}
		
        /// <summary>
        /// Establish an expectation that an attribute should have some specific value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="value">The expected value.</param>
		public void expect(Path path, string value)
		{
			sb.expect(path, ValueString.New(value));
		}
		
        /// <summary>
        /// Establish an expectation that an attribute should have some specific value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="valueList">The expected value.</param>
		public void expect(Path path, Value[] valueList)
		{
			sb.expect(path, ValueList.New(valueList));
		}

        /// <summary>
        /// Establish an expectation that an attribute should have some specific value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="value">The expected value.</param>
		public void expect(Path path, Value value)
		{
			sb.expect(path, value);
		}

        /// <summary>
        /// Remove an expectation that an attribute should have some value.
        /// </summary>
        /// <param name="path">The attribute reference to remove expection for.</param>
		public void forget(Path path)
		{
			sb.forget(path);
		}
		
        /// <summary>
        /// Remove all expectations that an attribute should have some value.
        /// </summary>
		public void forgetAll()
		{
			sb.forgetAll();
		}
		
        /// <summary>
        /// Verify that all established expectations are met.
        /// </summary>
        /// <returns>True on success and false otherwise.</returns>
        public bool verify()
        {
            return sb.verify();
        }

        /// <summary>
        /// To be used when DomKnow is not standalone and does not have a callback to an ATB. EXPERIMENTAL!
        /// </summary>
        /// <returns>Always false.</returns>
        public bool verifyByTraverse()
		{
			// Placeholder that verifies nothing.
			return false;
		}
		
        /// <summary>
        /// Set an attribute with the supplied value and establish an expectation that the attribute subsequently has that value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="value">The expected value.</param>
		public void setAndExpect(Path path, int value)
		{
			setAndExpect(path, ValueInt.New(value));
		}

        /// <summary>
        /// Set an attribute with the supplied value and establish an expectation that the attribute subsequently has that value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="value">The expected value.</param>
		public void setAndExpect(Path path, double value)
		{
			setAndExpect(path, ValueDouble.New(value));
		}

        /// <summary>
        /// Set an attribute with the supplied value and establish an expectation that the attribute subsequently has that value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="value">The expected value.</param>
		public void setAndExpect(Path path, bool value)
		{
			setAndExpect(path, ValueInt.New(value ? 1 : 0));
		}

        /// <summary>
        /// Set an attribute with the supplied value and establish an expectation that the attribute subsequently has that value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="value">The expected value.</param>
		public void setAndExpect(Path path, string value)
		{
			setAndExpect(path, ValueString.New(value));
		}

        /// <summary>
        /// Set an attribute with the supplied value and establish an expectation that the attribute subsequently has that value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="valueList">The expected value.</param>
		public void setAndExpect(Path path, Value[] valueList)
		{
			setAndExpect(path, ValueList.New(valueList));
		}

        /// <summary>
        /// Set an attribute with the supplied value and establish an expectation that the attribute subsequently has that value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="value">The expected value.</param>
		public void setAndExpect(Path path, Value value)
		{
			// Reads back after the set: expect stores the attribute's current value too, so any
			// rule that changed it shows up as a diff.
			setData(path, value);
			expect(path, value);
		}

        /// <summary>
        /// Set an attribute's value with a supplied int value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="val">The new value.</param>
		public void setData(Path path, int val)
		{
			setData(path, ValueInt.New(val));
		}
		
        /// <summary>
        /// Set an attribute's value with a supplied double value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="val">The new value.</param>
		public void setData(Path path, double val)
		{
			setData(path, ValueDouble.New(val));
		}
		
        /// <summary>
        /// Set an attribute's value with a supplied bool value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="val">The new value.</param>
		public void setData(Path path, bool val)
		{
			setData(path, ValueInt.New(val ? 1 : 0));
		}
		
        /// <summary>
        /// Set an attribute's value with a supplied string value.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="val">The new value.</param>
		public void setData(Path path, string val)
		{
			setData(path, ValueString.New(val));
		}

        /// <summary>
        /// Set an attribute's value with a supplied Value valuelist.
        /// Used when asigning a tree.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="valueList">The new value.</param>
		public void setData(Path path, Value[] valueList)
		{
			setData(path, ValueList.New(valueList));
		}

        /// <summary>
        /// Set an attribute's value with a supplied Value val.
        /// </summary>
        /// <param name="path">The attribute reference.</param>
        /// <param name="val">The new value.</param>
		public void setData(Path path, Value val)
		{
			// Command 317 carries the new value; the true flag in the parameter is passed on as it
			// is.
			BArg a = new BArg(317, path.meta());
			a.appendParam(new BParam(val, true, null));
			if (verbose)
			{
				Console.Out.WriteLine(path.ToString() + " := " + val);
			}
			BArg res = DomKnow.run_dcNotify(a);
			// Failures are only printed, never thrown, so the test goes on running after a failed
			// set.
			if (res == null || res == BArg.FAIL)
				showError(path, res);
		}

        public void injectEvent(Path path, string eventName)
        {
            // Command 116 takes the event name first in dataList and then the string parameters in
            // order.
            Arg a = new Arg(116, path.binToStr());
            a.dataList = new string[1];
            a.dataList[0] = eventName;
            if (verbose)
            {
                // The log shows only the event name after ":=", not its parameters.
                Console.Out.WriteLine(path.ToString() + " := " + a.dataList[0]);
            }
            Arg res = DomKnow.run_dcNotify(a);
            if (res == null || res == Arg.FAIL)
                showError(path, res);
        }

        public void injectEvent(Path path, string eventName, string param0)
        {
            Arg a = new Arg(116, path.binToStr());
            a.dataList = new string[2];
            a.dataList[0] = eventName;
            a.dataList[1] = param0;
            if (verbose)
            {
                Console.Out.WriteLine(path.ToString() + " := " + a.dataList[0]);
            }
            Arg res = DomKnow.run_dcNotify(a);
            if (res == null || res == Arg.FAIL)
                showError(path, res);
        }

        public void injectEvent(Path path, string eventName, string param0, string param1)
        {
            Arg a = new Arg(116, path.binToStr());
            a.dataList = new string[3];
            a.dataList[0] = eventName;
            a.dataList[1] = param0;
            a.dataList[2] = param1;
            if (verbose)
            {
                Console.Out.WriteLine(path.ToString() + " := " + a.dataList[0]);
            }
            Arg res = DomKnow.run_dcNotify(a);
            if (res == null || res == Arg.FAIL)
                showError(path, res);
        }

        public void endlessAdd(Path path)
        {
            // 106 adds, 109 inserts and 108 deletes a row of an endless list; only failures are
            // reported.
            Arg a = new Arg(106, path.binToStr());
            Arg res = DomKnow.run_dcNotify(a);
            if (res == null || res == Arg.FAIL) showError(path, res);
        }

        public void endlessInsert(Path path)
        {
            Arg a = new Arg(109, path.binToStr());
            Arg res = DomKnow.run_dcNotify(a);
            if (res == null || res == Arg.FAIL) showError(path, res);
        }

        public void endlessDelete(Path path)
        {
            Arg a = new Arg(108, path.binToStr());
            Arg res = DomKnow.run_dcNotify(a);
            if (res == null || res == Arg.FAIL) showError(path, res);
        }

		public virtual Value getData(Path path)
		{
			BArg a = new BArg(301, path.meta());
			BArg res = DomKnow.run_dcNotify(a);
			// A missing answer, failure, or any count other than exactly one result gives null,
			// not Undefined.
			if (res == null || res == BArg.FAIL || BArg.getCount(res) != 1)
				return null;
			else
                return BParam.getValue( BArg.getDataList(res, 0));
		}

		/// <summary>
		/// Store tree starting at path in local storage.
		/// </summary>
        public virtual void writeData(Path path, string filename, string versionTag)
		{
			BArg a = new BArg(322, path.meta());
			a.appendParam(BParam.mkBParam(filename));
			a.appendParam(BParam.mkBParam(versionTag));
			BArg res = DomKnow.run_dcNotify(a);
			if (res == null || res == BArg.FAIL)
				showError(path, res);
		}

		/// <summary>
		/// Read tree starting from path from local storage.
		/// </summary>
        public virtual void readData(Path path, string filename, string versionTag)
		{
			BArg a = new BArg(314, path.meta());
			a.appendParam(BParam.mkBParam(filename));
			a.appendParam(BParam.mkBParam(versionTag));
			BArg res = DomKnow.run_dcNotify(a);
			if (res == null || res == BArg.FAIL)
				showError(path, res);
		}


		/// <summary>
		/// Read one forme from local storage.
		/// </summary>
        public virtual void readOneForm(Path path, string filename, string versionTag)
        {
            BArg a = new BArg(329, path.meta());
            a.appendParam(BParam.mkBParam(filename));
            a.appendParam(BParam.mkBParam(versionTag));
            BArg res = DomKnow.run_dcNotify(a);
            if (res == null || res == BArg.FAIL)
                showError(path, res);
        }


        public virtual void stopEvaluation()
		{
			// An empty path aims these global commands at no particular attribute.
			Path path = new Path("");
			BArg a = new BArg(323, path.meta());
			BArg res = DomKnow.run_dcNotify(a);
			if (res == null || res == BArg.FAIL)
				showError(path, res);
		}

        public virtual void startEvaluation()
		{
			Path path = new Path("");
			BArg a = new BArg(324, path.meta());
			BArg res = DomKnow.run_dcNotify(a);
			if (res == null || res == BArg.FAIL)
				showError(path, res);
		}

        public virtual void reEval(Path path)
        {
            BArg a = new BArg(332, path.meta());
            BArg res = DomKnow.run_dcNotify(a);
            if (res == null || res == BArg.FAIL)
                showError(path, res);
        }
        
        /// <summary>
        /// Create a root in the domknow.
        /// Identified by root.
        /// </summary>
        /// <param name="root">The root id.</param>
		public virtual void createRoot(int root)
		{
            Arg a = new Arg(103, Convert.ToString(root));
			Arg res = DomKnow.run_dcNotify(a);
			if (verbose)
				Console.Out.WriteLine("CreateRoot " + root);
			// Only Arg.FAIL itself is reported; a null reply passes silently, unlike the BArg
			// methods.
			if (res == Arg.FAIL)
				showResult(res);
		}
		
        /// <summary>
        /// Delete a root in the domknow.
        /// Identified by root.
        /// </summary>
        /// <param name="root">The root id.</param>
		public virtual void deleteRoot(int root)
		{
            Arg a = new Arg(105, Convert.ToString(root));
			Arg res = DomKnow.run_dcNotify(a);
			if (res == Arg.FAIL)
				showResult(res);
		}

        /// <summary>
        /// Create a form in the domknow.
        /// Identified by root, path and inst.
        /// </summary>
        /// <param name="path">The name of the type.</param>
        /// <param name="root">The root id.</param>
        /// <param name="inst">The root inst.</param>
        public virtual void createForm(string path, int root, int inst)
        {
            // The form is named in one string: root, type path and instance, separated by spaces.
            Arg a = new Arg(102, Convert.ToString(root) + " " + path + " " + Convert.ToString(inst));
            Arg res = DomKnow.run_dcNotify(a);
            if (verbose)
                Console.Out.WriteLine("CreateForm " + path);
            if (res == Arg.FAIL)
                showResult(res);
        }

        public virtual void deleteForm(string path, int root, int inst)
        {
            Arg a = new Arg(104, Convert.ToString(root) + " " + path + " " + Convert.ToString(inst));
            Arg res = DomKnow.run_dcNotify(a);
            if (res == Arg.FAIL)
                showResult(res);
        }

        public virtual void renumberInstance(Path from, Path to)
        {
            BArg arg = new BArg(335, from.meta());
            arg.appendParam(BParam.mkBParam(to.inst_Renamed_Field));
            BArg res = DomKnow.run_dcNotify(arg);
            if (res == null || res == BArg.FAIL)
                showError(from, res);
        }

        public virtual void reset(Path path)
        {
            BArg arg = new BArg(315, path.meta());
            BArg res = DomKnow.run_dcNotify(arg);
            if (res == null || res == BArg.FAIL)
                showError(path, res);
        }

		/// <summary>
		/// Undo by one level.
		/// </summary>
		public virtual void undo()
		{
			Arg a = new Arg(120, "");
			Arg res = DomKnow.run_dcNotify(a);
			if (verbose)
				Console.Out.WriteLine("Undo ");
			if (res == Arg.FAIL)
				showResult(res);
		}

		/// <summary>
		/// Cut undo by one level.
		/// </summary>
		public virtual void cutUndo()
		{
			Arg a = new Arg(128, "");
			Arg res = DomKnow.run_dcNotify(a);
			if (verbose)
				Console.Out.WriteLine("CutUndo ");
			if (res == Arg.FAIL)
				showResult(res);
		}
		
		/// <summary>
		/// Undo to a specified timestamp.
		/// </summary>
		/// <param name="newTimeStamp">the timestamp to undo to.</param>
		public virtual void undo(int newTimeStamp)
		{
			BArg a = new BArg(320, new Path("").meta());
			// Undo to a time stamp goes through BArg command 320, unlike the one-step undo, which
			// uses Arg command 120.
			a.appendParam(ValueInt.New(newTimeStamp), false, Type.typeInt);
			BArg res = DomKnow.run_dcNotify(a);
			if (verbose)
				Console.Out.WriteLine("Undo " + newTimeStamp);
			if (res == BArg.FAIL)
				showError(new Path(""), res);
		}

		/// <summary>
		/// Enable UNDO.
		/// </summary>
		public virtual void enableUndo()
		{
			Path path = new Path("");
			BArg a = new BArg(333, path.meta());
			BArg res = DomKnow.run_dcNotify(a);
			if (res == null || res == BArg.FAIL)
				showError(path, res);
		}
		
		/// <summary>
		/// Diable UNDO.
		/// </summary>
		public virtual void disableUndo()
		{
			Path path = new Path("");
			BArg a = new BArg(334, path.meta());
			BArg res = DomKnow.run_dcNotify(a);
			if (res == null || res == BArg.FAIL)
				showError(path, res);
		}
		
		public virtual void showMetaData(Path path)
		{
			BArg a = new BArg(311, path.meta());
			BArg res = DomKnow.run_dcNotify(a);
			if (res == null || res == BArg.FAIL)
				showError(path, res);
			else
			{
                for (int i = 0; i < BArg.getCount(res); i++)
                {
                    Console.Out.WriteLine(path + " = " + BArg.getDataList(res, i));
                }
			}
		}
		
		public virtual void showData(Path path)
		{
			BArg a = new BArg(301, path.meta());
			BArg res = DomKnow.run_dcNotify(a);            
			// Nothing is printed when the read fails or does not give exactly one result.
			if (res == null || res == BArg.FAIL || BArg.getCount(res) != 1)
			{
			}
			else
			{
                Console.Out.WriteLine(path + " = " + BParam.getValue(BArg.getDataList(res, 0)));
			}
		}

		public virtual void showResult(Arg result)
		{
			if (result != null)
				Console.Out.WriteLine("result= " + result.ToString());
			else
				Console.Out.WriteLine("result= null");
		}

		/// <summary>
		/// The result is not printed; only the path is.
		/// </summary>
		public virtual void showError(Path path, BArg result)
		{
            Console.Out.WriteLine("Error: path= " + path);
		}

		public virtual void showError(Path path, Arg result)
		{
            Console.Out.WriteLine("Error: path= " + path);
		}
        
        public virtual int UndoTime
        {
            get
            {
                // No null or failure check: a failed reply throws while the first result is read.
                BArg arg = new BArg(326);

                BArg res = DomKnow.run_dcNotify(arg);
                
            return BParam.getValue(BArg.getDataList(res,0)).Int;
            }
        }

        /// <summary>
        /// Created after the constructor has set the static atb, which this table uses when it
        /// reads current values.
        /// </summary>
        internal SB sb = new SB();
	}
}
