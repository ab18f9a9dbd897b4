// Stand-in for AutoCAD's API, the host program: a drawing's command line is a TextWriter.
using System.IO;

namespace Autodesk.AutoCAD.EditorInput
{
    public class Editor(TextWriter commandLine)
    {
        /// <summary>
        /// Writes the text as given, unlike AutoCAD's WriteMessage, which also takes format
        /// arguments.
        /// </summary>
        public void WriteMessage(string message) => commandLine.Write(message);
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class Document
    {
        public Document(TextWriter commandLine) => Editor = new EditorInput.Editor(commandLine);

        public EditorInput.Editor Editor { get; }
    }

    public class DocumentCollection
    {
        public Document? CurrentDocument { get; set; } = new Document(System.Console.Out);
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }
}
