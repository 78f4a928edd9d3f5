// XbrlProjectUnit's unit class, whose class constructor 022's document info frame runs before using the project.
namespace XbrlProjectUnit.Units { public sealed class XbrlProjectUnit { } }
