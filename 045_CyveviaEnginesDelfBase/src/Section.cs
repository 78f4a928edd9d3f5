namespace Cyvevia.Engines.Delf.Base
{
	using System;
	using System.Collections;

	/// <summary> Base class for data model tree.  This is the base class of all
	/// kinds of nodes in the Model tree.  A full tree represents the complete
	/// state of the application.  The tree is composed of four different types
	/// of nodes:
	/// <p>
	/// <ul>
	/// <li>Page &#151 The page is the root of one tree.  A page node has the ability
	/// to manage a whole tree, that means distribute method invocations over all
	/// tree nodes.
	/// <li>Endless &#151 An endless node represents (optically) a list.  It has the
	/// innovative capability to have sub nodes on a unlimited (endless) number of rows.
	/// From the logical point of view it appears to have only one sub node on 
	/// runtime.
	/// <li>Group &#151 (not yet implemented).  A group node is used to structure the
	/// tree on logical basis.
	/// <li>Field &#151 A field node typically represents one attribute in the database.
	/// Fields may be the leaves of the tree, though possible (not fully tested) to 
	/// have sub nodes, too.
	/// </ul>
	/// </p>
	/// <p>
	/// <h4>Calling of methods called &quot;Callback Methods&quot;</h4>
	/// For every method invocation you have to call the execCmd method of the root node.
	/// </p>
	/// </summary>
	/// <seealso cref="Root">
	/// </seealso>
	/// <seealso cref="Page">
	/// </seealso>
	/// <seealso cref="Group">
	/// </seealso>
	/// <seealso cref="Field">
	/// </seealso>
	/// <seealso cref="Endless">
	/// </seealso>

	public abstract class Section
	{/// <summary> </summary>
		virtual public int NodeNo
		{
			get
			{
				return nodeNo;
			}
			
		}
		/// <summary> Sets attribute endlessCtrl to the passed value.
		/// The attribute <code>endlessCtrl</code> determines if sub node access
		/// to this or a super node is necessary. If <code>endlessCtrl</code>
		/// is true, the sub nodes of this node are controlled from a surrounding
		/// endless structure. In other words, control from super node. Otherwise,
		/// controlled from sub node.
		/// If other nodes than endless nodes are affected by an endless structure,
		/// these nodes can be controlled by means of the endlessCtrl attribute.
		/// Setting endlessCtrl to true controls the affected nodes from the
		/// super node.
		/// </summary>
		/// <param name="value">the endlessCtrl value.
		/// </param>
		virtual public bool EndlessCtrl
		{
			set
			{
				endlessCtrl = value;
			}
			
		}
		/// <summary>Helper variables for debugging. </summary>
		public const int TerminateDetection_traceLen = 20;
		/// <summary>Index of the row count sub node of an endless node. </summary>
		public const int ROWCOUNT = 0;
		/// <summary>Index of the minimum rows sub node of an endless node. </summary>
		public const int MINROWS = 1;
		/// <summary>Index of the maximum rows sub node of an endless node. </summary>
		public const int MAXROWS = 2;
		/// <summary>Index of the current row sub node of an endless node. </summary>
		public const int CURRROW = 3;
		
		/// <summary>Experiment variable: used to stop evaluation if necessary. </summary>
		public static int terminateDetectionCnt = 0;
		/// <summary>Section name </summary>
		public string[] name;
		/// <summary>Parent section </summary>
		public Section parent;
		/// <summary>Sub sections </summary>
		public Section[] subNode;
		/// <summary>Event handler instances, or null </summary>
		public EventHandler[] eventHandler;
		/// <summary>Flag to indicate, that node is under control of someother
		/// node (e.g. in scrolled list, explicite setting of focus/scroll point
		/// without side effects). </summary>
		public bool endlessCtrl = false;
		/// <summary>Root node </summary>
		public Form formRoot;
		/// <summary>Symbolic number </summary>
		public int nodeNo;
		/// <summary>reference for quick section searching (e.g. MAA 001234) </summary>
		public System.Collections.Hashtable subNodeHash;
		/// <summary>Flag that indicates, that the method buildRef has already been called.
		/// This is a helper flag to prevent nearly <tt>log(n!)</tt> calls
		/// AND <tt>n</tt> embedded refs in toString() method, but only 1 call 
		/// in total!  Where <tt>n</tt> = number of nodes.
		/// </summary>
		public bool buildRef_hasBeenCalled = false;
		/// <summary>Number of setData - commands that indicate NON-termination. </summary>
		public static int TerminateDetection_maxSetDataCnt = 10000000;
		
		/// <summary>Experiment variable: used to stop evaluation if necessary. </summary>
		public static bool evalStopped = false;
		public static bool initiateForm = false;


		/// <summary> Default constructur, sets all attributes to initial values.</summary>
		internal Section():this(null, null, - 1)
		{
		}

		/// <summary> Special constructor.  This constructur is not limited in the number
		/// of name strings [String[]] - constructor.
		/// </summary>
		/// <param name="formRoot">site of this root section.  It depends on the type of
		/// node which formRoot is required.
		/// </param>
		/// <param name="parent">parent section (n-ary tree - section).
		/// </param>
		/// <param name="name">complete name of this section.
		/// </param>
		/// <param name="nodeNo">inode number.
		/// </param>
		internal Section(Form formRoot, Section parent, string[] name, int nodeNo)
		{
			this.formRoot = formRoot;
			this.parent = parent;
			this.name = name;
			this.nodeNo = nodeNo;
			if (formRoot == null)
			{
				if (Dbg.nodeNo)
					System.Console.Out.WriteLine("Section formRoot=null name=" + name + " nodeNo=" + nodeNo);
				
			}
			else
			{
				// Nodes with a negative number, or built before the form's node table exists, are
				// not registered; otherwise a later node with the same number replaces the earlier
				// entry.
				if (formRoot.node != null && nodeNo >= 0)
				{
					formRoot.node[nodeNo] = this;
					// Attr nodes are also entered in the attr table under the same number.
					if (this is Attr)
						formRoot.attr[nodeNo] = (Attr) this;
				}
			}
		}

		/// <summary> Normal constructor.  Initializes all attributes of the
		/// node in the data model tree.
		/// </summary>
		/// <param name="formRoot">site of this root section.  It depends on the type of
		/// node which formRoot is required.
		/// </param>
		/// <param name="parent">parent of this node (in the data model tree).
		/// </param>
		/// <param name="name">name of this node (in the model tree).
		/// </param>
		/// <param name="nodeNo">inode number.
		/// </param>
		internal Section(Form formRoot, Section parent, string name, int nodeNo)
		{
			this.formRoot = formRoot;
			this.parent = parent;
			this.name = new string[1]{name};
			this.nodeNo = nodeNo;
			if (formRoot == null)
			{
				if (Dbg.nodeNo)
					System.Console.Out.WriteLine("Section formRoot=null name=" + name + " nodeNo=" + nodeNo);
				
			}
			else
			{
				if (formRoot.node != null && nodeNo >= 0)
				{
					formRoot.node[nodeNo] = this;
					if (this is Attr)
						formRoot.attr[nodeNo] = (Attr) this;
				}
			}
		}

		/// <summary> Node subclass type constructor.  Initializes all attributes of the
		/// node in the data model tree.
		/// </summary>
		/// <param name="formRoot">site of this root section.  It depends on the type of
		/// node which formRoot is required.
		/// </param>
		/// <param name="parent">parent of this node (in the data model tree).
		/// </param>
		/// <param name="nodeNo">inode number.
		/// </param>
		internal Section(Form formRoot, Section parent, int nodeNo)
		{
			this.formRoot = formRoot;
			this.parent = parent;
			this.nodeNo = nodeNo;
			if (formRoot == null)
			{
				if (Dbg.nodeNo)
					System.Console.Out.WriteLine("Section formRoot=null name=??" + " nodeNo=" + nodeNo);
			}
			else
			{
				// This constructor leaves name null, so basename gives "?" and catName,
				// matchCatName and nodeInfo will throw on such a node.
				if (formRoot.node != null && nodeNo >= 0)
				{
					formRoot.node[nodeNo] = this;
				}
			}
		}
		/// <summary> Returns the string describing the node subclass.
		/// </summary>
		/// <returns> string containing page node subclass description.
		/// </returns>
		public abstract string getNodeSubClassName();
		/// <summary> Calculates the node type mask.
		/// </summary>
		/// <returns> bit mask of node type.
		/// </returns>
		public abstract int getMetaType();
		/// <summary> This method evaluates the root node tree (i.e.
		/// the data model).  This method is called whenever the dbra
		/// is set up.  It should be overwritten by subclasses
		/// of this class to enable expression evaluation (whatever
		/// this means for the different types of nodes).
		/// </summary>
		/// <param name="env">section environment.
		/// </param>
		public virtual Value eval(Env env)
		{
			return null;
		}
		/// <summary> Sets internal flag, that indicates new evaluation of node.
		/// This method has to be implemented by subclasses.
		/// </summary>
		/// <param name="env">section environment
		/// </param>
		public virtual void  reEval(Env env)
		{
		}
		/// <summary> Resets the variable terminateDetectionCnt.  This method
		/// has to be called at the beginning of eval.
		/// </summary>
		public static void terminateDetectionReset()
		{
			terminateDetectionCnt = 0;
		}
		/// <summary> Increments the counter after a setData - call (experimental only in
		/// eval process). This method has to be called in the method setData
		/// of an Attr (or subclasses thereof only!).  Eval will be terminated
		/// if terminateDetectionCnt > TerminateDetection_maxSetDataCnt.
		/// </summary>
		public static void  terminateDetectionIncrement()
		{
			terminateDetectionCnt++;
			// Tracing starts once the counter passes the limit, and an UndoException aborts
			// evaluation after TerminateDetection_traceLen more calls, e.g. at 10000021 with the
			// default values. A limit of zero or less turns tracing off but still throws once the
			// count exceeds traceLen plus the limit.
			if (TerminateDetection_maxSetDataCnt > 0 && terminateDetectionCnt > TerminateDetection_maxSetDataCnt)
				Dbg.traceTerminationProblem();
			if (terminateDetectionCnt > TerminateDetection_maxSetDataCnt + TerminateDetection_traceLen)
				throw new UndoException();
		}
		/// <summary> Finds a node in the node tree with the given path expression.
		/// This method has to be implemented by subclasses.  The
		/// path is normally composed of several names of nodes in
		/// the data model tree.
		/// Return path independent from node this method is called.
		/// </summary>
		/// <param name="path">Section path expression.
		/// </param>
		/// <param name="nextToken">next token in path token sequence.
		/// </param>
		/// <returns> sectionEnv if found, null otherwise. 
		/// </returns>
		public virtual SectionEnv findPath(SupportClass.Tokenizer path, string nextToken, Env env)
		{
			// A node matches either by its base name or by a category name of the form
			// basename!category; only on a match is the rest of the path handed to the sub nodes.
			if (nextToken.Equals(basename()) || matchCatName(nextToken))
			{
				return findPathAtSubnodes(path, env);
			}
			else
			{
				return null;
			}
		}
		/// <summary> Builds a reference to a node (in fact it creates a reference path
		/// to this node.  This serves to identify a node in the data model tree.  The
		/// reference is american style, that means it starts with the root node's name
		/// and delimiter characters as specified in DBRA, normally &quot;.&quot;.  If
		/// a node is already referenced there is nothing to do for this node.
		/// </summary>
		public virtual void  buildRef()
		{
			buildRef_hasBeenCalled = true;
		}
		/// <summary> Generalized traversal method, used to invoke arbitrary commands
		/// on all the nodes of a tree.
		/// </summary>
		/// <param name="arg">command parameterization (i.e. which callback operation).
		/// </param>
		public virtual void  traverse(BArg arg, Env env)
		{
			if (DomKnow.dbg)
				System.Console.Out.WriteLine("Section::traverse: path=" + path(env));
			// The pre-step runs on a node before its children and the post-step after them, so
			// read and write markers bracket each subtree and the end marker of a parent follows
			// those of its children.
			preTraverseCmd(arg, env);
			if (subNode != null)
			{
				for (int i = 0; i < subNode.Length; i++)
				{
					if (subNode[i] != null)
						subNode[i].traverse(arg, env);
				}
			}
			postTraverseCmd(arg, env);
		}
		internal void  preTraverseCmd(BArg arg, Env env)
		{
			switch (arg.command)
			{
				
				case DomKnow.cmDCBUndo: 
					thisCmDCBUndo(arg, env); break;
				
				case DomKnow.cmDCBCutUndo: 
					thisCmDCBCutUndo(arg, env); break;

				case DomKnow.cmDCBReset:
					thisCmDCBReset(arg, env); break;
				
				case DomKnow.cmDCBReadData:  
					thisCmDCBReadData(arg, env); break;
				
				case DomKnow.cmDCBWriteData:  
					thisCmDCBWriteData(arg, env); break;
				
				case DomKnow.cmDCBTreeTraverser:
					thisCmDCBTreeTraverser(arg, env); break;
				
				case DomKnow.cmDCBDeleteForm:
					thisCmDCBDeleteForm(arg, env); break;
				
				case DomKnow.cmDCBEndlessAdd:
					thisCmDCBEndlessAdd(arg, env); break;
				
				case DomKnow.cmDCBEndlessInsert:
					thisCmDCBEndlessInsert(arg, env); break;
				
				case DomKnow.cmDCBEndlessDelete:
					thisCmDCBEndlessDelete(arg, env); break;
				
				case DomKnow.cmDCBEndlessClrList:
					thisCmDCBEndlessClrList(arg, env); break;
				
				case DomKnow.cmDCBRenumberInstance:
					thisCmDCBRenumberInstance(arg, env); break;
				
				case DomKnow.cmNfBRedraw:
					thisCmNfBRedraw(arg, env); break;
				
				default:
				{
					break;
				}
			}
		}
		internal void  postTraverseCmd(BArg arg, Env env)
		{
			switch (arg.command)
			{
				
				case DomKnow.cmDCBReadData: 
					thisCmDCBReadDataPost(arg, env); break;
				
				case DomKnow.cmDCBWriteData: 
					thisCmDCBWriteDataPost(arg, env); break;
				
				case DomKnow.cmDCBEndlessAdd: 
					thisCmDCBEndless_Post(arg, env); break;
				
				case DomKnow.cmDCBEndlessInsert: 
					thisCmDCBEndless_Post(arg, env); break;
				
				case DomKnow.cmDCBEndlessDelete: 
					thisCmDCBEndless_Post(arg, env); break;
				
				case DomKnow.cmDCBEndlessClrList: 
					thisCmDCBEndless_Post(arg, env); break;
				
				case DomKnow.cmDCBGetDefault: 
					break;
				
				case DomKnow.cmDCBGetMetaData: 
					break;
				
				case DomKnow.cmDCBGetType: 
					break;
				
				case DomKnow.cmDCBIsLocked: 
					break;
				
				default: 
				{
					break;
				}
			}
		}
		
		/// <summary> main procedure performing command given as parameter and returning
		/// a correspondingly command.  There are new Commands e.g. reset()
		/// which yield cmDCBReset.
		/// </summary>
		/// <param name="arg">command to perform.
		/// </param>
		/// <returns> result of performance of command.
		/// </returns>
		internal BArg execCmd(BArg arg, Env env)
		{
			if (DomKnow.dbg)
			{
				System.Console.Out.WriteLine(Dbg.TimerStr + "Section::execCmd: arg=" + arg.ToString());
			}
			
			// Commands without a case here, such as undo or redraw, return FAIL; they only act
			// when delivered through traverse.
			switch (arg.command)
			{
				
				case DomKnow.cmDCBGetData: 
					/*   integer code meaning getting of data value	*/ 
					return cmDCBGetData(arg, env);
				
				case DomKnow.cmDCBSetData: 
					/*   integer code meaning setting of data value	*/ 
					return cmDCBSetData(arg, env);
				
				case DomKnow.cmDCBGetType: 
					/*   get type	*/ 
					return cmDCBGetType(arg, env);
				
				case DomKnow.cmDCBReset: 
					/*	causes entire tree to be reset, killing the composition of
					all product attributes. resets also all endless-nodes.
					Parameters= none	*/ 
					return cmDCBReset(arg, env);
				
				case DomKnow.cmDCBEndlessAdd: 
					/* adds a new row to the specified endless data structure
					envParam = object affected;
					type = BInt; default = object name; output = new index NIL;
					IMPLEMENTED FOR ENDLESS */
					return cmDCBEndlessAdd(arg, env);
				
				case DomKnow.cmDCBEndlessInsert: 
					/* Inserts a new row to the specified endless data structure
					envParam = object affected;
					type = BInt; default = object name; output = new index NIL;
					IMPLEMENTED FOR ENDLESS */
					return cmDCBEndlessInsert(arg, env);
				
				case DomKnow.cmDCBEndlessDelete: 
					/* removes a row to the specified endless data structure
					envParam = object affected;
					type = BInt; default = object name; output = new index NIL;
					IMPLEMENTED FOR ENDLESS */
					return cmDCBEndlessDelete(arg, env);
				
				case DomKnow.cmDCBEndlessClrList: 
					return cmDCBEndlessClrList(arg, env);
				
				case DomKnow.cmDCBGetMetaData: 
					/*   get meta data of sub nodes	*/ 
					return cmDCBGetMetaData(arg, env);
				
				case DomKnow.cmDCBSendMessage: 
					/*   integer code for Event invocation	*/ 
					return cmDCBSendMessage(arg, env);
				
				case DomKnow.cmDCBReadData: 
					/*   read all data from data base	*/ 
					return cmDCBReadData(arg, env);
				
				case DomKnow.cmDCBWriteData: 
					/*   write	all data from data base	*/ 
					return cmDCBWriteData(arg, env);
				
				case DomKnow.cmDCBTreeTraverser: 
					/*   traverse all nodes	*/ 
					return cmDCBTreeTraverser(arg, env);
				
				case DomKnow.cmDCBSetDefault: 
					/*   set default value	*/ 
					return cmDCBSetDefault(arg, env);
				
				case DomKnow.cmDCBGetDefault: 
					/*   get default value	*/ 
					return cmDCBGetDefault(arg, env);
				
				case DomKnow.cmDCBIsLocked: 
					/*   is locked	*/ 
					return cmDCBIsLocked(arg, env);
				
				case DomKnow.cmDCBSetLock: 
					/*   set locked/unlocked	*/ 
					return cmDCBSetLock(arg, env);
				
				case DomKnow.cmDCBReEvalOneAttr: 
					/* Re Eval one Attr NOT yet Implemented for ENDLESS */
					return cmDCBReEvalOneAttr(arg, env);
				
				case DomKnow.cmDCBRenumberInstance: 
					/* renumber instance numbers */
					return cmDCBRenumberInstance(arg, env);
				
				default: 
					return BArg.FAIL;
				}
		}
		
		/// <summary>This implementation of findPath is only valid for attributes!
		/// GroupNode and EndlessNode have different implementations.
		/// </summary>
		/// <seealso cref="findPath">
		/// </seealso>
		internal virtual SectionEnv findPathAtSubnodes(SupportClass.Tokenizer path, Env env)
		{
			Env newEnv = env;

			if (DomKnow.dbg)
			{
				System.Console.Out.WriteLine(Dbg.TimerStr + "findPathAtSubnodes: path= " + this.path(env));
			}
			// An exhausted path means this node is the target, found with the environment as it
			// stood.
			if (!path.HasMoreTokens())
				return new SectionEnv(this, env);
			
				/*  take 'son'of expression, pass on to descendant	*/
			
			System.String nextToken = path.NextToken();
			
			if (DomKnow.dbg)
			{
				System.Console.Out.WriteLine(Dbg.TimerStr + "findPathAtSubnodes: path= " + this.path(env) + " nextToken= " + nextToken);
			}
			// Only pages and endless nodes read a row selector: "?" clears the row number, so the
			// current row applies, and an integer such as "3" fixes row 3. A token that does not
			// parse as an integer falls through and is looked up as a sub node name.
			if (this is Page || this is Endless)
			{
				/* If page or endless */
				/* Check for current row */
				if (nextToken.Equals("?"))
				{
					newEnv = new Env(env);
					newEnv.deleteEndlessRowNo();
					if (!path.HasMoreTokens())
						return new SectionEnv(this, newEnv);
					nextToken = path.NextToken();
				}
				else
				{
					try
					{
						int rowNr = System.Int32.Parse(nextToken);
						newEnv = new Env(env);
						newEnv.setEndlessRowNo(rowNr);
						if (!path.HasMoreTokens())
							return new SectionEnv(this, newEnv);
						nextToken = path.NextToken();
					}
						/* Doesn't look like a row expression
						* Assume it is a regular attribute name... */
					catch (System.Exception)
					{
					}
					
				}
			}
			
			SectionEnv sectionEnv;
			// The name cache is tried first; on a miss the sub nodes are scanned in order and the
			// first match is cached under its base name, so the next lookup of the same name is a
			// single hash access.
			if (subNodeHash != null)
			{
				Section tmpSubNode = (Section) subNodeHash[nextToken];
				if (tmpSubNode != null)
				{
					if (DomKnow.dbg)
					{
						System.Console.Out.WriteLine("Hash entry found: " + nextToken + " " + tmpSubNode);
					}
					return tmpSubNode.findPath(path, nextToken, newEnv);
				}
				else
				{
					if (DomKnow.dbg)
					{
						System.Console.Out.WriteLine("No Hash entry found: nextToken = " + nextToken);
					}
				}
			}
			
			/*   search for nextToken in subnode names	*/
			if (subNode != null)
			{
				for (int i = 0; i < subNode.Length; i++)
				{
					// This scan assumes no null entries in subNode, unlike traverse and
					// cmDCBGetMetaData, which skip them.
					sectionEnv = subNode[i].findPath(path, nextToken, newEnv);
					if (sectionEnv != null)
					{
						/* hash union for form of table subnodes */
						if (subNodeHash != null)
						{
							subNodeHash[subNode[i].basename()] = subNode[i];
						}
						return sectionEnv;
					}
				}
			}
			return null;
		}
		/// <summary> method to initialize the hash table of subnodes. called with recursive calls
		/// from the page root node. check where to place the respective objekt even for the
		/// form of table with calls of the components. field objects can already be 
		/// searched on the part of the page also realised.
		/// </summary>
		public void  initSubNodeHash()
		{
			if (subNode != null)
			{
				if (this is Page)
				{
					// Only pages get a cache; other nodes keep subNodeHash null and always scan
					// their sub nodes.
					subNodeHash = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
				}
			}
		}
		/// <summary> call method for fields to make a shortcut for the fields on page level
		/// independent from the  group level.
		/// </summary>
		public void  initSubNodeHashShortCut()
		{
			// Fields below a group are also registered in the nearest page's cache, under their
			// base name and under every category form, so page-level lookups skip the group
			// levels. Fields sitting directly under a page are left out here.
			if (this is Field && parent != null && !(parent is Page))
			{
				Section page = findParentPage();
				if (page != null)
				{
					if (Dbg.nodeNo)
					{
						System.Console.Out.WriteLine("HashTable Field path=" + path(new Env()));
						System.Console.Out.WriteLine("page path = " + page.path(new Env()));
					}
					
					if (page.subNodeHash != null)
					{
						page.subNodeHash[basename()] = this;
						if (Dbg.nodeNo)
							System.Console.Out.WriteLine("subNodeHash.put( " + path(new Env()) + ")");
						for (int i = 0; i < DomKnow.nameCategories.Length; i++)
						{
							System.String str = catName(i) + "!" + DomKnow.nameCategories[i];
							page.subNodeHash[str] = this;
						}
					}
				}
			}
		}
		/// <summary> Finds the nearest page above this section.
		/// </summary>
		/// <returns> parent page, or null if there is none.
		/// </returns>
		public Section findParentPage()
		{
			if (parent == null)
				return null;
			else if (parent is Page)
				return parent;
			else
				return parent.findParentPage();
		}
		/// <summary> Returns the base name of this section.
		/// </summary>
		/// <returns> base name, or &quot;?&quot; if the section has no name.
		/// </returns>
		internal System.String basename()
		{
			if (name != null)
			{
				return name[0];
			}
			else
			{
				return "?";
			}
		}
		/// <summary> Returns name category of current section.
		/// Returns empty string if index is out of bounds ...
		/// </summary>
		/// <returns> string.
		/// </returns>

		internal System.String catName()
		{
			// Returns an empty string if the category index lies beyond the names this section
			// holds.
			if (DomKnow.nameCatIndex() < name.Length)
			{
				return name[DomKnow.nameCatIndex()];
			}
			else
			{
				return "";
			}
		}
		/// <summary> Returns name category of current section.
		/// Returns empty string if index is out of bounds ...
		/// </summary>
		/// <returns> string.
		/// </returns>
		internal System.String catName(int cat)
		{
			if (cat < name.Length)
			{
				return name[cat];
			}
			else
			{
				return "";
			}
		}
		/// <summary> Matches the name category expression with the
		/// current section.  This method performs also the check
		/// for existance of the name category separator.
		/// </summary>
		/// <param name="nameExclamCat">node name applying to the scheme
		/// &lt;basename&gt; &#146!&#146; &lt;category&gt; e.g. 
		/// 1001234!ship_to_address
		/// </param>
		/// <returns> true if nameExclamCat is matching current section,
		/// false otherwise.
		/// </returns>
		internal virtual bool matchCatName(System.String nameExclamCat)
		{
			// A name with no '!' never matches a category. A match needs one exact
			// basename!category pair from nameCategories, using this section's name at the same
			// index.
			if (nameExclamCat.IndexOf('!') < 0)
				return false;
			else
			{
				bool rc = false;
				for (int i = 0; i < DomKnow.nameCategories.Length; i++)
				{
					System.String str = catName(i) + "!" + DomKnow.nameCategories[i];
					if (nameExclamCat.Equals(str))
					{
						rc = true;
					}
				}
				return rc;
			}
		}

		public virtual System.String path(Env env)
		{
			if (parent != null)
			{
				System.String parentPath = parent.path(env);
				// Each level adds its base name after a space, with the root number from the
				// environment in front, e.g. root 2 with nodes a and b yields "2 a b".
				return (parentPath.Length > 0?parentPath + " ":System.Convert.ToString(env.RootNo) + " ") + basename();
			}
			else
				return System.Convert.ToString(env.RootNo) + " " + basename();
		}

		internal virtual System.String nodeInfo()
		{
			System.String str = getNodeSubClassName();
			System.String[] cat = DomKnow.nameCategories;
			for (int i = 0; i < name.Length; i++)
			{
				// Empty names are skipped, and category suffixes are added only from index 1 on,
				// so the base name is never shown with a category.
				if (name[i] != "")
				{
					str += " ";
					str += name[i];
					if (i > 0)
					{
						if (cat[i] != "")
						{
							str += "!" + cat[i];
						}
					}
				}
			}
			return str;
		}

		/* This method is called by the Form implementation.
		Normally, UserApp messages are delivered to the focused
		element (actually FieldDB2 nodes), but this is not true
		for all controls. */
		public virtual void  injectEvent(Env env, Env paramEnv, System.String eventName)
		{
			injectEvent(env, paramEnv, eventName, false);
		}
		
		internal void  injectEvent(Env dummy, Env env, System.String eventName, bool viaCmNfBUserAppMsg)
		{
			if (Dbg.action)
				System.Console.Out.WriteLine(Dbg.TimerStr + "Section::injectEvent(" + env + ", " + eventName + ") path=" + path(env) + " evH.length = " + (eventHandler == null?"null":System.Convert.ToString(eventHandler.Length)));
			
			if (parent != null && parent is Endless)
			{
				env = new Env(env);
				env.row = ((Attr) parent.subNode[CURRROW]).getValue(env).Int;
				if (env.row < 0 || env.row >= ((Attr) parent.subNode[ROWCOUNT]).getValue(env).Int)
				{
					return ;
				}
			}

			// applicationMessage directly in a form (not in group or endless)
			if (!viaCmNfBUserAppMsg && eventHandler != null)
			{
				for (int i = 0; i < eventHandler.Length; i++)
				{
					// A handler returning true stops the event here, so neither later handlers on
					// this node nor any parent see it.
					if (eventHandler[i].handleEvent(env, eventName))
					{
						/* error occured while handling event */
						return ;
					}
				}
			}

			/* propagate up in the section tree hierarchy or at root level enter inject event
			* via DomKnow */
			if (!viaCmNfBUserAppMsg && parent != null)
				parent.injectEvent(dummy, env, eventName);
			else
			{

				// submit applicationMessage directly in root node hierarchy
				BArg result = new BArg(DomKnow.cmNfBUserAppMsg, this, env);
				result.appendParam(BParam.mkBParam(eventName));

				// append event arguments to parameter list
				Type[] eventArgTypes = DomKnow.droot.getEventArgTypes(eventName);
				// Each local binding of the environment becomes one event argument, typed by
				// position from the event's declared argument types, so the bindings must not
				// outnumber those types.
				for (int i = 0; i < env.NumberOfLocalBindings; i++)
				{
					result.appendParam(new BParam(env.getLocalBinding(i), eventArgTypes[i]));
				}
				DomKnow.Callback(result);

				if (DomKnow.dbg)
					System.Console.Out.WriteLine("Root.Section::injectEvent(" + env + ", " + eventName + ") path=" + path(env));
			}
		}
		
		internal virtual BArg cmDCBGetData(BArg arg, Env env)
		{
			return BArg.FAIL; // Return unknown!
		}
		public virtual BArg cmDCBSetData(BArg arg, Env env)
		{
			return BArg.FAIL;
		}
		public virtual BArg cmDCBGetType(BArg arg, Env env)
		{
			return BArg.FAIL;
		}
		internal virtual BArg cmDCBReset(BArg arg, Env env)
		{
			// Observers are woken before the tree is reset, and the reset then walks this node and
			// all its descendants.
			if (formRoot != null)
				formRoot.__FormDep.wakeObservers(env);
			traverse(arg, env);
			return BArg.OK;
		}
		/*
		* Dummy methods for Endless related subclass commands
		*/
		internal virtual BArg cmDCBEndlessAdd(BArg arg, Env env)
		{
			return BArg.FAIL;
		}
		
		internal virtual BArg cmDCBEndlessInsert(BArg arg, Env env)
		{
			return BArg.FAIL;
		}
		
		internal virtual BArg cmDCBEndlessDelete(BArg arg, Env env)
		{
			return BArg.FAIL;
		}
		
		internal virtual BArg cmDCBEndlessClrList(BArg arg, Env env)
		{
			return BArg.FAIL;
		}
		
		public virtual BArg cmDCBGetMetaData(BArg arg, Env env)
		{
			if (subNode != null)
			{
				BArg result = new BArg(DomKnow.cmDCBGetMetaData, this, env);
				// A single incoming parameter is a prefix and goes back first, ahead of the
				// metadata entries.
				if (arg.paramLength() == 1)
				{
					result.appendParam(arg.getParam(0)); // prefix string play them back
				}
				for (int i = 0; i < subNode.Length; i++)
				{
					// Sub nodes whose base name starts with an underscore are internal and left
					// out of the metadata. A node without a name has base name "?" and is
					// included.
					if (subNode[i] != null)
					if (subNode[i].basename()[0] != '_')
					{
						// do not give back internal nodes starting with underbar
						if (DomKnow.dbg)
							System.Console.Out.WriteLine("adding " + subNode[i].name[0]);
						result.appendParam(BParam.mkBParam(new Meta(subNode[i], env)));
					}
				}
				if (DomKnow.dbg)
				{
					System.Console.Out.WriteLine("Section::cmDCBGetMetaData result=" + result.ToString());
				}
				return result;
			}
			else
			{
				return BArg.FAIL;
			}
		}
		
		internal virtual BArg cmDCBSendMessage(BArg arg, Env env)
		{
			// receive a Message from Java (from the GFF Form)
			if (DomKnow.dbg)
			{
				System.Console.Out.WriteLine("cmDCBSendMessage arg.paramLength()=" + System.Convert.ToString(arg.paramLength()));
				System.Console.Out.WriteLine("cmDCBSendMessage arg=" + arg);
			}
			// Parameter 0 is the event name; parameters 1 and up are pushed as local values, e.g.
			// three parameters push two values and pop two afterwards. Push and pop must stay
			// balanced, so a throwing handler would leave the extra values on the stack.
			for (int i = 1; i < arg.paramLength(); i++)
			{
				env.push(BParam.getValue(arg.getParam(i)));
			}
			injectEvent(env, env, BParam.getValue(arg.getParam(0)).String);

			env.pop(arg.paramLength() - 1);
			return BArg.OK;
		}
		
		internal virtual BArg cmDCBReadData(BArg arg, Env env)
		{
			traverse(arg, env);
			return BArg.OK;
		}
		
		internal virtual BArg cmDCBWriteData(BArg arg, Env env)
		{
			traverse(arg, env);
			return BArg.OK;
		}
		
		internal virtual BArg cmDCBTreeTraverser(BArg arg, Env env)
		{
			traverse(arg, env);
			return BArg.OK;
		}
		
		internal virtual BArg cmDCBSetDefault(BArg arg, Env env)
		{
			return BArg.FAIL;
		}
		
		internal virtual BArg cmDCBGetDefault(BArg arg, Env env)
		{
			return BArg.FAIL;
		}
		
		public virtual BArg cmDCBIsLocked(BArg arg, Env env)
		{
			return BArg.FAIL;
		}
		
		public virtual BArg cmDCBSetLock(BArg arg, Env env)
		{
			return BArg.FAIL;
		}
		
		internal virtual BArg cmDCBReEvalOneAttr(BArg arg, Env env)
		{
			return BArg.FAIL;
		}
		
		public virtual BArg cmDCBRenumberInstance(BArg arg, Env env)
		{
			return BArg.FAIL;
		}
		/* --- traversal methods for callback processing --- */

		internal virtual void  thisCmDCBUndo(BArg arg, Env env)
		{
		}
		internal virtual void  thisCmDCBCutUndo(BArg arg, Env env)
		{
		}
		internal virtual void  thisCmDCBReset(BArg arg, Env env)
		{
		}
		internal virtual void  thisCmDCBReadData(BArg arg, Env env)
		{
			DomKnow.in_Renamed.getName(name[0]); 
		}
		internal virtual void  thisCmDCBReadDataPost(BArg arg, Env env)
		{
			DomKnow.in_Renamed.getEndMarker();
		}
		internal virtual void  thisCmDCBWriteData(BArg arg, Env env)
		{
			DomKnow.out_Renamed.putName(name[0], this);
		}

		internal virtual void  thisCmDCBWriteDataPost(BArg arg, Env env)
		{
			DomKnow.out_Renamed.putEndMarker(this);
		}
		
		internal virtual void  thisCmDCBDeleteForm(BArg arg, Env env)
		{
		}
		
		internal virtual void  thisCmDCBTreeTraverser(BArg arg, Env env)
		{
			// On a leaf cmDCBGetMetaData returns the shared FAIL, so a new BArg is used instead
			// of changing the shared object's command.
			BArg result = cmDCBGetMetaData(arg, env);
			if (result == BArg.FAIL)
				result = new BArg(DomKnow.cmDCBTreeTraverser, this, env);
			result.command = DomKnow.cmDCBTreeTraverser;
			DomKnow.Callback(result);
		}
		
		internal virtual void  thisCmDCBEndlessAdd(BArg arg, Env env)
		{
		}
		
		internal virtual void  thisCmDCBEndlessInsert(BArg arg, Env env)
		{
		}
		
		internal virtual void  thisCmDCBEndlessDelete(BArg arg, Env env)
		{
		}
		
		internal virtual void  thisCmDCBEndlessClrList(BArg arg, Env env)
		{
		}
		
		internal virtual void  thisCmDCBEndless_Post(BArg arg, Env env)
		{
		}
		
		internal virtual void  thisCmDCBRenumberInstance(BArg arg, Env env)
		{
		}
		
		internal virtual void  thisCmNfBRedraw(BArg arg, Env env)
		{
		}
	}
}
