// TMEPModel's metaclass (the parent that the models' metaclass halves link to) and its shared instance.
namespace CYVEVIAModelUnit
{
    public partial class TMEPModel
    {
        public class __na5a5218dfa27facd42054388 : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public static __na5a5218dfa27facd42054388 __nb235c1e93c71e7796b98d39c = new __na5a5218dfa27facd42054388();
            public __na5a5218dfa27facd42054388() { FInstanceTypeHandle = typeof(TMEPModel).TypeHandle; }
        }
    }
}
