using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Information about this assembly is defined by the following
// attributes. 
//
// change them to the information which is associated with the assembly
// you compile.

[assembly: AssemblyTitle("Source Model")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyCompany("Harbor Tools Ltd")]
[assembly: AssemblyProduct("Source Model")]
[assembly: AssemblyCopyright("Copyright (c) Harbor Tools Ltd")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]		

// This sets the default COM visibility of types in the assembly to invisible.
// If you need to expose a type to COM, use [ComVisible(true)] on that type.
[assembly: ComVisible(false)]

// The assembly version has following format :
//
// Major.Minor.Build.Revision

[assembly: AssemblyVersion("11.1.4.0")]
