using System.Reflection;
using System.Runtime.InteropServices;

// General information about the assembly, shown on the About page.
[assembly: AssemblyTitle("LanviTro")]
[assembly: AssemblyDescription("Touch overlay: a virtual gamepad over a game that turns touches into keyboard and mouse input")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("LanviTro")]
[assembly: AssemblyProduct("LanviTro")]
[assembly: AssemblyCopyright("Copyright © 2026 LanviTro")]
[assembly: AssemblyTrademark("LanviTro")]
[assembly: AssemblyCulture("")]

[assembly: ComVisible(false)]

// Build and Revision are set by the compiler: days since 2000-01-01 and half the seconds since
// midnight, which frmOverlayAbout reads back as the build date.
[assembly: AssemblyVersion("1.0.*")]
