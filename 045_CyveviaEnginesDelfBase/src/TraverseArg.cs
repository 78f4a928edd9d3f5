/*
 * Carries one integer command, which is zero unless it is given to the constructor.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class TraverseArg
	{
		public int command;

		public TraverseArg()
		{
			command = 0;
		}

		public TraverseArg(int command)
		{
			this.command = command;
		}
	}
}
