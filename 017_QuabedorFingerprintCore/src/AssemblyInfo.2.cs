using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

//
// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
//
[assembly: AssemblyTitle("Fingerprint")]
[assembly: AssemblyDescription("Fingerprint sample_Framework assembly.")]
#if ImageConverter
  [assembly: AssemblyProduct("Fingerprint - ImageConverter")]
#else
  [assembly: AssemblyProduct("Fingerprint")]
#endif
[assembly: AssemblyCompany("Intermec")]
[assembly: AssemblyCopyright("Copyright (C) Intermec 2017")]
[assembly: AssemblyCulture("")]
[assembly: NeutralResourcesLanguage("en-CA")]
[assembly: AssemblyTrademark("")]

//
// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
// You can specify all the values or you can default the Revision and Build Numbers 
// by using the '*' as shown below:

[assembly: AssemblyVersion("4.0.1.326")]

//
// In order to sign your assembly you must specify a key to use. Refer to the
// Microsoft .NET Framework documentation for more information on assembly signing.
//

//A malicious piece of software could insert or substitute corrupted code in an 
// assembly. When the .NET Framework loads an assembly, it verifies that the assembly 
// has not changed since it was built. 
// Publishers use a signing mechanism based on public key cryptography. A fingerprint 
// of the code, computed based on the contents of the assembly, is encrypted with the 
// publisher's private signing key and distributed with the assembly. When the assembly
// is loaded, the system decrypts the fingerprint with the public key and compares 
// the values. If they don't match, the assembly has been altered and will not load.
[assembly: AssemblyKeyFile(".//IntermecFrameworkKey.snk")]
