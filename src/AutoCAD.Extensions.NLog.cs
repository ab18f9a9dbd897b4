using NLog;
using NLog.Targets;
using System;
using System.IO;

namespace AutoCAD.Extensions.NLog
{
    /// <summary>
    /// The name given here is what an nlog.config uses as the target type to route messages to the
    /// command line.
    /// </summary>
    [Target("AutoCADConsole")]
    public class AutoCADConsoleTarget : TargetWithLayout
    {
        /// <summary>
        /// Resolved on every write, so messages go to whichever drawing is active at that moment
        /// rather than the one active when the target was created.
        /// </summary>
        private static Autodesk.AutoCAD.EditorInput.Editor? CurrentEditor => Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.CurrentDocument?.Editor;

        /// <summary>
        /// Writes logging event to the log target.
        /// </summary>
        /// <param name="logEvent">Logging event to be written out.</param>
        protected override void Write(LogEventInfo logEvent) => CurrentEditor?.WriteMessage("\n" + Layout.Render(logEvent));
    }

    /// <summary>
    /// Extensions to assist in configuring NLog
    /// </summary>
    public static class ConfigureExtensions
    {
        /// <summary>
        /// Create <see cref="LogFactory"/> from the nlog.config found in the folder of the
        /// assembly that holds the given type. Writes a warning to the editor and returns
        /// null when no such file exists.
        /// </summary>
        /// <param name="addinType">Type of the AddIn to extract the assembly from</param>
        public static LogFactory? CreateLogFactory(this Type addinType)
        {
            // The file must sit beside the add-in's own assembly, not the host's working folder.
            var path = Path.Combine(Path.GetDirectoryName(addinType.Assembly.Location)!, "nlog.config");
            if (!File.Exists(path))
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.CurrentDocument?.Editor.WriteMessage($"\nWarning: Could not find nlog.config for {addinType.Assembly.GetName().Name} at {path}");
                // Callers must handle null; no fallback configuration is loaded.
                return null;
            }
            return new LogFactory().Setup()
                                   .LoadConfigurationFromFile(path)
                                   .LogFactory;
        }
    }
}
