/*
 * Declares the resource keys for this unit's user-facing messages: errors when opening or
 * extracting a file, questions before removing embedded documents, links and URLs, storage
 * descriptions and a write error. A static constructor starts the System unit before the empty
 * Initialization hook.
 */
namespace ExternalDocumentResourceStringsUnit.Units
{
    using System;
    using Borland.Delphi;

    public sealed class ExternalDocumentResourceStringsUnit
    {
        /// <summary>
        /// Each value is a key, not the message text: the unit name, a colon and the constant's own
        /// name. A new entry should follow the same pattern, keeping the name and the key in step.
        /// </summary>
        [TResourceKeyString]
        public const String rsNotAnAssociatedFile = "ExternalDocumentResourceStringsUnit:rsNotAnAssociatedFile";
        [TResourceKeyString]
        public const String rsUnknownErrorWhenOpeningFile = "ExternalDocumentResourceStringsUnit:rsUnknownErrorWhenOpeningFile";
        [TResourceKeyString]
        public const String rsCouldNotCloseEmbeddedFileIsOpen = "ExternalDocumentResourceStringsUnit:rsCouldNotCloseEmbeddedFileIsOpen";
        [TResourceKeyString]
        public const String rsRemoveEmbeddedDocumentQuestion = "ExternalDocumentResourceStringsUnit:rsRemoveEmbeddedDocumentQuestion";
        [TResourceKeyString]
        public const String rsRemoveLinkToFileQuestion = "ExternalDocumentResourceStringsUnit:rsRemoveLinkToFileQuestion";
        [TResourceKeyString]
        public const String rsRemoveUrlQuestion = "ExternalDocumentResourceStringsUnit:rsRemoveUrlQuestion";
        [TResourceKeyString]
        public const String rsCannotExtractOpenFile = "ExternalDocumentResourceStringsUnit:rsCannotExtractOpenFile";
        [TResourceKeyString]
        public const String rsManagerDescriptionInStorage = "ExternalDocumentResourceStringsUnit:rsManagerDescriptionInStorage";
        [TResourceKeyString]
        public const String rsDescriptionInStorage = "ExternalDocumentResourceStringsUnit:rsDescriptionInStorage";
        [TResourceKeyString]
        public const String rsErrorWriting = "ExternalDocumentResourceStringsUnit:rsErrorWriting";

        /// <summary>
        /// Starts only the System unit; the constants are compile-time values and need no
        /// initialization of their own.
        /// </summary>
        static ExternalDocumentResourceStringsUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentResourceStringsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialization();
        }

        public static void Initialization()
        {
        }
	}
}
