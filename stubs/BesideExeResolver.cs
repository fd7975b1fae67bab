// Loads the libraries beside the running .exe. Started by the main program as
// StartupPath + "\X.exe", Mono takes the folder above the backslashes for the application base and
// would not find them. Compiled into the programs the main program starts (see their project files).
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

internal static class BesideExeResolver
{
    /// <summary>
    /// Call first in Main, before any method that uses a library type is compiled.
    /// </summary>
    public static void Attach()
    {
        AppDomain.CurrentDomain.AssemblyResolve += delegate (object sender, ResolveEventArgs e)
        {
            string file = Path.Combine(Application.StartupPath, new AssemblyName(e.Name).Name + ".dll");
            return File.Exists(file) ? Assembly.LoadFrom(file) : null;
        };
    }
}
