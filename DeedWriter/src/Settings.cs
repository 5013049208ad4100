/*
 * Loads the district list, with each district's name, address and county names, from Settings.xml
 * beside the executable when a Settings object is built.
 */
namespace DeedWriter
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    public class District
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public List<string> Counties { get; set; }
        public District()
        {
            Counties = new List<string>();
        }
    }

    public class Settings
    {
        public List<District> Districts { get; set; }
        public Settings()
        {
            try
            {
                // The list is created before loading, so it is non-null after a failed load and
                // holds the districts read up to the error. A district is added before its
                // counties, so it may keep a partial county list.
                Districts = new List<District>();
                XElement root = XDocument.Load(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "/Settings.xml").Root;
                foreach (XElement el in root.Element("districts").Elements("district"))
                {
                    District district = new District();
                    district.Name = el.Attribute("name").Value;
                    district.Address = el.Attribute("address").Value;
                    Districts.Add(district);

                    foreach (XElement cEl in el.Elements("county"))
                    {
                        district.Counties.Add(cEl.Attribute("name").Value);
                    }
                }
            }
            catch (Exception e)
            {
                Program.LogEx(e);
            }
        }
    }
}
