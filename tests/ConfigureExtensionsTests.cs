/*
 * Checks that CreateLogFactory's loggers write to the command line of whichever drawing is
 * current, and that a missing config gives a warning and null.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using System.IO;
using Xunit;

namespace AutoCAD.Extensions.NLog.Tests
{
    public class ConfigureExtensionsTests
    {
        [Fact]
        public void EachMessageGoesToTheDrawingActiveAtTheWrite()
        {
            var drawingA = new StringWriter();
            var drawingB = new StringWriter();
            Application.DocumentManager.CurrentDocument = new Document(drawingA);
            var logger = typeof(ConfigureExtensionsTests).CreateLogFactory()!.GetLogger("Test");
            logger.Info("first");
            // Swapping documents after the logger exists shows the active drawing is looked up at
            // each write, not when the logger is created.
            Application.DocumentManager.CurrentDocument = new Document(drawingB);
            logger.Info("second");
            Assert.Equal("\nInfo: first", drawingA.ToString());
            Assert.Equal("\nInfo: second", drawingB.ToString());
        }

        [Fact]
        public void MissingConfigWarnsAndGivesNull()
        {
            var drawing = new StringWriter();
            Application.DocumentManager.CurrentDocument = new Document(drawing);
            Assert.Null(typeof(object).CreateLogFactory());
            // The warning names the type's assembly, and is still written although no factory is
            // returned.
            Assert.StartsWith("\nWarning: Could not find nlog.config for System.Private.CoreLib at /", drawing.ToString());
            Application.DocumentManager.CurrentDocument = null;
            // With no current document, the call still returns null rather than throwing.
            Assert.Null(typeof(object).CreateLogFactory());
        }
    }
}
