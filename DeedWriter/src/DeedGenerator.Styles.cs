/*
 * Fills a Word style definitions part with a new style table of six paragraph styles that other
 * code can apply by style ID. DeedNormal is the base style: justified Arial 10pt with 10pt of
 * space before each paragraph. Three variants derive from it and change only the alignment, also
 * dropping that space. The title and header styles derive from Normal instead and set their own
 * font, size and bold. Each style is added to the table first and filled in afterwards; this works
 * because the table and its styles are kept as object references, so later additions still reach
 * the part.
 */
using System;

namespace DeedWriter
{
    public partial class DeedGenerator
    {
        /// <summary>
        /// Replaces whatever style table the part held before. A paragraph picks up one of these
        /// styles only when its ParagraphStyleId equals one of the StyleId values set here.
        /// </summary>
        private static void AddStyles(DocumentFormat.OpenXml.Packaging.StyleDefinitionsPart sdp)
        {
            try
            {
                // Create a document with minimal style hierarchy.
                DocumentFormat.OpenXml.Wordprocessing.Styles st = new DocumentFormat.OpenXml.Wordprocessing.Styles();
                // Attaching the empty table before filling it is enough, because every later
                // Append changes the same object the part now holds.
                sdp.Styles = st;

                // DeedNormal
                //  Like default style, but with spacing before paragraphs.
                //  Arial, 10pt, justified, single line spacing with 200 twips before paragraphs
                DocumentFormat.OpenXml.Wordprocessing.Style style = new DocumentFormat.OpenXml.Wordprocessing.Style() { StyleId = "DeedNormal", Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Paragraph };
                // StyleName is the name Word shows to users; StyleId is the key that paragraphs
                // use to refer to the style.
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "DeedNormal" });
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.BasedOn() { Val = "Normal" });
                // When a user presses Enter after a DeedNormal paragraph in Word, the new
                // paragraph uses Normal rather than DeedNormal.
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.NextParagraphStyle() { Val = "Normal" });
                st.Append(style);

                DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties p = new DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties();
                // Both justifies each line to both the left and the right margin.
                p.Append(new DocumentFormat.OpenXml.Wordprocessing.Justification() { Val = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Both });
                // Line is counted in 240ths of a line under the default auto rule, so 240 is
                // single spacing. Before and After are in twentieths of a point, so 200 gives 10pt
                // above each paragraph and 0 gives none below.
                p.Append(
                    new DocumentFormat.OpenXml.Wordprocessing.SpacingBetweenLines()
                    {
                        Line = "240",
                        Before = "200",
                        After = "0",
                    }
                );
                style.Append(p);

                DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties r = new DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties();
                // Only the ASCII font slot is set; text handled by the other font slots keeps
                // whatever font it would otherwise inherit.
                r.Append(new DocumentFormat.OpenXml.Wordprocessing.RunFonts() { Ascii = "Arial" });
                // FontSize is counted in half-points, so 20 is 10pt.
                r.Append(new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "20" });
                style.Append(r);

                // DeedNormalLeft
                //  Left aligned, no spacing for descending
                style = new DocumentFormat.OpenXml.Wordprocessing.Style() { StyleId = "DeedNormalLeft", Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Paragraph };
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "DeedNormalLeft" });
                // Because this style is based on DeedNormal, it inherits Arial 10pt and adds no
                // run properties of its own; it overrides only paragraph settings.
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.BasedOn() { Val = "DeedNormal" });
                // No NextParagraphStyle is given, so a new paragraph typed after this one keeps
                // the same style.
                st.Append(style);

                p = new DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties();
                p.Append(new DocumentFormat.OpenXml.Wordprocessing.Justification() { Val = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left });
                // Before is set back to 0, replacing the 200 inherited from DeedNormal, so
                // consecutive left-aligned lines sit directly under each other with no gap.
                p.Append(
                    new DocumentFormat.OpenXml.Wordprocessing.SpacingBetweenLines()
                    {
                        Line = "240",
                        Before = "0",
                        After = "0",
                    }
                );
                style.Append(p);

                // DeedNormalCenter
                //  Centered, no spacing for descending
                style = new DocumentFormat.OpenXml.Wordprocessing.Style() { StyleId = "DeedNormalCenter", Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Paragraph };
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "DeedNormalCenter" });
                // This follows the same pattern as DeedNormalLeft; only the justification value
                // differs.
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.BasedOn() { Val = "DeedNormal" });
                st.Append(style);

                p = new DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties();
                p.Append(new DocumentFormat.OpenXml.Wordprocessing.Justification() { Val = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center });
                p.Append(
                    new DocumentFormat.OpenXml.Wordprocessing.SpacingBetweenLines()
                    {
                        Line = "240",
                        Before = "0",
                        After = "0",
                    }
                );
                style.Append(p);

                // DeedNormalRight
                //  Right aligned, no spacing for descending
                style = new DocumentFormat.OpenXml.Wordprocessing.Style() { StyleId = "DeedNormalRight", Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Paragraph };
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "DeedNormalRight" });
                // This also follows the DeedNormalLeft pattern, with right justification.
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.BasedOn() { Val = "DeedNormal" });
                st.Append(style);

                p = new DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties();
                p.Append(new DocumentFormat.OpenXml.Wordprocessing.Justification() { Val = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right });
                p.Append(
                    new DocumentFormat.OpenXml.Wordprocessing.SpacingBetweenLines()
                    {
                        Line = "240",
                        Before = "0",
                        After = "0",
                    }
                );
                style.Append(p);

                // DeedTitle
                //  Centered, bold, 14pt
                style = new DocumentFormat.OpenXml.Wordprocessing.Style() { StyleId = "DeedTitle", Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Paragraph };
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "DeedTitle" });
                // Because this style is based on Normal rather than DeedNormal, it inherits none
                // of the deed settings, so alignment, spacing, font and size are all set
                // explicitly below.
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.BasedOn() { Val = "Normal" });
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.NextParagraphStyle() { Val = "Normal" });
                st.Append(style);

                p = new DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties();
                p.Append(new DocumentFormat.OpenXml.Wordprocessing.Justification() { Val = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center });
                p.Append(
                    new DocumentFormat.OpenXml.Wordprocessing.SpacingBetweenLines()
                    {
                        Line = "240",
                        Before = "0",
                        After = "0",
                    }
                );
                style.Append(p);

                r = new DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties();
                r.Append(new DocumentFormat.OpenXml.Wordprocessing.RunFonts() { Ascii = "Arial" });
                // 28 half-points is 14pt, which is 4pt larger than the body text.
                r.Append(new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "28" });
                // OnOffValue.FromBoolean(true) writes an explicit on value for bold instead of
                // leaving the attribute out.
                r.Append(new DocumentFormat.OpenXml.Wordprocessing.Bold() { Val = DocumentFormat.OpenXml.OnOffValue.FromBoolean(true) });
                style.Append(r);

                // DeedHeader
                //  Centered, bold, 10pt
                style = new DocumentFormat.OpenXml.Wordprocessing.Style() { StyleId = "DeedHeader", Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Paragraph };
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "DeedHeader" });
                // DeedHeader has the same structure as DeedTitle; only the font size differs.
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.BasedOn() { Val = "Normal" });
                style.Append(new DocumentFormat.OpenXml.Wordprocessing.NextParagraphStyle() { Val = "Normal" });
                st.Append(style);

                p = new DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties();
                p.Append(new DocumentFormat.OpenXml.Wordprocessing.Justification() { Val = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center });
                p.Append(
                    new DocumentFormat.OpenXml.Wordprocessing.SpacingBetweenLines()
                    {
                        Line = "240",
                        Before = "0",
                        After = "0",
                    }
                );
                style.Append(p);

                r = new DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties();
                r.Append(new DocumentFormat.OpenXml.Wordprocessing.RunFonts() { Ascii = "Arial" });
                // 20 half-points is 10pt, the same size as DeedNormal, so a header differs from
                // body text only by being bold and centered.
                r.Append(new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "20" });
                r.Append(new DocumentFormat.OpenXml.Wordprocessing.Bold() { Val = DocumentFormat.OpenXml.OnOffValue.FromBoolean(true) });
                style.Append(r);
            }
            catch { }
        }
    }
}
