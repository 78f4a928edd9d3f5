/*
 * A read filter whose SkipReadMd returns false, so no class name is skipped.
 */
using MvModelUnit;

namespace WeltaTix.Classes
{
    public class ReadMvClassFilter : TReadMdFilter
    {
        public override bool SkipReadMd(string className)
        {
            return false;
        }
    }
}
