/*
 * Steps through form instances for report loops in one of two modes. Once instances are added,
 * current indexes into instanceList and nameList, which grow together; until then current runs
 * directly through the integer range startIndex..endIndex. first, next, previous and last move
 * current, eol and bol report when it has left the valid range, and CurrentInstance and
 * CurrentName read the entry at current.
 */
namespace Cyvevia.Engines.ReportCompiler
{
	using System;
	using System.Collections;

    internal class CompilerInstanceList : CompilerListInterface
	{
		virtual public int TypeOfLoop
		{
			get
			{
				return typeOfLoop;
			}
			
		}
		virtual public int Root
		{
			get
			{
				return root;
			}
			
		}
		virtual public System.String Form
		{
			get
			{
				return form;
			}
			
		}
		virtual public int Instance
		{
			get
			{
				return instance;
			}
			
		}
		virtual public int CurrentInstance
		{
			get
			{
				// In range mode the position itself is the instance number; in list mode it is an
				// index, so callers must check eol() and bol() before reading.
				return (instanceList == null)?current:((int) instanceList[current]);
			}
			
		}
		virtual public System.String CurrentName
		{
			get
			{
				return (nameList == null)?"":((System.String) nameList[current]);
			}
			
		}
		public static int ENDLESS_LOOP = 0;
		public static int INSTANCE_LOOP = 1;
		
		internal System.Collections.ArrayList instanceList = null;
		internal System.Collections.ArrayList nameList = null;
		private int typeOfLoop;
		private int root;
		private System.String form;
		private int instance;
		private int startIndex, endIndex;
		private int current;
		
		public CompilerInstanceList(int loopType, int root, System.String form, int instance)
		{
			typeOfLoop = loopType;
			this.root = root;
			this.form = form;
			this.instance = instance;
			// The four-argument constructor leaves startIndex and endIndex at 0, so without added
			// instances the range holds the single value 0.
			current = 0;
		}
		
		public CompilerInstanceList(int loopType, int root, System.String form, int instance, int startIndex, int endIndex):this(loopType, root, form, instance)
		{
			this.startIndex = startIndex;
			this.endIndex = endIndex;
			current = startIndex;
		}

		/// <summary>
		/// An empty name is added so nameList stays as long as instanceList and CurrentName can use
		/// the same index.
		/// </summary>
		public virtual void  addInstance(int instance)
		{
			if (instanceList == null)
			{
				instanceList = new System.Collections.ArrayList();
				nameList = new System.Collections.ArrayList();
			}
			instanceList.Add(instance);
			nameList.Add("");
		}
		
		public virtual void  addInstanceAndName(int instance, System.String name)
		{
			if (instanceList == null)
			{
				instanceList = new System.Collections.ArrayList();
				nameList = new System.Collections.ArrayList();
			}
			
			instanceList.Add(instance);
			nameList.Add(name);
		}
		
		public virtual void  first()
		{
			if (instanceList != null)
			{
				current = 0;
			}
			else
			{
              current = startIndex;
			}
		}
		
		public virtual void  last()
		{
			if (instanceList != null)
			{
				current = instanceList.Count - 1;
			}
			else
			{
                current = endIndex;
			}
		}
		
		/// <summary>
		/// next stops one past the end so eol() becomes true, and previous likewise stops one
		/// before the start so bol() becomes true.
		/// </summary>
		public virtual void  next()
		{
			if (instanceList != null)
			{
				if (current < instanceList.Count)
				{
					current++;
				}
			}
			else
			{
				if (current <= endIndex)
				{
					current++;
				}
			}
		}
		
		public virtual void  previous()
		{
			if (instanceList != null)
			{
				if (current >= 0)
				{
					current--;
				}
			}
			else
			{
				if (current >= startIndex)
				{
					current--;
				}
			}
		}
		
		public virtual bool  eol()
		{
			return instanceList != null?current >= instanceList.Count:current > endIndex;
		}
		
		public virtual bool  bol()
		{
			return instanceList != null?current < 0:current < startIndex;
		}
		
		public virtual int NumberOfLoopInstances()
		{
			// The range count is inclusive: startIndex 0 and endIndex 4 give 5.
			return instanceList != null?instanceList.Count:(endIndex - startIndex) + 1;
		}
	}
}
