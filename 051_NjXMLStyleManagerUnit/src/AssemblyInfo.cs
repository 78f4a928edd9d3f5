using System.Reflection;
using System.Runtime.CompilerServices;

// General Information about an assembly is controlled through the following set of attributes.
// Change these attribute values to modify the information associated with an assembly.
[assembly: AssemblyTitle("DocumentGeneratorAssembly")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyProduct("DocumentGeneratorAssembly")]
[assembly: AssemblyVersion("1.0.7236.19976")]
