// placeholder, replaced at merge: 030's unit class FenroRo.Units.FenroRo (its CyveviaGui.cs doesn't build yet),
// which 043's CreateNewDictionaryFormUnit initialises.
namespace FenroRo.Units { public sealed class FenroRo { } }
