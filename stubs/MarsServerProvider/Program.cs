// Plain stand-in for the server (MarsServerProvider) and the device behind it: the program's entry
// point. The server itself is in Server.cs.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: AssemblyVersion("1.0.0.0")]

namespace MarsServerProvider
{
    internal static class Program
    {
        private static void Main()
        {
            AppDomain.CurrentDomain.AssemblyResolve += ResolveBesideExe;
            Start();
        }

        /// <summary>The server's types are loaded only here, after the resolver is in place.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Start()
        {
            Server.Run();
        }

        /// <summary>
        /// Started as StartupPath + "\MarsServerProvider\MarsServerProvider.exe", Mono takes the
        /// folder above the backslashes for the application base, so the libraries beside the .exe
        /// are loaded from here.
        /// </summary>
        private static Assembly ResolveBesideExe(object sender, ResolveEventArgs e)
        {
            string file = Path.Combine(Application.StartupPath, new AssemblyName(e.Name).Name + ".dll");
            return File.Exists(file) ? Assembly.LoadFrom(file) : null;
        }
    }
}
