using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace DeedWriter.Tests
{
    internal static class Support
    {
        /// <summary>
        /// Puts the program's shared state back as a fresh start leaves it, in local mode.
        /// </summary>
        public static void Reset()
        {
            DeedWriter.inputs = new List<Input>();
            DeedWriter.deeds = new List<Deed>();
            DeedWriter.settings = new Settings();
            DeedWriter.pwMode = false;
            DeedWriter.pwUsePW = false;
            DeedWriter.saveLocal = string.Empty;
            DeedWriter.savePW = string.Empty;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "deedwriter-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Writes a legal description in the layout Input.Import reads: the chain, a table whose
        /// fifth row after the dashes holds the station and offset, and the description up to
        /// its "Containing" line.
        /// </summary>
        public static string WriteOut(string folder, string name, string station, string offset, string acres)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path,
                "CHAIN CL_SR20\n" +
                "  Point       Station      Offset     Bearing         Distance\n" +
                " -------------------------------------------------------------\n" +
                " POB\n 1\n 2\n 3\n" +
                "    " + station + "     " + offset + "    N 45^30'00\" E    100.00\n" +
                "\n DESCRIPTION\n" +
                " Beginning at the point;   thence N 45^30'00\" E 100.00 feet;\n" +
                " thence S 44^30'00\" E 50.00 feet to the point of beginning.\n" +
                " Containing " + acres + " acres more or less.\n");
            return path;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(object form, string button)
        {
            object control = Get<object>(form, button);
            control.GetType().GetMethod("PerformClick").Invoke(control, null);
        }

        /// <summary>
        /// The paragraphs of a written deed, one a line.
        /// </summary>
        public static string DocxText(string path)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Open(path, false))
            {
                return string.Join("\n", doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Select(p => p.InnerText));
            }
        }

        [DllImport("libc")]
        private static extern int open(string path, int flags, int mode);
        [DllImport("libc")]
        private static extern int dup(int fd);
        [DllImport("libc")]
        private static extern int dup2(int fd, int fd2);
        [DllImport("libc")]
        private static extern int close(int fd);
        [DllImport("libc")]
        private static extern int fflush(IntPtr stream);

        /// <summary>
        /// What the action writes to standard output, managed or native.
        /// </summary>
        public static string CaptureStdout(Action action)
        {
            string file = Path.GetTempFileName();
            Console.Out.Flush();
            int saved = dup(1);
            int fd = open(file, 0x241, 420); // O_WRONLY | O_CREAT | O_TRUNC, 0644
            dup2(fd, 1);
            close(fd);
            try
            {
                action();
            }
            finally
            {
                Console.Out.Flush();
                fflush(IntPtr.Zero);
                dup2(saved, 1);
                close(saved);
            }
            return File.ReadAllText(file);
        }
    }

    internal static class EntryPoint
    {
        [DllImport("libc")]
        private static extern void _exit(int status);

        /// <summary>
        /// Runs the tests and leaves at once with their result: Mono's own shutdown now and then
        /// aborts in its timer and thread-pool threads after every test has passed.
        /// </summary>
        public static int Main(string[] args)
        {
            int result = Xunit.Runner.InProc.SystemConsole.ConsoleRunner.Run(args).GetAwaiter().GetResult();
            Console.Out.Flush();
            Console.Error.Flush();
            _exit(result);
            return result;
        }
    }

    /// <summary>
    /// Answers every message box shown while it lives, and keeps their captions.
    /// </summary>
    internal sealed class MessageBoxes : IDisposable
    {
        public readonly List<string> Captions = new List<string>();
        private readonly Timer timer = new Timer { Interval = 50 };

        public MessageBoxes(DialogResult answer)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                    {
                        Captions.Add(form.Text);
                        form.DialogResult = answer;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
