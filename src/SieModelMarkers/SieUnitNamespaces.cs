// The SIE units whose files wait for 020/063 (writer, extended type info, reader): their namespaces, which the
// model's files name in `using` lines, are declared here so those files build meanwhile.
namespace SieWriterMiscellaneousRoutinesUnit { }
namespace SieExtendedTypeInfoUnit { }
namespace SieReaderMiscellaneousRoutinesUnit { }
namespace SieReaderMessagesUnit { }
namespace SieReaderPart2Unit { }
namespace SieReaderUnit { }
namespace SieWriterUnit { }
namespace SieImportDlgUnit { }
namespace SieReaderResultFormUnit { }
namespace SieReaderResultUnit { }
