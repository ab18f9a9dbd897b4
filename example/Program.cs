/*
 * Logs each command-line argument as info; with no factory returned, nothing is logged.
 */
using AutoCAD.Extensions.NLog;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var logger = typeof(Program).CreateLogFactory()?.GetLogger("Example");
            foreach (var arg in args)
                logger?.Info(arg);
        }
    }
}
