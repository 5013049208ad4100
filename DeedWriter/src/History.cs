/*
 * Writes the deed list and the local and pw save locations to an XML history file, and reads them
 * back. Save builds a history root holding one save element and a deeds element with one deed
 * element per Deed. Import clears the caller's list and refills it from the same element and
 * attribute names, so the two methods must keep those names in step.
 */
namespace DeedWriter
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    public class History
    {
        /// <summary>
        /// The save argument fills whichever slot is active. When DeedWriter.pwMode and pwUsePW are
        /// both set, it becomes the pw attribute and local comes from DeedWriter.saveLocal.
        /// Otherwise it becomes local and pw comes from DeedWriter.savePW.
        /// </summary>
        public static void Save(string path, List<Deed> deeds, string save)
        {
            try
            {
                XDocument xmlDoc = new XDocument();
                XElement history = new XElement("history");
                xmlDoc.Add(history);
                XElement projects = new XElement("save");
                if (DeedWriter.pwMode && DeedWriter.pwUsePW)
                {
                    projects.Add(new XAttribute("local", DeedWriter.saveLocal));
                    projects.Add(new XAttribute("pw", save));
                }
                else
                {
                    projects.Add(new XAttribute("local", save));
                    projects.Add(new XAttribute("pw", DeedWriter.savePW));
                }
                history.Add(projects);
                XElement deedsEl = new XElement("deeds");
                history.Add(deedsEl);
                foreach (Deed d in deeds)
                {
                    XElement project = new XElement("deed");
                    deedsEl.Add(project);
                    // An XAttribute cannot take a null value, so a Deed with any null field throws
                    // here. Nothing is written in that case, because the file is saved only after
                    // every element is built.
                    project.Add(new XAttribute("project", d.Project));
                    project.Add(new XAttribute("pi", d.PI));
                    project.Add(new XAttribute("dist", d.District));
                    project.Add(new XAttribute("gm", d.GM));
                    project.Add(new XAttribute("landdist", d.LandDistrict));
                    project.Add(new XAttribute("landlot", d.LandLot));
                    project.Add(new XAttribute("desc", d.Description));
                    project.Add(new XAttribute("rw", d.RW));
                    project.Add(new XAttribute("rev", d.Rev));
                }
                xmlDoc.Save(path);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Failed to save the history: " + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK);
                Program.LogEx(e);
            }
        }

        public static void Import(string path, List<Deed> deeds, ref string saveLocal, ref string savePW)
        {
            try
            {
                // The list is cleared before loading, so a failed load leaves it empty or holding
                // only the deeds read before the error.
                deeds.Clear();
                XElement root = XDocument.Load(path).Root;
                XElement save = root.Element("save");
                // A missing element or attribute gives a null whose Value access throws and ends
                // the import there. The ref outputs keep whatever was assigned before that point.
                saveLocal = save.Attribute("local").Value;
                savePW = save.Attribute("pw").Value;
                foreach (XElement el in root.Element("deeds").Elements("deed"))
                {
                    Deed d = new Deed();
                    d.Project = el.Attribute("project").Value;
                    d.PI = el.Attribute("pi").Value;
                    d.District = el.Attribute("dist").Value;
                    d.GM = el.Attribute("gm").Value;
                    d.LandDistrict = el.Attribute("landdist").Value;
                    d.LandLot = el.Attribute("landlot").Value;
                    d.Description = el.Attribute("desc").Value;
                    d.RW = el.Attribute("rw").Value;
                    d.Rev = el.Attribute("rev").Value;
                    deeds.Add(d);
                }
            }
            catch (Exception e)
            {
                Program.LogEx(e);
            }
        }
    }
}
