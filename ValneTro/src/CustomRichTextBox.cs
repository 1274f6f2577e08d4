using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// RichTextBox whose vertical position can be read and set, so that several boxes can be
    /// scrolled in step (NumericForm, Parameter_Form2). Positions are pixels from the top of the
    /// text to the first visible line. Only managed API is used (no window messages), so the box
    /// also works under Mono: a position is reached by moving the caret and ScrollToCaret, which
    /// moves the caret of the box as a side effect.
    /// </summary>
    public class CustomRichTextBox : RichTextBox
    {
        /// <summary>
        /// True while a TextChanged handler runs. Text changes made by that handler (Parameter_Form2
        /// rebuilds the box in its own TextChanged handler) then raise no nested TextChanged.
        /// </summary>
        private bool bInTextChanged_g = false;

        /// <summary>
        /// True while ScrollTo passes through the end of the text on its way to the target line, so
        /// that this intermediate position raises no VScroll.
        /// </summary>
        private bool bSuppressVScroll_g = false;

        /// <summary>
        /// Vertical position requested before the window of the box existed (-1 = none); it is
        /// applied once the handle has been created.
        /// </summary>
        private int s32PendingScrollY_g = -1;

        /// <summary>
        /// Number of VScroll events raised, so ScrollTo can tell whether its final step raised one.
        /// </summary>
        private int s32VScrollCount_g = 0;

        /// <summary>
        /// Horizontal scroll position in pixels. The designers only set 0, so setting it scrolls
        /// back to the start of the first visible line whatever the value.
        /// </summary>
        public int HorizontalPosition
        {
            get
            {
                return getScrollPos().X;
            }
            set
            {
                ScrollTo(getScrollPos().Y);
            }
        }

        /// <summary>
        /// Vertical scroll position in pixels; the same value as getScrollPos().Y.
        /// </summary>
        public int VerticalPosition
        {
            get
            {
                return getScrollPos().Y;
            }
            set
            {
                ScrollTo(value);
            }
        }

        /// <summary>
        /// Scrolls so that the line at pixel position y of the text (as returned by getScrollPos)
        /// becomes the first visible line, scrolled to its start. Near the end of the text the box
        /// stops where the last line is visible.
        /// </summary>
        public void ScrollTo(int y)
        {
            if (!IsHandleCreated)
            {
                // The box is not shown yet (e.g. ScrollTo(0) in a constructor after filling it).
                s32PendingScrollY_g = y;
                return;
            }
            if (TextLength == 0)
            {
                return;
            }

            int s32LineCount_l = GetLineFromCharIndex(TextLength) + 1;

            // Binary search for the last line whose top is not below y; line tops grow with the
            // line number.
            int s32Low_l = 0;
            int s32High_l = s32LineCount_l - 1;
            while (s32Low_l < s32High_l)
            {
                int s32Mid_l = (s32Low_l + s32High_l + 1) / 2;
                if (getLineTop(s32Mid_l) <= y)
                {
                    s32Low_l = s32Mid_l;
                }
                else
                {
                    s32High_l = s32Mid_l - 1;
                }
            }
            int s32TargetLine_l = s32Low_l;

            int s32TargetChar_l = GetFirstCharIndexFromLine(s32TargetLine_l);
            if (s32TargetChar_l < 0 || (getFirstVisibleLine() == s32TargetLine_l && getScrollPos().X == 0))
            {
                return;
            }

            // Scrolling up to the caret puts the caret line at the top, so the caret first goes to
            // the end of the text and then back to the target line.
            int s32OldY_l = getScrollPos().Y;
            int s32OldCount_l = s32VScrollCount_g;
            bSuppressVScroll_g = true;
            try
            {
                Select(TextLength, 0);
                ScrollToCaret();
            }
            finally
            {
                bSuppressVScroll_g = false;
            }
            Select(s32TargetChar_l, 0);
            ScrollToCaret();

            // When the target lies at the end, the last step does not scroll any more; the change
            // made by the suppressed first step is then reported here.
            if (s32VScrollCount_g == s32OldCount_l && getScrollPos().Y != s32OldY_l)
            {
                OnVScroll(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns the scroll position: Y = distance in pixels from the top of the text to the top
        /// of the first visible line, X = how far the text is scrolled to the left.
        /// </summary>
        public Point getScrollPos()
        {
            Point pointReturn_l = new Point(0, 0);
            if (IsHandleCreated && TextLength > 0)
            {
                int s32TopLine_l = getFirstVisibleLine();
                int s32TopChar_l = GetFirstCharIndexFromLine(s32TopLine_l);
                if (s32TopChar_l >= 0)
                {
                    Point pointTop_l = GetPositionFromCharIndex(s32TopChar_l);
                    pointReturn_l.Y = pointTop_l.Y - GetPositionFromCharIndex(0).Y;
                    // A line start that lies left of the client area shows how far the text is
                    // scrolled horizontally.
                    pointReturn_l.X = Math.Max(0, -pointTop_l.X);
                }
            }
            return pointReturn_l;
        }

        /// <summary>
        /// Appends text at the end and formats it bold or regular. startIndex is where the
        /// appended text starts (the caller counts each line break as one character, like the
        /// box); the formatting runs from there to the end. The caret is left at the end.
        /// </summary>
        public void OnAppend(string text, bool bold, int startIndex)
        {
            AppendText(text);

            int s32Start_l = Math.Max(0, Math.Min(startIndex, TextLength));
            Select(s32Start_l, TextLength - s32Start_l);
            Font fontBase_l = SelectionFont ?? Font;
            SelectionFont = new Font(fontBase_l, bold ? (fontBase_l.Style | FontStyle.Bold) : (fontBase_l.Style & ~FontStyle.Bold));
            Select(TextLength, 0);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (bInTextChanged_g)
            {
                return;
            }
            bInTextChanged_g = true;
            try
            {
                base.OnTextChanged(e);
            }
            finally
            {
                bInTextChanged_g = false;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (s32PendingScrollY_g >= 0)
            {
                int s32Y_l = s32PendingScrollY_g;
                s32PendingScrollY_g = -1;
                // Applied after the pending messages, when the box has its final layout.
                BeginInvoke(new MethodInvoker(delegate { ScrollTo(s32Y_l); }));
            }
        }

        protected override void OnVScroll(EventArgs e)
        {
            if (!bSuppressVScroll_g)
            {
                s32VScrollCount_g++;
                base.OnVScroll(e);
            }
        }

        /// <summary>
        /// Index of the line shown at the top of the client area.
        /// </summary>
        private int getFirstVisibleLine()
        {
            int s32Char_l = GetCharIndexFromPosition(new Point(1, 1));
            return Math.Max(0, GetLineFromCharIndex(s32Char_l));
        }

        /// <summary>
        /// Pixel distance of the top of a line from the top of the text.
        /// </summary>
        private int getLineTop(int s32Line_i)
        {
            return GetPositionFromCharIndex(GetFirstCharIndexFromLine(s32Line_i)).Y - GetPositionFromCharIndex(0).Y;
        }
    }
}
