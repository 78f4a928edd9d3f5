/*
 * A unit class whose static constructor runs an empty Initialization hook, with a private nested
 * class that declares a field of type TWorkInProgressMessageForm.
 */
namespace WorkInProgressMessageFormUnit.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    
    public sealed class WorkInProgressMessageFormUnit
    {
        static WorkInProgressMessageFormUnit()
        {
            Initialization();
        }
        
        /// <summary>
        /// Public, so callers may run it directly; that first fires the static constructor, so the
        /// empty body runs twice.
        /// </summary>
        public static void Initialization()
        {
        }
        
        private sealed class WorkInProgressMessageFormUnit_GlobalDeclaration
        {
            private TWorkInProgressMessageForm TWorkInProgressMessageForm;
        }
    }
}
