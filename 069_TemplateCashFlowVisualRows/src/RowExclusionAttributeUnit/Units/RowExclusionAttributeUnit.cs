/*
 * Registers a row-exclusion attribute constructor with the row attribute factory under a fixed id,
 * and removes it again in Finalization. The static constructor queues Finalization, then calls
 * Initialization, which creates the constructor object, keeps it in a field and registers it.
 */
namespace RowExclusionAttributeUnit.Units
{
    public sealed class RowExclusionAttributeUnit
    {
        /// <summary>
        /// This one key is used both to register and to unregister the attribute, so the two calls
        /// must keep the same value.
        /// </summary>
        public const string RowExclusionAttributeId = "{F4030340-5072-4AA3-A6FD-EE7077056C52}";

        internal static TRowExclusionAttributeConstructor RowExclusionAttributeConstructorInstance = null;

        /// <summary>
        /// Set by Initialization, and reset to null by Finalization after the factory entry is
        /// removed.
        /// </summary>
        internal static RowAttributeFactoryUnit.IRowAttributeConstructor RowExclusionAttributeConstructor = null;

        /// <summary>
        /// The unit's initialization, run when the program starts its units: it hands Finalization to
        /// the finalize list, then registers the attribute.
        /// </summary>
        static RowExclusionAttributeUnit()
        {
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
            // Because this runs in the static constructor, registration happens before the first
            // use of any static member.
            Initialization();
        }

        public static void Finalization()
        {
            RowAttributeFactoryUnit.TRowAttributeFactory.UnregisterRowAttribute(RowExclusionAttributeId);
            RowExclusionAttributeConstructor = null;
        }

        public static void Initialization()
        {
            RowExclusionAttributeConstructor = new TRowExclusionAttributeConstructor();
            RowAttributeFactoryUnit.TRowAttributeFactory.RegisterRowAttribute(RowExclusionAttributeId, RowExclusionAttributeConstructor);
        }
    }
}
