using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Foton3")]
[assembly: AssemblyDescription("Protokoły pomiarów elektrycznych i oświetlenia")]
[assembly: AssemblyCompany("BRIRODORSystems")]
[assembly: AssemblyProduct("Foton3")]
[assembly: AssemblyCopyright("BRIRODORSystems")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("3.0.0.0")]
[assembly: AssemblyFileVersion("3.0.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Foton3.Tests")]
