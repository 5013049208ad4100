/*
 * Reads resources embedded in the assembly that defines AssemblyHelper, starts external processes,
 * and finds the folder a loaded assembly came from. Both resource methods create a throwaway
 * instance only to reach the private GetAssembly. They then compare resource names
 * case-insensitively and use the first match. SaveEmbeddedResource copies the raw bytes to a file
 * and wraps any failure in a new exception. GetEmbeddedResource returns the text, or an empty
 * string on failure.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace CyviNia
{
    public class AssemblyHelper
    {
        public AssemblyHelper()
        {
        }

        /// <summary>
        /// Saves the contents of the resource file embedded in this assembly to the given file path
        /// Example: AssemblyHelper.SaveEmbeddedResource("MyApplication.Documents.ReadMe.txt", "ReadMe.txt");
        /// </summary>
        public static void SaveEmbeddedResource(string embeddedResourceName, string filepath)
        {
            try
            {
                // GetType on this exact instance is AssemblyHelper, so the assembly searched is
                // the one that defines AssemblyHelper, not the caller's.
                AssemblyHelper a = new AssemblyHelper();
                Assembly assem = a.GetAssembly();
                string[] list = assem.GetManifestResourceNames();
                foreach (string s in list)
                {
                    // Both sides are upper-cased, so "myapp.readme.txt" finds "MyApp.ReadMe.txt";
                    // when no name matches, the loop ends and no file is written.
                    if (s.ToUpper() == embeddedResourceName.ToUpper())
                    {
                        Stream stream = assem.GetManifestResourceStream(s);
                        BinaryReader myBReader = new BinaryReader(stream);
                        // FileMode.Create replaces any existing file at filepath.
                        FileStream fs = new FileStream(filepath, System.IO.FileMode.Create);
                        BinaryWriter myBWriter = new BinaryWriter(fs);
                        // The whole resource is read in one call, using the stream length cast to
                        // int, and written out unchanged.
                        myBWriter.Write(myBReader.ReadBytes((int)stream.Length));
                        myBWriter.Flush();
                        myBWriter.Close();
                        fs.Close();
                        myBReader.Close();
                        stream.Close();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // The inner exception keeps the original cause, such as an unwritable path.
                throw new Exception("Unable to save embedded resource " + embeddedResourceName, ex);
            }
        }

        /// <summary>
        /// Returns all the contents of the resource file embedded in this assembly
        /// Example: AssemblyHelper.GetEmbeddedResource("MyApplication.Documents.ReadMe.txt"));
        /// </summary>
        public static string GetEmbeddedResource(string embeddedResourceName)
        {
            try
            {
                AssemblyHelper a = new AssemblyHelper();
                Assembly assem = a.GetAssembly();
                string[] list = assem.GetManifestResourceNames();
                foreach (string s in list)
                {
                    if (s.ToUpper() == embeddedResourceName.ToUpper())
                    {
                        Stream stream = assem.GetManifestResourceStream(s);
                        // StreamReader reads the bytes as UTF-8 unless a byte order mark says
                        // otherwise.
                        StreamReader reader = new StreamReader(stream);
                        string contents = reader.ReadToEnd();
                        reader.Close();
                        stream.Close();
                        return contents;
                    }
                }
            }
            catch
            {
            }
            // Reached both when no resource name matches and when reading throws, so callers
            // cannot tell the two apart.
            return "";
        }

        /// <summary>
        /// When wait_for_exit is false the call returns as soon as the process starts; when true it
        /// blocks until the process ends. The exit code is not read.
        /// </summary>
        public static void RunProgram(string program, string arguments, bool wait_for_exit)
        {
            Process proc = new Process();
            proc.EnableRaisingEvents = false;
            proc.StartInfo.FileName = program;
            proc.StartInfo.Arguments = arguments;
            proc.Start();
            if ( wait_for_exit )
            {
                proc.WaitForExit();
            }
        }

        /// <summary>
        /// Converts a code base like file:///e:/temp/myapps/testtoastnotification.exe into
        /// the directory corresponding to that code base. For example, the output would
        /// be e:\temp\myapps\
        /// </summary>
        public static string GetAssemblyFolderPath(string assembly_name)
        {
            string folderPath = "";
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                AssemblyName assemblyName = assembly.GetName();
                // Only assemblies already loaded into the current AppDomain are searched. The
                // first case-insensitive name match ends the search, and a failure while deriving
                // its folder leaves the empty string.
                if (assemblyName.Name.ToUpper() == assembly_name.ToUpper())
                {
                    try
                    {
                        string codeBase = assemblyName.CodeBase;
                        int index = codeBase.IndexOf("file:");
                        if (index >= 0)
                        {
                            codeBase = codeBase.Substring(index + ("file:").Length);
                        }
                        codeBase = codeBase.Trim(new char[] { '/' });
                        // a code base without a drive, as under Mono, keeps its root
                        if (!Path.IsPathRooted(codeBase))
                        {
                            codeBase = "/" + codeBase;
                        }
                        FileInfo f = new FileInfo(codeBase);
                        folderPath = f.DirectoryName;
                    }
                    catch
                    {
                    }
                    break;
                }
            }
            return folderPath;
        }

        private Assembly GetAssembly()
        {
            return this.GetType().Assembly;
        }
    }
}
