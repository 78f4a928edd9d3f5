/*
 * Pairs a section with an Env and renders the section's path under it.
 */
using System;
namespace Cyvevia.Engines.Delf.Base
{

	public class SectionEnv
	{
		
		public Section section;
		public Env env;
		internal SectionEnv(Section s, Env e)
		{
			section = s;
			env = e;
		}
		public System.String path()
		{
			return section.path(env);
		}
	}
}
