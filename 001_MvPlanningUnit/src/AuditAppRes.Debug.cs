using System.Reflection;

[assembly: AssemblyVersion("1.0.7236.20411")]
