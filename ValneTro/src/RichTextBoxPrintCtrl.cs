using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// Rich text box that can print its text page by page (protocol tab, Debug tab). Print lays the
    /// text out with managed drawing (no EM_FORMATRANGE), so it also works under Mono: fonts,
    /// colours and paragraph alignment of the box are kept, long lines are wrapped at word
    /// boundaries, tabs jump to the paragraph's tab stops (or every half inch). Embedded pictures
    /// are not printed.
    /// </summary>
    public class RichTextBoxPrintCtrl : CustomRichTextBox
    {
        /// <summary>
        /// Default distance of tab stops in page units (1/100 inch) when the paragraph sets none.
        /// </summary>
        private const float DEFAULT_TAB_WIDTH_C = 50F;

        /// <summary>
        /// Under Mono, libgdiplus draws text on a print page 100/72 too large, measured from the
        /// top-left (MeasureString and shapes are right); Print scales the Graphics by 72/100 while
        /// drawing text.
        /// </summary>
        private static readonly bool bMono_s = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// The RTF of the box. Mono's setter turns raw non-ASCII characters into "?", so they are
        /// handed on as RTF unicode escapes (\uN?), which Windows reads the same way. Mono's getter
        /// writes every character above 127 as \' with its code in hex, which reads back only below
        /// 256 ("≈" gives \'2248); under Mono those characters are written as \uN? instead.
        /// </summary>
        public new string Rtf
        {
            get
            {
                string sRtf_l = base.Rtf;
                int s32Pos_l = 0;
                foreach (char c in bMono_s ? Text : "")
                {
                    if (c > 127)
                    {
                        string sEscape_l = @"\'" + ((int)c).ToString("X2");
                        s32Pos_l = sRtf_l.IndexOf(sEscape_l, s32Pos_l, StringComparison.Ordinal);
                        if (s32Pos_l < 0)
                        {
                            break;
                        }
                        if (c > 255)
                        {
                            sRtf_l = sRtf_l.Remove(s32Pos_l, sEscape_l.Length).Insert(s32Pos_l, @"\u" + (short)c + "?");
                        }
                        s32Pos_l++;
                    }
                }
                return sRtf_l;
            }
            set
            {
                StringBuilder sb_l = new StringBuilder();
                foreach (char c in value ?? "")
                {
                    if (c > 127)
                    {
                        sb_l.Append(@"\u").Append((short)c).Append('?');
                    }
                    else
                    {
                        sb_l.Append(c);
                    }
                }
                base.Rtf = sb_l.ToString();
            }
        }

        /// <summary>
        /// A piece of text drawn with one font and colour.
        /// </summary>
        private class TextRun
        {
            public int s32Start;
            public string sText;
            public Font font;
            public Color color;
            public float fX;
            public float fWidth;
        }

        /// <summary>
        /// Prints the characters from charFrom (up to charTo) onto the page, inside
        /// e.MarginBounds. Returns the index of the first character that did not fit on the page,
        /// or charTo when everything up to charTo has been printed. The caller sets
        /// e.HasMorePages and calls again with the returned index for the next page.
        /// </summary>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            string sText_l = Text;
            int s32End_l = Math.Min(charTo, sText_l.Length);
            if (charFrom >= s32End_l)
            {
                return charTo;
            }

            Graphics g = e.Graphics;
            Rectangle rectPage_l = e.MarginBounds;
            float fY_l = rectPage_l.Top;
            int s32Pos_l = Math.Max(0, charFrom);

            // The formatting is read from a hidden copy, so that selecting characters does not
            // move the caret or the scroll position of the visible box.
            using (RichTextBox rtbCopy_l = new RichTextBox())
            using (StringFormat formatMeasure_l = (StringFormat)StringFormat.GenericTypographic.Clone())
            {
                rtbCopy_l.Font = Font;
                rtbCopy_l.Rtf = Rtf;
                formatMeasure_l.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;

                while (s32Pos_l < s32End_l)
                {
                    // One paragraph: from s32Pos_l to the next line break (or the end).
                    int s32ParaEnd_l = sText_l.IndexOf('\n', s32Pos_l);
                    if (s32ParaEnd_l < 0 || s32ParaEnd_l > s32End_l)
                    {
                        s32ParaEnd_l = s32End_l;
                    }

                    rtbCopy_l.Select(s32Pos_l, 0);
                    HorizontalAlignment alignment_l = rtbCopy_l.SelectionAlignment;
                    int[] s32Tabs_l = rtbCopy_l.SelectionTabs;

                    List<TextRun> runs_l = getRuns(rtbCopy_l, sText_l, s32Pos_l, s32ParaEnd_l);

                    // Lay the paragraph out line by line; each line ends where the next word no
                    // longer fits into the margin width.
                    int s32RunIndex_l = 0;
                    int s32RunOffset_l = 0;
                    do
                    {
                        List<TextRun> line_l = new List<TextRun>();
                        float fX_l = 0F;
                        float fLineHeight_l = Font.GetHeight(g);
                        bool bLineFull_l = false;

                        if (runs_l.Count > 0)
                        {
                            fLineHeight_l = 0F;
                        }
                        while (s32RunIndex_l < runs_l.Count && !bLineFull_l)
                        {
                            TextRun run_l = runs_l[s32RunIndex_l];
                            fLineHeight_l = Math.Max(fLineHeight_l, run_l.font.GetHeight(g));

                            while (s32RunOffset_l < run_l.sText.Length)
                            {
                                string sPiece_l = nextPiece(run_l.sText, s32RunOffset_l);
                                float fPieceWidth_l;
                                if (sPiece_l == "\t")
                                {
                                    fPieceWidth_l = nextTabStop(fX_l, s32Tabs_l) - fX_l;
                                }
                                else
                                {
                                    fPieceWidth_l = g.MeasureString(sPiece_l, run_l.font, PointF.Empty, formatMeasure_l).Width;
                                }

                                if (fX_l + fPieceWidth_l > rectPage_l.Width && (line_l.Count > 0 || fX_l > 0F))
                                {
                                    // A word that does not fit starts the next line, unless only
                                    // spaces are left over.
                                    if (sPiece_l.Trim().Length == 0)
                                    {
                                        s32RunOffset_l += sPiece_l.Length;
                                        continue;
                                    }
                                    bLineFull_l = true;
                                    break;
                                }
                                if (fPieceWidth_l > rectPage_l.Width)
                                {
                                    // A single word wider than the page is cut character by
                                    // character.
                                    int s32Fit_l = 1;
                                    while (s32Fit_l < sPiece_l.Length && g.MeasureString(sPiece_l.Substring(0, s32Fit_l + 1), run_l.font, PointF.Empty, formatMeasure_l).Width <= rectPage_l.Width)
                                    {
                                        s32Fit_l++;
                                    }
                                    sPiece_l = sPiece_l.Substring(0, s32Fit_l);
                                    fPieceWidth_l = g.MeasureString(sPiece_l, run_l.font, PointF.Empty, formatMeasure_l).Width;
                                    bLineFull_l = true;
                                }

                                if (sPiece_l != "\t")
                                {
                                    line_l.Add(new TextRun
                                    {
                                        s32Start = run_l.s32Start + s32RunOffset_l,
                                        sText = sPiece_l,
                                        font = run_l.font,
                                        color = run_l.color,
                                        fX = fX_l,
                                        fWidth = fPieceWidth_l
                                    });
                                }
                                fX_l += fPieceWidth_l;
                                s32RunOffset_l += sPiece_l.Length;
                                if (bLineFull_l)
                                {
                                    break;
                                }
                            }
                            if (s32RunOffset_l >= run_l.sText.Length)
                            {
                                s32RunIndex_l++;
                                s32RunOffset_l = 0;
                            }
                        }

                        if (fY_l + fLineHeight_l > rectPage_l.Bottom && fY_l > rectPage_l.Top)
                        {
                            // The line does not fit any more: the next page starts with it.
                            int s32FirstNotPrinted_l = s32ParaEnd_l;
                            if (line_l.Count > 0)
                            {
                                s32FirstNotPrinted_l = line_l[0].s32Start;
                            }
                            else if (s32RunIndex_l < runs_l.Count)
                            {
                                s32FirstNotPrinted_l = runs_l[s32RunIndex_l].s32Start + s32RunOffset_l;
                            }
                            else if (runs_l.Count == 0)
                            {
                                s32FirstNotPrinted_l = s32Pos_l;
                            }
                            return s32FirstNotPrinted_l;
                        }

                        drawLine(g, line_l, rectPage_l, fY_l, fLineHeight_l, alignment_l, formatMeasure_l);
                        fY_l += fLineHeight_l;
                    }
                    while (s32RunIndex_l < runs_l.Count);

                    // Continue behind the line break.
                    s32Pos_l = s32ParaEnd_l + 1;
                }
            }
            return charTo;
        }

        /// <summary>
        /// Splits the characters from s32Start_i to s32End_i into runs of equal font and colour.
        /// The formatting is read character by character, because for a mixed selection Mono
        /// reports the font of its first character instead of null.
        /// </summary>
        private List<TextRun> getRuns(RichTextBox rtbCopy_i, string sText_i, int s32Start_i, int s32End_i)
        {
            List<TextRun> runs_l = new List<TextRun>();
            TextRun current_l = null;
            for (int i = s32Start_i; i < s32End_i; i++)
            {
                rtbCopy_i.Select(i, 1);
                Font font_l = rtbCopy_i.SelectionFont ?? Font;
                Color color_l = rtbCopy_i.SelectionColor;
                if (current_l == null || !current_l.font.Equals(font_l) || current_l.color != color_l)
                {
                    current_l = new TextRun { s32Start = i, font = font_l, color = color_l };
                    runs_l.Add(current_l);
                }
            }
            // Each run's text reaches up to the start of the next run.
            for (int i = 0; i < runs_l.Count; i++)
            {
                int s32RunEnd_l = (i + 1 < runs_l.Count) ? runs_l[i + 1].s32Start : s32End_i;
                runs_l[i].sText = sText_i.Substring(runs_l[i].s32Start, s32RunEnd_l - runs_l[i].s32Start);
            }
            return runs_l;
        }

        /// <summary>
        /// The next unit for line breaking starting at s32Offset_i: a tab, or a word with the spaces
        /// that follow it.
        /// </summary>
        private static string nextPiece(string sRun_i, int s32Offset_i)
        {
            if (sRun_i[s32Offset_i] == '\t')
            {
                return "\t";
            }
            int i = s32Offset_i;
            while (i < sRun_i.Length && sRun_i[i] != ' ' && sRun_i[i] != '\t')
            {
                i++;
            }
            while (i < sRun_i.Length && sRun_i[i] == ' ')
            {
                i++;
            }
            return sRun_i.Substring(s32Offset_i, i - s32Offset_i);
        }

        /// <summary>
        /// Position of the next tab stop right of fX_i, in page units. The box gives its tab
        /// stops in screen pixels (96 per inch).
        /// </summary>
        private static float nextTabStop(float fX_i, int[] s32Tabs_i)
        {
            if (s32Tabs_i != null)
            {
                foreach (int s32Tab_l in s32Tabs_i)
                {
                    float fTab_l = s32Tab_l * 100F / 96F;
                    if (fTab_l > fX_i + 0.5F)
                    {
                        return fTab_l;
                    }
                }
            }
            return ((float)Math.Floor(fX_i / DEFAULT_TAB_WIDTH_C) + 1F) * DEFAULT_TAB_WIDTH_C;
        }

        /// <summary>
        /// Draws one laid-out line; the pieces share the baseline of the largest font.
        /// </summary>
        private static void drawLine(Graphics g, List<TextRun> line_i, Rectangle rectPage_i, float fY_i, float fLineHeight_i, HorizontalAlignment alignment_i, StringFormat format_i)
        {
            if (line_i.Count == 0)
            {
                return;
            }
            TextRun last_l = line_i[line_i.Count - 1];
            float fLineWidth_l = last_l.fX + g.MeasureString(last_l.sText.TrimEnd(' '), last_l.font, PointF.Empty, format_i).Width;
            float fOffset_l = 0F;
            if (alignment_i == HorizontalAlignment.Center)
            {
                fOffset_l = (rectPage_i.Width - fLineWidth_l) / 2F;
            }
            else if (alignment_i == HorizontalAlignment.Right)
            {
                fOffset_l = rectPage_i.Width - fLineWidth_l;
            }

            GraphicsState state_l = g.Save();
            if (bMono_s)
            {
                g.ScaleTransform(0.72F, 0.72F);
            }
            foreach (TextRun piece_l in line_i)
            {
                float fBaselineShift_l = fLineHeight_i - piece_l.font.GetHeight(g);
                using (SolidBrush brush_l = new SolidBrush(piece_l.color.IsEmpty ? Color.Black : piece_l.color))
                {
                    g.DrawString(piece_l.sText, piece_l.font, brush_l, rectPage_i.Left + fOffset_l + piece_l.fX, fY_i + fBaselineShift_l, format_i);
                }
            }
            g.Restore(state_l);
        }
    }
}
