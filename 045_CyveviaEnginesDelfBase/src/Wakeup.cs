/*
 * Queues attributes for re-evaluation and runs them in priority order. wake packs an attribute
 * with its root, instance and row into a WakeupEntry and adds it to a sorted array queue. run and
 * runAFew repeatedly take the lowest entry, rebuild an Env from its stored coordinates and call
 * reEval on the attribute. Entries with equal keys collapse into one, because add replaces a match
 * instead of inserting beside it. The queue keeps its live elements in one array slice between
 * start and end, so removing an entry only advances start.
 */
using System;
namespace Cyvevia.Engines.Delf.Base
{
	
	
	public class Wakeup
	{
		virtual public bool Empty
		{
			get
			{
				return pq.Empty;
			}
			
		}
		
		internal PriorityQueue pq;

		public Wakeup()
		{
			pq = new PriorityQueue();
		}
		
		public Wakeup(int size)
		{
			pq = new PriorityQueue();
		}
		
		/// <summary>
		/// Loops over batches until runAFew reports an empty queue, so entries queued between or
		/// during batches are also run.
		/// </summary>
		public virtual void  run()
		{
			do
			{
			}
			while (runAFew());
		}
		
		public virtual bool runAFew()
		{
			return runAFew(1000);
		}
		
		/// <summary>
		/// Returns true while entries remain after the batch, which is what run uses to continue;
		/// the loop stops early once Min yields null.
		/// </summary>
		public virtual bool runAFew(int times)
		{
			for (int i = 0; i < times; i++)
			{
				WakeupEntry r = pq.Min;
				if (r == null)
				    break;
				// The entry stores only integer coordinates, so a fresh Env is built for each
				// re-evaluation.
				Env env = new Env(r.root, r.inst, r.row);
				int prio = r.prio;
				if (Dbg.wakeup && Dbg.verbose)
                    System.Console.Out.WriteLine("Wakeup.run exec = " + r.attr.path(env));
				r.attr.reEval(env);
			}
			return !pq.Empty;
		}
		
		public virtual void  wake(Attr a, int prio, Env env)
		{
			wake(a, prio, env.root, env.inst, env.row);
		}
		
		public virtual void  wake(Attr a, int prio, int root, int inst, int row)
		{
			if (Dbg.wakeup && Dbg.verbose)
                System.Console.Out.WriteLine("Wakeup.wake queue = " + a.path(new Env(root, inst, row)));
			pq.add(new WakeupEntry(a, prio, root, inst, row));
			if (Dbg.wakeup && Dbg.verbose2)
			{
                System.Console.Out.WriteLine("Wakeup.wake newQ = " + this.ToString());
			}
		}
		
		public override string ToString()
		{
			return "<<Wakeup>>";
		}
	}
	class PriorityQueue
	{
		virtual public bool Empty
		{
			get
			{
				return start >= end;
			}
			
		}
		/// <summary>
		/// Reading this property dequeues: it returns the lowest entry and advances start past it.
		/// </summary>
		virtual public WakeupEntry Min
		{
			get
			{
				if (start >= end)
					return null;
				return arr[start++];
			}
			
		}
		// a simple priority queue
		// inv: elements are sorted from start to end; arr[end] is always free
		// empty: start=end
		internal WakeupEntry[] arr;
		internal int max;
		internal int start; // where we start removing elements
		internal int end; // the position after the last element
		
		public PriorityQueue()
		{
			max = 100;
			arr = new WakeupEntry[max];
			start = end = 0;
		}
		
		public virtual void  add(WakeupEntry x)
		{
            int cmp;
            int l, u, work;
            WakeupEntry[] old;
            
            // An empty queue is reset to position zero, reclaiming slots freed by earlier
            // removals.
            if (start == end)
            {
            	// empty queue
            	start = end = 0;
            	arr[end++] = x;
            }
            else
            {
            	// increase array if necessary and maintain invariant
            	if (end == max)
            	{
            		// On a full array with no freed slots at the front the array doubles;
            		// otherwise the live range moves to the front, e.g. max 100, start 40, end 100
            		// leaves 60 entries at 0..59 with end 60. Either way arr[end] is free
            		// afterwards, which the append and the shifting insert rely on.
            		if (start == 0)
            		{
            			old = arr;
            			max = max * 2;
            			arr = new WakeupEntry[max];
            			Array.Copy(old, 0, arr, 0, max / 2);
            		}
            		else
            		{
            			// arr[start]=..=arr[end-1] is len = end-start
            			// move to beginning
            			Array.Copy(arr, start, arr, 0, (end) - (start));
            			end = end - start;
            			start = 0;
            		}
            	}
            	// insert new element
            	// binary search in the array from the end
            	// insert/replace if at end
            	if (x.cmp(arr[end - 1]) > 0)
            	{
            		// append
            		arr[end++] = x;
            	}
            	else
            	{
            		// do search
            		l = start;
            		u = end;
            		// Narrows [l,u) to the first slot whose entry sorts above x.
            		while (l < u)
            		{
            			// l<=m<u, m=(l+u)/2
            			// arr[l]<=x<arr[u]
            			work = (l + u) / 2;
            			cmp = x.cmp(arr[work]);
            			// A key match replaces the queued entry, so each key combination is queued
            			// at most once, holding the latest attribute.
            			if (cmp == 0)
            			{
            				// replace
            				arr[work] = x;
            				return ;
            			}
            			else if (cmp < 0)
            				u = work; // arr[l]<=x<arr[work+1]
            			else
            				l = work + 1; // arr[work]<=x<arr[u]
            		}
            		// insert
            		Array.Copy(arr, l, arr, l + 1, end - l);
            		// Entries from l onward were shifted one slot right to open slot l.
            		arr[l] = x;
            		++ end;
            	}
            }
		}
		
		/// <summary>
		/// Searches the live range with the same key order as add; returns null when the queue is
		/// empty, when x sorts above the last entry, or when no key matches.
		/// </summary>
		public virtual WakeupEntry find(WakeupEntry x)
		{
			if (start == end)
			{
				return null;
			}
			else
			{
				if (x.cmp(arr[end - 1]) > 0)
				{
					return null;
				}
				else
				{
					int cmp;
					int l = start;
					int u = end;
					while (l < u)
					{
						int work = (l + u) / 2;
						cmp = x.cmp(arr[work]);
						if (cmp == 0)
						{
							// found
							arr[work] = x;
							return arr[work];
						}
						else if (cmp < 0)
							u = work;
						else
							l = work + 1;
					}
					return null;
				}
			}
		}
	}
	class WakeupEntry
	{
		public Attr attr;
		public int prio; // main priority, with subprio (8 bits on upper part)
		public int row;
		public int subPrio; // secondary priority
		public int inst;
		public int root;

		public WakeupEntry(Attr a, int prio, int root, int inst, int row)
		{
			attr = a;
			// Values of 2^24 or more are split: bits 24 to 31 become subPrio and the low 24 bits
			// the main priority, e.g. 0x03000005 gives prio 5 and subPrio 3. Negative values take
			// the else branch unchanged.
			if (!(prio < (1 << 24)))
			{
				this.prio = prio & 0x00FFFFFF;
				subPrio = (int) ((uint) prio >> 24) & 0xFF;
			}
			else
			{
				this.prio = prio;
				subPrio = 0;
			}
			this.root = root;
			this.inst = inst;
			this.row = row;
		}
		
		/// <summary>
		/// Orders by prio, then row, then subPrio, then inst, then root, so at equal prio a lower
		/// row runs first whatever its subPrio. attr is not compared, so entries differing only in
		/// attribute compare equal.
		/// </summary>
		public int cmp(WakeupEntry re)
		{
			int cmp;
			if (prio < re.prio)
				cmp = - 1;
			else if (prio > re.prio)
				cmp = + 1;
			else if (row < re.row)
				cmp = - 1;
			else if (row > re.row)
				cmp = + 1;
			else if (subPrio < re.subPrio)
				cmp = - 1;
			else if (subPrio > re.subPrio)
				cmp = + 1;
			else if (inst < re.inst)
				cmp = - 1;
			else if (inst > re.inst)
				cmp = + 1;
			else if (root < re.root)
				cmp = - 1;
			else if (root > re.root)
				cmp = + 1;
			else
				cmp = 0;
			return cmp;
		}
		
		public bool equals(WakeupEntry re)
		{
			return prio == re.prio && subPrio == re.subPrio && root == re.root && inst == re.inst && row == re.row;
		}
		
		public override string ToString()
		{
			Env env = new Env(root, inst, row);
			if (subPrio != 0)
				return "prio=(" + prio + "," + subPrio + "):" + attr.path(env);
			else
				return "prio=" + prio + ":" + attr.path(env);
		}
	}
}
