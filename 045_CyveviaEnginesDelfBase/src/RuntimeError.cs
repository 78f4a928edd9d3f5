using System;
namespace Cyvevia.Engines.Delf.Base
{

	[Serializable()]
	public class RuntimeError:System.ApplicationException
	{
		public RuntimeError():base()
		{
		}
		public RuntimeError(System.String s):base(s)
		{
		}
	}

}
