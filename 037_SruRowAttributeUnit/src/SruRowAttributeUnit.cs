/*
 * Creates one TSruRowAttributeConstructor and registers it with TRowAttributeFactory under both
 * SRU attribute ids when the static constructor runs. Finalization is handed to the Delphi runtime
 * as a finalize handler, and it unregisters the same two ids and clears the field.
 */
using Borland.Delphi;
using RowAttributeUnit;
using AccountRowManagerXml;
using AccountRowManagerTypes;
using RowAttributeFactoryUnit;

namespace SruRowAttributeUnit
{
    namespace Units
    {
        public sealed class SruRowAttributeUnit
        {
            /// <summary>
            /// Shared by both registrations, so a single instance serves both ids.
            /// </summary>
            internal static IRowAttributeConstructor SruRowAttributeConstructor;

            static SruRowAttributeUnit()
            {
                Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
                // Registration runs after the handler is set up, so the cleanup is in place before
                // the ids are registered.
                SruRowAttributeUnit.f();
            }

            public static void Finalization()
            {
                TRowAttributeFactory.UnregisterRowAttribute("{7CDE5A68-D72C-436D-932E-6B98EAF4C06C}");
                TRowAttributeFactory.UnregisterRowAttribute("{75A9EE8A-8FA7-4792-83F6-2F2EE0DA1E95}");
                SruRowAttributeConstructor = null;
            }

            public static void f()
            {
                SruRowAttributeConstructor = new TSruRowAttributeConstructor();
                TRowAttributeFactory.RegisterRowAttribute("{7CDE5A68-D72C-436D-932E-6B98EAF4C06C}", SruRowAttributeConstructor);
                TRowAttributeFactory.RegisterRowAttribute("{75A9EE8A-8FA7-4792-83F6-2F2EE0DA1E95}", SruRowAttributeConstructor);
            }
        }
    }
}
