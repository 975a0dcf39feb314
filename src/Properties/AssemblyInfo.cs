using System.Reflection;
using System.Runtime.InteropServices;

// Application.CompanyName and Application.ProductName come from these attributes; the data
// folder is CommonApplicationData\<company>\<product>.
[assembly: AssemblyTitle("QuaroTro")]
[assembly: AssemblyDescription("Prints slides and cassettes on Torlafen printers from SVG templates")]
[assembly: AssemblyCompany("Torlafen")]
[assembly: AssemblyProduct("QuaroTro")]
[assembly: AssemblyCopyright("Copyright © Torlafen")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("QuaroTro.Tests")]
