using System.Reflection;

[assembly: AssemblyTitle("SyroRex")]
[assembly: AssemblyProduct("SyroRex")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
