/*
 * Parses a fixed-layout legal description text file into chain, station, offset, description and
 * acreage strings. Import reads the file once from top to bottom and finds each field by its
 * position or by marker text: a dashed line, DESCRIPTION and Containing. Fields are assigned as
 * they are found, so running out of lines or meeting malformed text stops parsing. The earlier
 * fields stay set and the later ones are left unchanged, and any exception is swallowed.
 */
namespace DeedWriter
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;

    public class Input
    {
        public bool Total { get; set; }

        public string Path { get; set; }
        public string EasementType { get; set; }
        public string Chain { get; set; }
        public string Station { get; set; }
        public string OffsetDistance { get; set; }
        public string OffsetDir { get; set; }
        public string Description { get; set; }
        public string Acres { get; set; }
        

        public Input()
        {

        }

        /// <summary>
        /// Imports data from the legal description
        /// </summary>
        public void Import()
        {
            try
            {

                string line = string.Empty;
                if (!File.Exists(this.Path))
                {
                    return;
                }
                using (StreamReader reader = new StreamReader(Path))
                {
                    if (reader.EndOfStream)
                    {
                        return;
                    }
                    line = reader.ReadLine();
                    // The first five characters of the first line are dropped as the CHAIN label,
                    // so a shorter line throws and ends parsing.
                    Chain = line.Substring("CHAIN".Length);
                    while (!line.Contains("---"))
                    {
                        if (reader.EndOfStream)
                        {
                            return;
                        }
                        line = reader.ReadLine();
                    }
                    // The station line is the fifth line after the dashed separator.
                    for (int r = 0; r < 5; ++r)
                    {
                        if (reader.EndOfStream)
                        {
                            return;
                        }
                        line = reader.ReadLine();
                    }

                    line = line.Trim();
                    // For a trimmed line "12+50.00   35.00R ...", Station becomes "12+50.00" and
                    // the next token "35.00R" gives OffsetDistance "35.00". Its last character R
                    // gives right, and any other last character gives left.
                    Station = line.Substring(0, line.IndexOf(' '));
                    line = line.Substring(Station.Length);
                    line = line.Trim();
                    if (line.Contains(' '))
                    {
                        line = line.Substring(0, line.IndexOf(' '));
                    }
                    OffsetDistance = line.Substring(0, line.Length - 1);

                    if (line.Substring(line.Length - 1) == "R")
                    {
                        OffsetDir = "right";
                    }
                    else
                    {
                        OffsetDir = "left";
                    }
                    while (!line.Contains("DESCRIPTION"))
                    {
                        if (reader.EndOfStream)
                        {
                            return;
                        }
                        line = reader.ReadLine();
                    }
                    if (reader.EndOfStream)
                    {
                        return;
                    }
                    line = reader.ReadLine();
                    Description = string.Empty;
                    // Description lines are appended with no separator between them. Each ^
                    // becomes ° and runs of spaces collapse to one, and the line containing
                    // Containing ends the text.
                    while (!line.Contains("Containing"))
                    {
                        Description += line.Replace('^', '°');
                        // Replace more than 1 space with just 1
                        Regex expReg = new Regex(" +");
                        Description = expReg.Replace(Description, " ");

                        if (reader.EndOfStream)
                        {
                            return;
                        }
                        line = reader.ReadLine();
                    }

                    // Writes each description character with its numeric code to the program log.
                    foreach (char cha in Description)
                    {
                        Program.Log("string char: " + cha.ToString() + " in char: " + ((int)cha).ToString());                        
                    }
                    // For "Containing 0.125 acres", Acres becomes "0.125". If no space follows the
                    // number, the second Substring throws and Acres keeps the whole remainder.
                    Acres = line.Substring(line.IndexOf("Containing") + "Containing ".Length);
                    Acres = Acres.Substring(0, Acres.IndexOf(' '));
                }
            }
            catch { }
        }
    }
}
