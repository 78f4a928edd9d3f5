// ClosingOfBooksImportUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace ClosingOfBooksImportUnit { partial class TStorageReadClosingOfBooks { partial class px { internal static px bwv; } } }
