/*
 * Pairs a form name and instance number with a file offset.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class FileTOCEntry
	{
		public string form;
		public int inst;
		public int filepos;
		public FileTOCEntry(string f, int i, int p)
		{
			form = f;
			inst = i;
			filepos = p;
		}
	}
}
