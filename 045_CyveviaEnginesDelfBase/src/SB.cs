using System;
using System.Collections;
using System.Text;

namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	/// Class that remembers expected attribute values.
	/// And when asked, can verify that such expectations are met.
	/// </summary>
	internal class SB
	{
		public static bool verbose = true;
		public static bool verbose2 = false; // Print many details while operating.

		/// <summary>
		/// Table mapping paths to values.
		/// </summary>		
		internal Hashtable h;

		public SB()
		{
			// Synchronized because the engine's redraw callbacks may write while the test reads
			// and verifies.
			h = Hashtable.Synchronized(new Hashtable());
		}
		
		/// <summary>
		/// Find SBEntry for path.
		/// </summary>
		public virtual SBEntry find(Path path)
		{
			// Relies on Path equality and hashing; Paths that are not equal make separate entries
			// for the same attribute.
			return (SBEntry) h[path];
		}
		
		/// <summary>
		/// Checks if this SBEntry is equal to the expected one.
		/// </summary>
		public virtual bool verify()
		{
			bool res = true;
			if (verbose2)
			{
				Console.Out.WriteLine("Verify: SB dump follows:\n" + this);
			}

            // Looks at every entry and does not stop at the first failure, so all differences get
            // printed.
            ArrayList values;
            lock (h.SyncRoot)
            {
                values = new ArrayList(h.Values);
            }
            System.Collections.IEnumerator i = values.GetEnumerator();
            while (i.MoveNext())
            {
                
                SBEntry p = (SBEntry)i.Current;

                if (!p.verify())
                {
                    res = false;
                    if (verbose)
                    {
                        Console.Out.WriteLine("Verify diff found: " + p);
                    }
                }

			}
			return res;
		}

        //----------------------------------[expect X] method----------------------------------
		
		/// <summary>
		/// Store a new entry to hasttable, but change it if it already exists.
		/// </summary>
		public virtual void expect(Path path, Value expectedValue)
		{
			SBEntry e;
			e = find(path);
			if (e != null)
			{
				e.expected = expectedValue;
				e.ignore = false;
				// The current value is read again from the engine, because a redraw before this
				// expectation may have left it out of date.
				e.current = ATB.atb.getData(path);
			}
			else
			{
				if (verbose2)
				{
					Console.Out.WriteLine("Adding: " + path + " == " + expectedValue);
				}
				h[path] = new SBEntry(path, expectedValue, ATB.atb.getData(path));
				// An expectation clears ignore, even on an entry that was made from a redraw.
				find(path).ignore = false;
			}
		}
		
		/// <summary>
		/// Remove an item from the hasttable.
		/// </summary>
		public virtual void forget(Path path)
		{
			// Removing a path without an entry does nothing.
			h.Remove(path);
		}
		
		/// <summary>
		/// Clear the hasttable.
		/// </summary>
		public virtual void forgetAll()
		{
			h.Clear();
		}
		
		/// <summary>
		/// Renew an old value with a new one, or make a new item if not exists.
		/// </summary>
		public virtual void redraw(Path path, Value newValue)
		{
			SBEntry e;
			e = find(path);
			if (e != null)
			{
				e.current = newValue;
			}
			else
			{
				if (verbose2)
				{
					Console.Out.WriteLine("Register a new redrawn path: " + path + " := " + newValue);
				}
                // A redraw of a path with no expectation stores the engine's value as both
                // expected and current and marks it ignored, so it never fails verify.
                h[path] = new SBEntry(path, ATB.atb.getData(path), ATB.atb.getData(path));
				find(path).ignore = true;
			}
		}
		
		/// <summary>
		/// Return all the strings in the hasttable item.
		/// </summary>
		/// <returns>Return all the strings in the hasttable item.</returns>
		public override string ToString()
		{
			string str = new StringBuilder().ToString();
            ArrayList values;
            lock (h.SyncRoot)
            {
                values = new ArrayList(h.Values);
            }
            System.Collections.IEnumerator i = values.GetEnumerator();

            while (i.MoveNext())
            {

                SBEntry p = (SBEntry)i.Current;
                str = str + p.ToString() + "\n";

            }
			return str;
		}

	}
}
