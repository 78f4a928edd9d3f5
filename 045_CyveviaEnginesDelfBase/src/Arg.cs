namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	/// A ComputationalClass to java arg.
	/// </summary>
	public class Arg
	{
		// Argument constructor constants.
		public static Arg OK = new Arg(0, "OK");
		/// <summary>
		/// Shared instances; callers test for failure by reference equality, so a separately built
		/// Arg with -1 does not match.
		/// </summary>
		public static Arg FAIL = new Arg(-1, "FAIL");
		
		// Class parts.
		public int command;
		public string path;
		public string[] dataList;
		/// <summary>
		/// Read cursor for nextString; appendString leaves it unchanged.
		/// </summary>
		internal int dataListIndex;
		
		/// <summary>
		/// An Arg constructor.
		/// </summary>
		public Arg()
		{
			command = 0;
			path = null;
			dataList = null;
			dataListIndex = 0;
		}
		
		/// <summary>
		/// An Arg constructor
		/// </summary>
		/// <param name="command"> the command.</param>
		public Arg(int command)
		{
			this.command = command;
			path = "";
			dataList = null;
			dataListIndex = 0;
		}
		
		/// <summary>
		/// An Arg constructor
		/// </summary>
		/// <param name="command"> the command.</param>
		/// <param name="path"> The Arg's path.</param>
		public Arg(int command, string path)
		{
			this.command = command;
			this.path = path;
			dataList = null;
			dataListIndex = 0;
		}
		
		/// <summary>
		/// An Arg constructor
		/// </summary>
		/// <param name="command"> the command.</param>
		/// <param name="path"> The Arg's path.</param>
		/// <param name="dataList"> A string list of data.</param>
		public Arg(int command, string path, string[] dataList)
		{
			this.command = command;
			this.path = path;
			this.dataList = dataList;
			dataListIndex = 0;
		}

        public static Arg mkArg(int command, string path, string[] dataList)
		{
			return new Arg(command, path, dataList);
		}
		
		/// <summary>
		/// Return data field command of aArg.
		/// </summary>
		public static int getCommand(Arg a)
		{
			return a.command;
		}
		
		/// <summary>
		/// Return data field path of aArg.
		/// </summary>
		public static string getPath(Arg a)
		{
			return a.path;
		}
		
		/// <summary>
		/// Return lenght of data field dataList of aArg.
		/// </summary>
		public static int getDataListLength(Arg a)
		{
			if (a.dataList != null)
				return a.dataList.Length;
			else
				return 0;
		}
		
		/// <summary>
		/// Return i'th data item of dataList field of aArg. Return null if no such data item.
		/// </summary>
		public static string getDataList(Arg a, int i)
		{
			// A negative index is not guarded and throws instead of returning null.
			if (a.dataList != null && i < a.dataList.Length)
				return a.dataList[i];
			else
				return null;
		}
		
		/// <summary>
		/// Copies into a new array one slot longer, so each append costs O(n).
		/// </summary>
		public void appendString(string s)
		{
			// Append an item at the end; the dataListIndex is not affected.
			string[] dl = dataList;
			if (dl != null)
			{
				dataList = new string[dl.Length + 1];
                for (int i = 0; i < dl.Length; i++)
                {
                    dataList[i] = dl[i];
                }
				dataList[dl.Length] = s;
			}
			else
			{
				dataList = new string[1];
				dataList[0] = s;
			}
		}

        public string nextString()
        {
            // Throws when dataList is null; only indexes inside the list return items.
            if (dataListIndex < dataList.Length)
                return dataList[dataListIndex++];
            else
                return null;
        }
		
		public int tag()
		{
			return 0;
		}
		
		public override string ToString()
		{
			// The command is printed by name through BArg, so codes from both Arg and BArg go
			// through the same table.
			string s = "(" + BArg.commandToString(command) + ", \"" + path + "\"";
			if (dataList != null)
			{
				for (int i = 0; i < dataList.Length; i++)
				{
					s = s + " [" + i + "]=(" + dataList[i] + ")";
				}
			}
			s = s + ")";
			return s;
		}
	}
}
