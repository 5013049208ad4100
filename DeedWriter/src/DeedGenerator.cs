/*
 * Builds a right-of-way deed as a .docx with the Open XML SDK, then either passes the file to
 * PW.SaveDeed and PW.OpenDeed or opens it in a visible Word window. Generate takes every deed
 * field as a parameter, and it also reads shared static state from DeedWriter. pwMode and pwUsePW
 * choose the output route, settings.Districts supplies the district address, and inputs supplies
 * both the acreage total and one Exhibit A per entry. The document is assembled in a fixed order:
 * style part, two footers, nine spacer paragraphs, an optional cover deed with a signature block,
 * the per-input exhibits, an optional easement exhibit, and last the section properties. Any
 * exception is passed to Program.LogEx and is not rethrown, so a failed run leaves only a log
 * entry.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;


using DocumentFormat.OpenXml;

namespace DeedWriter
{
    public partial class DeedGenerator
    {
        /// <summary>
        /// Nineteen bool flags choose optional wording, and the string parameters are inserted into
        /// the text exactly as given, with no trimming or checking. remnant and cover shape the
        /// footer and the cover deed. The other sixteen flags, apart from easement itself, are read
        /// only inside the easement exhibit, so they change nothing when easement is false. Nothing
        /// is returned; a successful run shows only as the opened document.
        /// </summary>
        public static void Generate(bool access, bool areaEasement, bool areaOther, bool areaRights, bool basin, bool channel, bool clause,
            bool cover, bool curb, bool detour, bool drain, bool drive, bool easement, bool fence, bool remnant, bool side, bool slope, bool step, bool tree,
            string county, string rwDate, string revDate, string deedType, string desc, string district, string docPath, string gm, string landDistrict, string landLot, string linear, string parcel, string pi, string project, string owner, string road, string sign1, string sign2, string sign3, string sign4
        )
        {
            // The try covers file creation, document building and the hand-off afterwards. An IO
            // error on Create, a district name missing from settings, or an Acres value that
            // double.Parse rejects all end in the catch at the bottom. That catch logs the
            // exception, so the caller cannot tell a success from a failure.
            try
            {
                // The base name is pi + "_par" + parcel. For example, pi "0012345" and parcel "7"
                // give 0012345_par7.docx. The same base name is reused for the package title and
                // for the name handed to PW.SaveDeed.
                string FullPath;
                if (DeedWriter.pwMode && DeedWriter.pwUsePW)
                {
                    // Path.GetTempPath already ends with a directory separator, so no backslash is
                    // added here. This temp copy is deleted after PW.SaveDeed, whatever the
                    // result.
                    FullPath = Path.GetTempPath() + pi + "_par" + parcel + ".docx";
                }
                else
                {
                    // Outside the PW route, the file is written directly into docPath, joined with
                    // a backslash. It is later opened from this same path by Word.
                    FullPath = docPath + "\\" + pi + "_par" + parcel + ".docx";
                }
                // Create starts a new package at FullPath. The using block has to end before the
                // file is handed on, because disposing the WordprocessingDocument writes the parts
                // to disk and releases the file.
                using (WordprocessingDocument myDoc =
                    WordprocessingDocument.Create(FullPath, WordprocessingDocumentType.Document))
                {
                    // Every element is built through these reused locals. AppendChild returns the
                    // node it appended, so par, run, table, tr and tc always point at the most
                    // recently added element of their kind, and later appends land inside that
                    // element.
                    MainDocumentPart mainPart = null;
                    DocumentFormat.OpenXml.Wordprocessing.Document document = null;
                    Body body = null;
                    SectionProperties sectionProps = null;
                    FooterPart fPart = null;
                    Paragraph par = null;
                    Run run = null;

                    Table table;
                    TableProperties tblProp;
                    TablePositionProperties tblPosProp;
                    TableRow tr;
                    TableCell tc;
                    string text = string.Empty;

                    // The package Title gets the same base name as the file, without the
                    // extension.
                    myDoc.PackageProperties.Title = pi + "_par" + parcel;
                    // The main part, its Document and a Body are created and linked in this order.
                    // Everything that follows is appended either to body or to one of the footer
                    // parts.
                    mainPart = myDoc.AddMainDocumentPart();
                    document = new DocumentFormat.OpenXml.Wordprocessing.Document();
                    mainPart.Document = document;
                    body = new Body();
                    document.Body = body;
                    // Paragraphs refer to styles only by id: DeedTitle, DeedHeader, DeedNormal,
                    // DeedNormalLeft, DeedNormalCenter and DeedNormalRight. Word resolves those
                    // ids against this style definitions part, which is handed to AddStyles to
                    // fill.
                    AddStyles(mainPart.AddNewPart<StyleDefinitionsPart>());
                    // sectionProps collects both footer references and the TitlePage flag while
                    // they are built. It is appended to body only at the very end.
                    sectionProps = new SectionProperties();

                    // This first footer part is later referenced as Default, so once TitlePage is
                    // set it prints on every page except the first. It holds a one-row, three-cell
                    // table: an empty left cell, the parcel number in the centre, and page
                    // numbering on the right.
                    fPart = mainPart.AddNewPart<FooterPart>();
                    fPart.Footer = new Footer();
                    table = fPart.Footer.AppendChild(new Table());
                    tblProp = new TableProperties();
                    tblPosProp = new TablePositionProperties();
                    // The table floats, anchored to the surrounding text. It has 240 twips (12 pt)
                    // of clearance above and below, and 240 twips as its vertical offset. Every
                    // table in this method uses the same four values.
                    tblPosProp.VerticalAnchor = VerticalAnchorValues.Text;
                    tblPosProp.TopFromText = 240;
                    tblPosProp.BottomFromText = 240;
                    tblPosProp.TablePositionY = 240;
                    // A Pct width is measured in fiftieths of a percent, so 5000 makes the table
                    // span the full text width.
                    tblProp.Append(tblPosProp,
                        new TableWidth { Width = "5000", Type = TableWidthUnitValues.Pct }
                    );
                    table.Append(tblProp);

                    tr = table.AppendChild(new TableRow());
                    tc = tr.AppendChild(new TableCell());
                    // Each of the three cells is 1666 fiftieths of a percent, about 33.3 percent,
                    // so together they fill 4998 of the 5000. Bottom alignment lines up cells that
                    // hold different numbers of paragraphs along their last line.
                    tc.Append(new TableCellProperties(new TableCellWidth { Width = "1666", Type = TableWidthUnitValues.Pct },
                        new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Bottom })
                    );
                    // The left cell gets only an empty styled paragraph. A table cell must contain
                    // at least one paragraph for the document to be valid.
                    par = tc.AppendChild(new Paragraph());
                    par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                    tc = tr.AppendChild(new TableCell());
                    tc.Append(new TableCellProperties(new TableCellWidth { Width = "1666", Type = TableWidthUnitValues.Pct },
                        new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Bottom })
                    );
                    par = tc.AppendChild(new Paragraph());
                    par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalCenter" } });
                    run = par.AppendChild(new Run());
                    // The centre cell shows the parcel as given, for example "Parcel No. 7".
                    run.AppendChild(new Text("Parcel No. " + parcel));
                    // An empty paragraph follows the parcel number, giving the centre cell a
                    // second line.
                    par = tc.AppendChild(new Paragraph());
                    par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalCenter" } });
                    run = par.AppendChild(new Run());
                    tc = tr.AppendChild(new TableCell());
                    tc.Append(new TableCellProperties(new TableCellWidth { Width = "1666", Type = TableWidthUnitValues.Pct },
                        new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Bottom })
                    );
                    par = tc.AppendChild(new Paragraph());
                    par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                    run = par.AppendChild(new Run());
                    // Space preserve keeps the trailing space of "Page " and both spaces of " of
                    // ", which XML processing would otherwise be free to strip. With them kept,
                    // the line reads like "Page 2 of 5".
                    run.AppendChild(new Text("Page ") { Space = SpaceProcessingModeValues.Preserve }); 
                    // PAGE and NUMPAGES are field codes that Word evaluates during layout, so the
                    // numbers stay correct however many exhibits follow. Each SimpleField sits
                    // between runs in the paragraph, not inside a run.
                    par.AppendChild(new SimpleField() { Instruction = "PAGE" });
                    run = par.AppendChild(new Run());
                    run.AppendChild(new Text(" of ") { Space = SpaceProcessingModeValues.Preserve }); 
                    par.AppendChild(new SimpleField() { Instruction = "NUMPAGES" });
                    // A trailing empty paragraph closes the right cell under the page numbering.
                    par = tc.AppendChild(new Paragraph());
                    par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                    run = par.AppendChild(new Run());

                    // The footer just built is attached as the Default footer. GetIdOfPart returns
                    // the relationship id made when the part was added, and it must be read now
                    // because fPart is reassigned on the next line.
                    sectionProps.Append(new FooterReference() { Id = mainPart.GetIdOfPart(fPart), Type = HeaderFooterValues.Default });
                    // The second footer part repeats the first layout, with the same table
                    // position, widths, parcel cell and page numbering. It differs only in the
                    // extra label lines in its right cell.
                    fPart = mainPart.AddNewPart<FooterPart>();
                    fPart.Footer = new Footer();
                    table = fPart.Footer.AppendChild(new Table());
                    tblProp = new TableProperties();
                    tblPosProp = new TablePositionProperties();
                    tblPosProp.VerticalAnchor = VerticalAnchorValues.Text;
                    tblPosProp.TopFromText = 240;
                    tblPosProp.BottomFromText = 240;
                    tblPosProp.TablePositionY = 240;
                    tblProp.Append(tblPosProp,
                        new TableWidth { Width = "5000", Type = TableWidthUnitValues.Pct }
                    );
                    table.Append(tblProp);
                    tr = table.AppendChild(new TableRow());
                    // The left and centre cells match the Default footer: an empty left paragraph,
                    // then "Parcel No." with the parcel and an empty line.
                    tc = tr.AppendChild(new TableCell());
                    tc.Append(new TableCellProperties(new TableCellWidth { Width = "1666", Type = TableWidthUnitValues.Pct },
                        new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Bottom }));
                    par = tc.AppendChild(new Paragraph());
                    par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                    tc = tr.AppendChild(new TableCell());
                    tc.Append(new TableCellProperties(new TableCellWidth { Width = "1666", Type = TableWidthUnitValues.Pct },
                        new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Bottom }));
                    par = tc.AppendChild(new Paragraph());
                    par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalCenter" } });
                    run = par.AppendChild(new Run());
                    run.AppendChild(new Text("Parcel No. " + parcel));
                    par = tc.AppendChild(new Paragraph());
                    par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalCenter" } });
                    run = par.AppendChild(new Run());
                    tc = tr.AppendChild(new TableCell());
                    tc.Append(new TableCellProperties(new TableCellWidth { Width = "1666", Type = TableWidthUnitValues.Pct },
                        new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Bottom })
                    );
                    // In the first-page footer, the right cell gets a two-line form label above
                    // the page numbers. remnant picks one of two fixed label pairs, the same flag
                    // that later chooses the remnant wording in the cover deed.
                    if (remnant)
                    {
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("DOT118-R"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("Revised 3/98"));
                    }
                    else
                    {
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("DOT118"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("Revised 1/00"));
                    }
                    // This page numbering is built exactly like the Default footer's, from PAGE
                    // and NUMPAGES fields between preserved-space runs.
                    par = tc.AppendChild(new Paragraph());
                    par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                    run = par.AppendChild(new Run());
                    run.AppendChild(new Text("Page ") { Space = SpaceProcessingModeValues.Preserve }); 
                    par.AppendChild(new SimpleField() { Instruction = "PAGE" });
                    run = par.AppendChild(new Run());
                    run.AppendChild(new Text(" of ") { Space = SpaceProcessingModeValues.Preserve }); 
                    par.AppendChild(new SimpleField() { Instruction = "NUMPAGES" });
                    par = tc.AppendChild(new Paragraph());
                    par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                    run = par.AppendChild(new Run());
                    // This footer is attached as First. TitlePage turns on a separate first-page
                    // footer; without it, Word would ignore the First reference and print the
                    // Default footer on page one too.
                    sectionProps.Append(new FooterReference() { Id = mainPart.GetIdOfPart(fPart), Type = HeaderFooterValues.First });
                    sectionProps.AppendChild(new TitlePage());

                    // Nine empty DeedTitle paragraphs start the body on every run, even when cover
                    // is false. Their text is empty, so they do not count in the InnerText test in
                    // the exhibit loop.
                    for (int i = 0; i < 9; i++)
                    {
                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedTitle" } });
                        run = par.AppendChild(new Run());
                    }

                    // cover adds the whole conveyance deed: headings, the county and P.I. table,
                    // the conveyance paragraphs and the signature table. When cover is false, the
                    // body goes straight from the spacer paragraphs to the exhibits, and no
                    // acreage total is computed.
                    if (cover)
                    {
                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedTitle" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("GEORGIA DEPARTMENT OF TRANSPORTATION"));
                        // The heading and address lines put Environment.NewLine inside a Text
                        // element instead of starting a new paragraph.
                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedHeader" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("RIGHT OF WAY DEED" + Environment.NewLine));
                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedHeader" } });
                        run = par.AppendChild(new Run());
                        // A non-blank district is matched against DeedWriter.settings.Districts by
                        // exact, case-sensitive Name, and that entry's Address is printed. First
                        // throws InvalidOperationException when no name matches, which ends the
                        // run in the outer catch before any file is opened. A blank or
                        // whitespace-only district prints only a line break. Trim is called, so
                        // district must not be null.
                        if (district.Trim().Length > 0)
                            run.AppendChild(new Text(DeedWriter.settings.Districts.First(a => a.Name == district).Address + Environment.NewLine));
                        else
                            run.AppendChild(new Text(Environment.NewLine));
                        // The two-cell table has no cell widths set, so Word sizes the columns
                        // itself. The left cell holds the upper-cased county, for example "Sample"
                        // becomes "GEORGIA, SAMPLE COUNTY", and the right cell holds the P.I.
                        // number.
                        table = body.AppendChild(new Table());
                        tblProp = new TableProperties();
                        tblPosProp = new TablePositionProperties();
                        tblPosProp.VerticalAnchor = VerticalAnchorValues.Text;
                        tblPosProp.TopFromText = 240;
                        tblPosProp.BottomFromText = 240;
                        tblPosProp.TablePositionY = 240;
                        tblProp.Append(tblPosProp,
                            new TableWidth { Width = "5000", Type = TableWidthUnitValues.Pct }
                        );
                        table.Append(tblProp);
                        tr = table.AppendChild(new TableRow());
                        tc = tr.AppendChild(new TableCell());
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("GEORGIA, " + county.ToUpper() + " COUNTY"));
                        tc = tr.AppendChild(new TableCell());
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("P.I. NO. " + pi));

                        // The execution date is left as underscores, to be filled in by hand.
                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("THIS CONVEYANCE made and executed the ___ day of_________________, 20___."));

                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                        run = par.AppendChild(new Run());
                        // The WITNESSETH text joins owner, the upper-cased county, desc and
                        // project into fixed wording. Like every body paragraph of the cover deed,
                        // it begins with a TabChar run element before the text.
                        text = "WITNESSETH that " + owner + ", the undersigned, (hereinafter referred to as 'Grantor'), is the owner of a tract of land in " + county.ToUpper() + " County through which " + desc + ", known as Project No. " + project + ", has been laid out by the Department of Transportation" +
                            " being more particularly described in a map and drawing of said road in the office of the Department of Transportation, 100 Sample" +
                            " Street, Capital City, to which reference is hereby made.";
                        run.AppendChild(new TabChar());
                        run.AppendChild(new Text(text));

                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                        run = par.AppendChild(new Run());
                        text = "NOW, THEREFORE, in consideration of the benefit to said property by the construction and maintenance of" +
                            " said road, and in consideration of ONE DOLLAR ($1.00), in hand paid, the receipt whereof is hereby" +
                            " acknowledged, Grantor does hereby grant, sell and convey to said ";
                        // The grantee depends on an exact, case-sensitive test. deedType "County"
                        // names "County of " plus the county as given; any other value, including
                        // "county" or null, names the Department. The same test is repeated for
                        // the access clause and the habendum clause below.
                        if (deedType == "County")
                        {
                            text += "County of " + county;
                        }
                        else
                        {
                            text += "Department of Transportation";
                        }
                        text += ", " +
                            "and their successors in office so much land as to make a right of way for said road as surveyed, being " +
                            "more particularly described as follows:";

                        run.AppendChild(new TabChar());
                        run.AppendChild(new Text(text));

                        // This paragraph ties the conveyed land to Exhibit "A", which the exhibit
                        // loop builds later.
                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                        run = par.AppendChild(new Run());
                        text = "All that tract or parcel of land lying and being in ";
                        // The location text has three cases. A blank landDistrict uses the militia
                        // district alone, whatever gm holds. A blank gm with landDistrict set uses
                        // the land lot and land district. When both are set, they are joined by
                        // "and/or". For example, landLot "45", landDistrict "6th" and gm "" give
                        // "Land Lot 45 of the 6th Land District of Sample County". The same three
                        // cases are rebuilt in every exhibit, with a different ending sentence.
                        if (string.IsNullOrWhiteSpace(landDistrict))
                        {
                            text +=
                                    gm +
                                    " Georgia Militia District of ";
                        }
                        else if (string.IsNullOrWhiteSpace(gm))
                        {
                            text +=
                                    "Land Lot " +
                                    landLot +
                                    " of the " +
                                    landDistrict +
                                    " Land District of ";
                        }
                        else
                        {
                            text +=
                                "Land Lot " +
                                landLot +
                                " of the " +
                                landDistrict +
                                " Land District and/or " +
                                gm +
                                " Georgia Militia District of ";
                        }
                        text += county +
                                " County, Georgia, and being more particularly described on Exhibit \"A\" attached hereto and made a part hereto by this reference.";
                        run.AppendChild(new TabChar());
                        run.AppendChild(new Text(text));

                        // Only inputs with Total set count toward the acreage. Each Acres string
                        // is parsed with double.Parse under the current culture. For example,
                        // Total inputs of "0.25" and "1.5" give 1.75, and no Total inputs give 0.
                        // A non-numeric Acres on a Total input throws FormatException. Inputs
                        // without Total still get their own Exhibit A.
                        var acres = 0.0;
                        foreach (var i in DeedWriter.inputs)
                        {
                            if (i.Total)
                                acres += double.Parse(i.Acres);
                        }

                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                        run = par.AppendChild(new Run());
                        text = "Said ";
                        // remnant switches the conveyed subject from "right of way" to "property"
                        // in this sentence, as it does in the footer label and in the paragraph
                        // after this one.
                        if (remnant)
                            text += "property";
                        else
                            text += "right of way";
                        // The total is concatenated with the double's default string form, so 1.75
                        // prints as "1.75". rwDate is inserted as given. The "; revised" phrase
                        // appears only when revDate has non-whitespace text.
                        text += " is hereby conveyed, consisting of " + acres + " acres, more or less, as shown colored yellow on the plat of the property prepared by the Department of Transportation, dated " + rwDate;
                        if (!string.IsNullOrWhiteSpace(revDate))
                            text += "; revised " + revDate;
                        text += ", said plat attached hereto and made a part of this deed as Exhibit \"B\".";
                        run.AppendChild(new TabChar());
                        run.AppendChild(new Text(text));

                        // A remnant deed gets the repurchase-waiver paragraph. Any other deed gets
                        // the access-relinquishment paragraph, whose grantee follows the deedType
                        // test and whose length comes from linear.
                        if (remnant)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text =
                                "For the same consideration Grantor hereby waives any and all rights of repurchase to the above described property. Grantor further acknowledges that this property is not required by the Department and is hereby conveyed at the request of the grantor.";
                            run.AppendChild(new TabChar());
                            run.AppendChild(new Text(text));
                        }
                        else
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "For the same consideration Grantor hereby conveys and relinquishes to the ";
                            if (deedType == "County")
                            {
                                text += "County of " + county;
                            }
                            else
                            {
                                text += "Department of Transportation";
                            }
                            text += " all rights of access between the limited access highway and approaches thereto on the above numbered highway project and Grantor's remaining real property from which said right of way is taken except at such points as designated and shown on the attached plat prepared by the Department of Transportation said right being ";
                            // linear is inserted verbatim, so "150" reads "said right being 150
                            // linear feet." An empty string leaves the number out.
                            text += linear;
                            text += " linear feet.";
                            run.AppendChild(new TabChar());
                            run.AppendChild(new Text(text));
                        }

                        // The habendum paragraph names the grantee with the same deedType rule and
                        // ends with ". ".
                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                        run = par.AppendChild(new Run());
                        text = "TO HAVE AND TO HOLD the said conveyed premises in fee simple and any rights Grantor has or may have in and to existing public rights of way are hereby quitclaimed and conveyed unto the ";
                        if (deedType == "County")
                        {
                            text += "County of " + county;
                        }
                        else
                        {
                            text += "Department of Transportation";
                        }
                        text += ". ";
                        run.AppendChild(new TabChar());
                        run.AppendChild(new Text(text));

                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                        run = par.AppendChild(new Run());
                        text = "Grantor hereby warrants that Grantor has the right to sell and convey said land and bind himself, his heirs, executors and administrators forever to defend by virtue of these presents.";
                        run.AppendChild(new TabChar());
                        run.AppendChild(new Text(text));

                        // The closing line is one fixed sentence, again preceded by a TabChar.
                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new TabChar());
                        run.AppendChild(new Text("IN WITNESSETH WHEREOF, Grantor has hereunto set his hand and seal the day above written."));

                        // The signature block is a two-cell, floating, full-width table. Its left
                        // cell holds the execution date blanks and the witness and notary lines.
                        // Its right cell holds four sealed signature lines.
                        table = body.AppendChild(new Table());
                        tblProp = new TableProperties();
                        tblPosProp = new TablePositionProperties();
                        tblPosProp.VerticalAnchor = VerticalAnchorValues.Text;
                        tblPosProp.TopFromText = 240;
                        tblPosProp.BottomFromText = 240;
                        tblPosProp.TablePositionY = 240;
                        tblProp.Append(tblPosProp, new TableWidth { Width = "5000", Type = TableWidthUnitValues.Pct });
                        table.Append(tblProp);
                        tr = table.AppendChild(new TableRow());
                        // CantSplit keeps the single row on one page, so a page break never
                        // separates the signature lines from the witness and notary lines.
                        tr.AppendChild(new TableRowProperties(new CantSplit()));
                        tc = tr.AppendChild(new TableCell());
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("Signed, Sealed and Delivered"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("this ___ day of _____________________,"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("20____, in the presence of:"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        // Paragraphs holding an empty Text act as blank spacer lines between the
                        // ruled lines.
                        run.AppendChild(new Text(""));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("_________________________________"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("Witness"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(""));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("_________________________________"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("Notary Public"));
                        // Each "(L.S.)" line is followed by sign1, sign2, sign3 or sign4 in order,
                        // printed as given. An empty string leaves a blank line under that
                        // signature line.
                        tc = tr.AppendChild(new TableCell());
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("_______________________________(L.S.)"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(sign1));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(""));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("_______________________________(L.S.)"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(sign2));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(""));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("_______________________________(L.S.)"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(sign3));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(""));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(""));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("_______________________________(L.S.)"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalRight" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(sign4));
                    }

                    // Each entry of DeedWriter.inputs gets its own Exhibit A section, in list
                    // order. This happens whether or not cover is set and whether or not the entry
                    // counted toward the acreage total. An empty list adds no per-input exhibits.
                    foreach (var i in DeedWriter.inputs)
                    {
                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedHeader" } });
                        run = par.AppendChild(new Run());
                        // The page break is added only when the body already has visible text.
                        // With cover false, the first exhibit sees only the empty spacer
                        // paragraphs, InnerText is empty, and the exhibit starts on page one with
                        // no break. Every later exhibit, and the first one after a cover deed,
                        // starts on a new page.
                        if (!string.IsNullOrWhiteSpace(body.InnerText))
                        {
                            run.AppendChild(new Break { Type = BreakValues.Page });
                        }
                        run.AppendChild(new Text("EXHIBIT \"A\""));
                        table = body.AppendChild(new Table());
                        tblProp = new TableProperties();
                        tblPosProp = new TablePositionProperties();
                        tblPosProp.VerticalAnchor = VerticalAnchorValues.Text;
                        tblPosProp.TopFromText = 240;
                        tblPosProp.BottomFromText = 240;
                        tblPosProp.TablePositionY = 240;
                        tblProp.Append(tblPosProp,
                            new TableWidth { Width = "5000", Type = TableWidthUnitValues.Pct }
                        );
                        table.Append(tblProp);
                        tr = table.AppendChild(new TableRow());
                        tc = tr.AppendChild(new TableCell());
                        // The label column is fixed at 2500 dxa, in twentieths of a point, about
                        // 1.74 inches. The value column has no set width.
                        tc.Append(new TableCellProperties(
                            new TableCellWidth { Width = "2500", Type = TableWidthUnitValues.Dxa }
                        ));
                        // Labels and values are paired only by paragraph order across the two
                        // cells. Adding or reordering a row in one cell without the other shifts
                        // every label that follows.
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("P. I. NO.:"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("PARCEL NO.:"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("COUNTY:"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("DATE OF R/W PLANS:"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("REVISION DATE:"));
                        tc = tr.AppendChild(new TableCell());
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(pi));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(parcel));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(county));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(rwDate));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        // revDate is printed even when empty, which leaves the REVISION DATE value
                        // blank.
                        run.AppendChild(new Text(revDate));
                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                        run = par.AppendChild(new Run());
                        // The location text follows the same three landDistrict/gm cases as the
                        // cover deed. Here it ends with "being more particularly described as
                        // follows:" and has no leading TabChar.
                        text = "All that tract or parcel of land lying and being in ";
                        if (string.IsNullOrWhiteSpace(landDistrict))
                        {
                            text +=
                                    gm +
                                    " Georgia Militia District of ";
                        }
                        else if (string.IsNullOrWhiteSpace(gm))
                        {
                            text +=
                                    "Land Lot " +
                                    landLot +
                                    " of the " +
                                    landDistrict +
                                    " Land District of ";
                        }
                        else
                        {
                            text +=
                                "Land Lot " +
                                landLot +
                                " of the " +
                                landDistrict +
                                " Land District and/or " +
                                gm +
                                " Georgia Militia District of ";
                        }
                        text += county + " County, Georgia, being more particularly described as follows:";
                        run.AppendChild(new Text(text));

                        // i.EasementType adds at most one "ALSO" clause, chosen by exact,
                        // case-sensitive match against eight values. Any other value, including
                        // null or empty, adds no clause, and the exhibit goes straight to the
                        // beginning point.
                        if (i.EasementType == "Slope")
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            run.AppendChild(new Text("ALSO, granted is the right to construct and maintain any required slopes within the easement area shown colored ____________ on the attached plat."));
                        }
                        else if (i.EasementType == "Wall")
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            run.AppendChild(new Text("ALSO, granted is the right to construct and maintain any required walls within the easement area shown colored ____________ on the attached plat."));
                        }
                        else if (i.EasementType == "Drainage")
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            run.AppendChild(new Text("ALSO, granted is the right to construct and maintain any required drainage within the easement area shown colored ____________ on the attached plat."));
                        }
                        else if (i.EasementType == "Ditch")
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            run.AppendChild(new Text("ALSO, granted is the right to construct and maintain any required ditches within the easement area shown colored ____________ on the attached plat."));
                        }
                        else if (i.EasementType == "Utility")
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            run.AppendChild(new Text("ALSO, granted is the right to construct and maintain any required utility within the easement area shown colored ____________ on the attached plat."));
                        }
                        else if (i.EasementType == "Sediment Basin")
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            run.AppendChild(new Text("ALSO, granted is the right to construct and maintain any required Sediment Basin within the easement area shown colored ____________ on the attached plat."));
                        }
                        else if (i.EasementType == "Slope/Utility")
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            run.AppendChild(new Text("ALSO, granted is the right to construct and maintain any required slopes and utilities within the easement area shown colored ____________ on the attached plat."));
                        }
                        else if (i.EasementType == "Demolition")
                        {
                            // Demolition adds two paragraphs instead of one. Both keep underscores
                            // for the expiry date and the item to be removed, to be filled in by
                            // hand.
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            run.AppendChild(new Text("ALSO granted in consideration of the benefit to my property, is the right to enter upon my land for the purpose of removal of a building or improvement within the easement areas on the attached plats. Said easement will expire on _________ . Said easement is shown described within on the attached plats marked Annex 1-A."));
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            run.AppendChild(new Text("A temporary easement for demolition is condemned for the right to remove a _______________, said easement is described as follows:"));
                        }

                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                        run = par.AppendChild(new Run());
                        // The beginning point is built from this input's fields and the road and
                        // project parameters. For example, OffsetDistance "25", OffsetDir "left"
                        // and Station "12+50" give "Beginning at a point 25 feet left of and
                        // opposite Station 12+50 on the construction centerline of" followed by
                        // road.
                        run.AppendChild(new Text("Beginning at a point " + i.OffsetDistance + " feet " + i.OffsetDir + " of and opposite Station " + i.Station + " on the construction centerline of " + road + " on Georgia Highway" +
                            " Project No. " + project));
                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                        run = par.AppendChild(new Run());
                        // Acres is printed as the raw string, not the parsed number. So "1.50"
                        // shows as "1.50" here, while the cover total uses its parsed value.
                        run.AppendChild(new Text(i.Description + " Containing " + i.Acres + " acres more or less."));
                    }

                    // The easement exhibit always starts with a page break, unlike the per-input
                    // exhibits. With cover false and no inputs, page one therefore holds only the
                    // empty spacer paragraphs.
                    if (easement)
                    {
                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedHeader" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Break { Type = BreakValues.Page });
                        run.AppendChild(new Text("EXHIBIT \"A\""));
                        table = body.AppendChild(new Table());
                        tblProp = new TableProperties();
                        tblPosProp = new TablePositionProperties();
                        tblPosProp.VerticalAnchor = VerticalAnchorValues.Text;
                        tblPosProp.TopFromText = 240;
                        tblPosProp.BottomFromText = 240;
                        tblPosProp.TablePositionY = 240;
                        tblProp.Append(tblPosProp,
                            new TableWidth { Width = "5000", Type = TableWidthUnitValues.Pct }
                        );
                        table.Append(tblProp);
                        tr = table.AppendChild(new TableRow());
                        // This header table has six label rows, adding PROJECT NO. at the top. The
                        // same order rule holds: the label paragraphs and the value paragraphs
                        // must stay in matching order.
                        tc = tr.AppendChild(new TableCell());
                        tc.Append(new TableCellProperties(
                            new TableCellWidth { Width = "2500", Type = TableWidthUnitValues.Dxa }
                        ));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("PROJECT NO.:"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("P. I. NO.:"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("PARCEL NO.:"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("COUNTY:"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("DATE OF R/W PLANS:"));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text("REVISION DATE:"));
                        tc = tr.AppendChild(new TableCell());
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(project));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(pi));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(parcel));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(county));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(rwDate));
                        par = tc.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormalLeft" } });
                        run = par.AppendChild(new Run());
                        run.AppendChild(new Text(revDate));
                        // The location paragraph is rebuilt with the same three landDistrict/gm
                        // cases as the cover and the per-input exhibits.
                        par = body.AppendChild(new Paragraph());
                        par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                        run = par.AppendChild(new Run());
                        text = "All that tract or parcel of land lying and being in ";
                        if (string.IsNullOrWhiteSpace(landDistrict))
                        {
                            text +=
                                    gm +
                                    " Georgia Militia District of ";
                        }
                        else if (string.IsNullOrWhiteSpace(gm))
                        {
                            text +=
                                    "Land Lot " +
                                    landLot +
                                    " of the " +
                                    landDistrict +
                                    " Land District of ";
                        }
                        else
                        {
                            text +=
                                "Land Lot " +
                                landLot +
                                " of the " +
                                landDistrict +
                                " Land District and/or " +
                                gm +
                                " Georgia Militia District of ";
                        }
                        text += county + " County, Georgia, being more particularly described as follows:";
                        run.AppendChild(new Text(text));

                        // The clauses follow a fixed order: slope, curb, detour, channel, drain,
                        // tree, step, side, drive, fence, basin, access, areaOther, areaRights,
                        // areaEasement, clause. Each flag is tested on its own, so any combination
                        // works, and with none set the exhibit ends at the location sentence. The
                        // eight construction clauses from slope to side share one wording and
                        // differ only in the structure named, so changing that wording means
                        // editing all eight strings.
                        if (slope)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "ALSO, granted is the right to execute certain construction over and upon my land abutting on and adjacent to the right of way in such manner as said Department may deem proper to support or accommodate the improvement of said road, including the right to slope the adjacent ground to tie in with the roadway or sidewalk elevations and to construct any required slopes within the easement areas shown colored green on the attached plats. Any slopes constructed will remain in place and the Department of Transportation will cease to maintain said slopes upon expiration of said easement. Said easement is to become effective at the beginning of construction of the above numbered project and will expire upon completion and final acceptance of said project by the Department of Transportation.";
                            run.AppendChild(new Text(text));
                        }
                        // curb names "curb and gutter" and otherwise repeats the slope clause word
                        // for word, including the green colour and the expiry terms.
                        if (curb)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "ALSO, granted is the right to execute certain construction over and upon my land abutting on and adjacent to the right of way in such manner as said Department may deem proper to support or accommodate the improvement of said road, including the right to slope the adjacent ground to tie in with the roadway or sidewalk elevations and to construct any required curb and gutter within the easement areas shown colored green on the attached plats. Any slopes constructed will remain in place and the Department of Transportation will cease to maintain said slopes upon expiration of said easement. Said easement is to become effective at the beginning of construction of the above numbered project and will expire upon completion and final acceptance of said project by the Department of Transportation.";
                            run.AppendChild(new Text(text));
                        }
                        if (detour)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "ALSO, granted is the right to execute certain construction over and upon my land abutting on and adjacent to the right of way in such manner as said Department may deem proper to support or accommodate the improvement of said road, including the right to slope the adjacent ground to tie in with the roadway or sidewalk elevations and to construct any required detours within the easement areas shown colored green on the attached plats. Any slopes constructed will remain in place and the Department of Transportation will cease to maintain said slopes upon expiration of said easement. Said easement is to become effective at the beginning of construction of the above numbered project and will expire upon completion and final acceptance of said project by the Department of Transportation.";
                            run.AppendChild(new Text(text));
                        }
                        if (channel)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "ALSO, granted is the right to execute certain construction over and upon my land abutting on and adjacent to the right of way in such manner as said Department may deem proper to support or accommodate the improvement of said road, including the right to slope the adjacent ground to tie in with the roadway or sidewalk elevations and to construct any required channel changes within the easement areas shown colored green on the attached plats. Any slopes constructed will remain in place and the Department of Transportation will cease to maintain said slopes upon expiration of said easement. Said easement is to become effective at the beginning of construction of the above numbered project and will expire upon completion and final acceptance of said project by the Department of Transportation.";
                            run.AppendChild(new Text(text));
                        }
                        if (drain)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "ALSO, granted is the right to execute certain construction over and upon my land abutting on and adjacent to the right of way in such manner as said Department may deem proper to support or accommodate the improvement of said road, including the right to slope the adjacent ground to tie in with the roadway or sidewalk elevations and to construct any required yard drains within the easement areas shown colored green on the attached plats. Any slopes constructed will remain in place and the Department of Transportation will cease to maintain said slopes upon expiration of said easement. Said easement is to become effective at the beginning of construction of the above numbered project and will expire upon completion and final acceptance of said project by the Department of Transportation.";
                            run.AppendChild(new Text(text));
                        }
                        if (tree)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "ALSO, granted is the right to execute certain construction over and upon my land abutting on and adjacent to the right of way in such manner as said Department may deem proper to support or accommodate the improvement of said road, including the right to slope the adjacent ground to tie in with the roadway or sidewalk elevations and to construct any required tree wells within the easement areas shown colored green on the attached plats. Any slopes constructed will remain in place and the Department of Transportation will cease to maintain said slopes upon expiration of said easement. Said easement is to become effective at the beginning of construction of the above numbered project and will expire upon completion and final acceptance of said project by the Department of Transportation.";
                            run.AppendChild(new Text(text));
                        }
                        if (step)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "ALSO, granted is the right to execute certain construction over and upon my land abutting on and adjacent to the right of way in such manner as said Department may deem proper to support or accommodate the improvement of said road, including the right to slope the adjacent ground to tie in with the roadway or sidewalk elevations and to construct any required steps within the easement areas shown colored green on the attached plats. Any slopes constructed will remain in place and the Department of Transportation will cease to maintain said slopes upon expiration of said easement. Said easement is to become effective at the beginning of construction of the above numbered project and will expire upon completion and final acceptance of said project by the Department of Transportation.";
                            run.AppendChild(new Text(text));
                        }
                        if (side)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "ALSO, granted is the right to execute certain construction over and upon my land abutting on and adjacent to the right of way in such manner as said Department may deem proper to support or accommodate the improvement of said road, including the right to slope the adjacent ground to tie in with the roadway or sidewalk elevations and to construct any required sidewalks within the easement areas shown colored green on the attached plats. Any slopes constructed will remain in place and the Department of Transportation will cease to maintain said slopes upon expiration of said easement. Said easement is to become effective at the beginning of construction of the above numbered project and will expire upon completion and final acceptance of said project by the Department of Transportation.";
                            run.AppendChild(new Text(text));
                        }
                        // drive adds two paragraphs: the driveway easement shown in pink, then its
                        // expiry sentence.
                        if (drive)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "Also, granted is the right to an easement for the construction of a driveway as shown colored pink on the attached plat.";
                            run.AppendChild(new Text(text));
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "Said easement expires upon completion and final acceptance of said project by the Department of Transportation.";
                            run.AppendChild(new Text(text));
                        }
                        // fence uses red for the fencing easement and has its own expiry wording,
                        // not the shared construction text.
                        if (fence)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "ALSO, granted is the right to construct a fence with the fencing easement shown colored red on the attached plats. Any fences constructed will remain in place and the Department of Transportation will cease to maintain said fence upon expiration of said easement. Said easement is to become effective at the beginning of construction of the above numbered project and will expire upon completion and final acceptance of said project by the Department of Transportation.";
                            run.AppendChild(new Text(text));
                        }
                        // The basin clause leaves its colour as underscores, to be filled in by
                        // hand.
                        if (basin)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "Also granted is the right to a temporary easement for the right to construct and remove a sediment basin. The easement will begin on the initiation of construction and will continue until the sediment basin is removed and final acceptance of said project by the Department. Said easement is shown colored __________________ on the attached plat.";
                            run.AppendChild(new Text(text));
                        }
                        // access and areaOther each add one fixed sentence naming the plat colour.
                        if (access)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            run.AppendChild(new Text("Said described access rights being shown colored red on the attached plat."));
                        }
                        if (areaOther)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            run.AppendChild(new Text("Said described land being shown colored yellow on the attached plat."));
                        }
                        // areaRights is the only easement clause that uses the road parameter,
                        // inserted as given.
                        if (areaRights)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            run.AppendChild(new Text("This deed expressly reserves for the Grantor all rights of access fronting along " + road + "."));
                        }
                        if (areaEasement)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "This deed expressly reserves for the Grantor the rights to an easement for the construction of slopes over and upon said described land. Said easement will remain in place until completion and final acceptance of said project by the Department of Transportation.";
                            run.AppendChild(new Text(text));
                        }
                        // clause adds two condition paragraphs. The first ends with "or", and the
                        // second leaves underscores for the name of the governing agreement.
                        if (clause)
                        {
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "This conveyance of the real property described above is conditional and subject to the terms of that certain Agreement of even date herewith between Grantor and Grantee. Said Agreement shall merge with and survive this closing or";
                            run.AppendChild(new Text(text));
                            par = body.AppendChild(new Paragraph());
                            par.AppendChild(new ParagraphProperties { ParagraphStyleId = new ParagraphStyleId { Val = "DeedNormal" } });
                            run = par.AppendChild(new Run());
                            text = "If party of the second part does not comply or satisfy all the stipulation of _____________________________, signed by both parties and made a part hereof, then that certain parcel of land described above shall automatically revert back to the party of the first part (D.O.T.).";
                            run.AppendChild(new Text(text));
                        }
                    }
                    // Appending sectionProps after all content makes it the body's last child,
                    // which is where the schema requires the document-level section properties. It
                    // carries both footer references and TitlePage, so it has to come after both
                    // footer parts exist.
                    body.Append(sectionProps);
                }

                // This test matches the one that chose the temp path. The route is settled by the
                // same two static flags, which are read again at this point.
                if (DeedWriter.pwMode && DeedWriter.pwUsePW)
                {
                    // vID and dID start at -1 and are filled by PW.SaveDeed through ref. They are
                    // the only values passed on to PW.OpenDeed.
                    long vID = -1;
                    long dID = -1;

                    var save = PW.SaveDeed(FullPath, docPath, pi + "_par" + parcel + ".docx", ref vID, ref dID);

                    // The temp copy is deleted whether or not the save succeeded. On false the
                    // method returns without opening anything.
                    File.Delete(FullPath);
                    if (!save) return;

                    PW.OpenDeed(vID, dID);
                }
                else
                {
                    // This starts a new Word instance and makes it visible, then opens the file
                    // straight from docPath.
                    Microsoft.Office.Interop.Word.Application wordApplication = new Microsoft.Office.Interop.Word.Application();
                    wordApplication.Visible = true;
                    Microsoft.Office.Interop.Word.Documents wordDocuments = wordApplication.Documents;
                    object fileName = FullPath;
                    object missingValue = Type.Missing;
                    object visible = true;

                    // Documents.Open takes sixteen optional parameters by ref. Type.Missing fills
                    // every slot except FileName (first) and Visible (twelfth).
                    wordDocuments.Open(ref fileName,
                        ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue,
                        ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue,
                        ref visible, ref missingValue, ref missingValue, ref missingValue, ref missingValue);
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here. LogEx records it and the method returns normally, and
                // no document is opened for that run.
                Program.LogEx(ex);
            }
        }
    }
}
