// ISieImportControlServiceUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace ISieImportControlServiceUnit { partial class TSieImportError { partial class fv { internal static fv bnb; } } }
