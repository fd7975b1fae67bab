// Plain stand-in for the server (MarsServerProvider) and the device behind it: the program's entry
// point. The server itself is in Server.cs.
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersion("1.0.0.0")]

namespace MarsServerProvider
{
    internal static class Program
    {
        private static void Main()
        {
            BesideExeResolver.Attach();
            Start();
        }

        /// <summary>The server's types are loaded only here, after the resolver is in place.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Start()
        {
            Server.Run();
        }
    }
}
