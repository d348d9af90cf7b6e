using System;
using System.Reflection;


[assembly: CLSCompliant(true)]

[assembly: AssemblyDescription("PointStocker Data Serialization")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCulture("")]
