using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

// General information about the assembly.
[assembly: AssemblyTitle("SyneTor")]
[assembly: AssemblyDescription("Search for Windows Phone")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("SyneTor")]
[assembly: AssemblyProduct("SyneTor")]
[assembly: AssemblyCopyright("Copyright © SyneTor 2013")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Types in this assembly are not visible to COM components.
[assembly: ComVisible(false)]

// Major and minor numbers are compared with the server's latest version by ConfigManager.
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: NeutralResourcesLanguageAttribute("en-US")]
