/*
 * Several Windows Forms dialogs that pass values back to a mainForm. Parameter_Form2 shows 64
 * integers next to a line-number column and keeps every group of four lines formatted as the user
 * edits. On its button it parses the lines into parentForm.s32InternParameterArray and reports
 * DialogResult.Yes only when all 64 parse. Password hashes the entered text with repeated SHA-512
 * and stores the bytes in parentForm.u8HashCode. SetUSBBehaviourForm loads timeouts and repetition
 * counts from a Communication object and writes them back on Apply or OK, while Success maps
 * result indexes to message boxes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Management;
using System.Drawing.Drawing2D;


namespace ValneTro
{
    /// <summary>
    /// Edit dialog for 64 parameter values: richTextBox2 holds one value per line and customRTB1
    /// beside it shows the matching number, kept aligned through the VScroll handler.
    /// </summary>
    public class Parameter_Form2 : Form
    {
        // Fields
        private CustomRichTextBox richTextBox2;
        private Button button1;
        private CustomRichTextBox customRTB1;

        // ParentForm
        private mainForm parentForm;

        // Constructors
        public Parameter_Form2(mainForm Form1, Int32[] s16ParametersToShow)
        {
            // Assignment of the parentForm, so we can easy access the parameter values
            parentForm = Form1;
            // initialize the components of this Form
            InitializeComponent();
            // show the parameters in the richTextBox
            try
            {
                richTextBox2.Clear();
                customRTB1.Clear();
                // The list of values must hold at least 64 entries; if it is shorter, the index
                // error is caught and the boxes keep only the lines appended so far. Every index
                // divisible by 4 starts a group, and ToggleBold flips the current font rather than
                // setting it, so groups alternate: entries 0–3 in one style, 4–7 in the other, and
                // so on. The number column shows i + 1, giving 1 to 64 in place of the designer
                // text.
                for (Int32 i = 0; i < 64; i++)
                {
                    if ((i % 4) == 0)
                    {
                        ToggleBold(richTextBox2);
                        richTextBox2.AppendText(Convert.ToString(s16ParametersToShow[i]) + Environment.NewLine);
                        ToggleBold(customRTB1);
                        customRTB1.AppendText(Convert.ToString(i + 1) + Environment.NewLine);
                    }
                    else
                    {
                        richTextBox2.AppendText(Convert.ToString(s16ParametersToShow[i]) + Environment.NewLine);
                        customRTB1.AppendText(Convert.ToString(i + 1) + Environment.NewLine);
                    }
                }
                // Moves the caret to the start so the view opens at the first value.
                richTextBox2.SelectionStart = 0;
                richTextBox2.ScrollToCaret();

            }
            catch
            {
                // nothing to do, text stays empty
            }
            // The handlers are attached only after the fill, so building the initial text does not
            // run the reformat pass.
            richTextBox2.TextChanged += new System.EventHandler(this.richTextBox2_TextChanged);
            richTextBox2.VScroll += new System.EventHandler(this.richTextBox2_VScroll);
        }

        // Eventhandlers

        private void richTextBox2_VScroll(object sender, EventArgs e)
        {
            // Copies the value box's vertical scroll position to the number column so each number
            // stays beside its value.
            Point point_LocalScrollPosition = richTextBox2.getScrollPos();
            customRTB1.ScrollTo(point_LocalScrollPosition.Y);
        }
        private void richTextBox2_TextChanged(object sender, EventArgs e)
        {

            // Captures the edited lines before the box is cleared; when there are fewer than 64
            // lines, the Lines index throws and the remaining entries stay null. Lines beyond 64
            // are dropped by the rebuild.
            String[] pastedStrings = new String[64];
            Int32 cursorPosition = richTextBox2.SelectionStart;

            try
            {
                for (Int32 i = 0; i < 64; i++)
                {
                    pastedStrings[i] += richTextBox2.Lines[i];
                }
            }
            catch
            {
                // IndexOutOfRangeException --> Nothing to do, we just read until the end ...
            }

            try
            {
                richTextBox2.Clear();
                // Character offset at which the next line starts, passed to OnAppend; each line
                // adds its length plus one for its break. Example: lines "12" then "7" start at
                // offsets 0 and 3.
                Int32 currentTextLength = 0;
                for (Int32 i = 0; i < 64; i++)
                {
                    if ((i % 4) == 0)
                    {
                        // every group begins with a writing of bold font
                        // call the respective event handler --> NOT TO BE INLINED!!!
                        richTextBox2.OnAppend(Convert.ToString(pastedStrings[i]) + Environment.NewLine, true, currentTextLength);
                        // A null entry, from a line that did not exist, throws on Length here, and
                        // the catch ends the rebuild at that point.
                        currentTextLength += Convert.ToString(pastedStrings[i]).Length; // add the length of the text to have the length of the text already in the box
                        currentTextLength++; // add the current carriage
                    }
                    else
                    {
                        // ordinary text
                        // call the respective event handler --> NOT TO BE INLINED!!!
                        richTextBox2.OnAppend(Convert.ToString(pastedStrings[i]) + Environment.NewLine, false, currentTextLength);
                        currentTextLength += Convert.ToString(pastedStrings[i]).Length; // add the length of the text to have the length of the text already in the box
                        currentTextLength++; // add the current carriage
                    }
                }
            }
            catch
            {
                // Nothing to do
            }

            // The rebuild moves the caret, so the position saved before clearing is put back to
            // let typing continue where it was.
            richTextBox2.SelectionStart = cursorPosition;

        }


        // Methods
        private void ToggleBold(RichTextBox RichTextBoxToToggleBold)
        {
            // SelectionFont is null when the selection spans several fonts; in that case nothing
            // is changed.
            if (RichTextBoxToToggleBold.SelectionFont != null)
            {
                Font currentFont = RichTextBoxToToggleBold.SelectionFont;
                FontStyle newFontStyle;

                if (RichTextBoxToToggleBold.SelectionFont.Bold)
                {
                    newFontStyle = FontStyle.Regular;
                }
                else
                {
                    newFontStyle = FontStyle.Bold;
                }

                // The new font keeps family and size but replaces the whole style, so italic or
                // underline on the selection is lost.
                RichTextBoxToToggleBold.SelectionFont = new Font(
                   currentFont.FontFamily,
                   currentFont.Size,
                   newFontStyle
                );
            }
        }

        /// <summary>
        /// Returns 0 when all 64 lines parse, otherwise -1. A line that is missing, not numeric, or
        /// outside the Int16 range (for example "40000") stops the loop. Entries already written
        /// before the failure stay in the parent's array. The array is created with 64 slots if the
        /// parent has none.
        /// </summary>
        private Int32 Parameters_FromRichTextBox()
        {
            Int32 returnValue = -1;

            try
            {
                if(parentForm.s32InternParameterArray == null)
                {
                    parentForm.s32InternParameterArray = new Int32[64];
                }
                for (Int32 s16_index = 0; s16_index < 64; s16_index++)
                {
                    parentForm.s32InternParameterArray[s16_index] = Convert.ToInt16(richTextBox2.Lines[s16_index]);
                }
                returnValue = 0;
            }
            catch
            {
                
            }

            return returnValue;
        }

        private void InitializeComponent()
        {
            this.richTextBox2 = new ValneTro.CustomRichTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.customRTB1 = new ValneTro.CustomRichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox2
            // 
            this.richTextBox2.HorizontalPosition = 0;
            this.richTextBox2.Location = new System.Drawing.Point(12, 12);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(53, 558);
            this.richTextBox2.TabIndex = 0;
            this.richTextBox2.Text = "";
            this.richTextBox2.VerticalPosition = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(141, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 44);
            this.button1.TabIndex = 1;
            this.button1.Text = "schreibe Parameter!";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // customRTB1
            // 
            this.customRTB1.BackColor = System.Drawing.SystemColors.Control;
            this.customRTB1.Enabled = false;
            this.customRTB1.HorizontalPosition = 0;
            this.customRTB1.Location = new System.Drawing.Point(71, 12);
            this.customRTB1.Name = "customRTB1";
            this.customRTB1.Size = new System.Drawing.Size(64, 558);
            this.customRTB1.TabIndex = 2;
            this.customRTB1.Text = "0\n1\n2\n3\n4\n5\n6\n7\n8\n9\n10\n11\n12\n13\n14\n15\n16\n17\n18\n19\n20\n21\n22\n23\n24\n25\n26\n27\n28\n29\n30\n31\n32\n33\n34\n35\n36\n37\n38\n39\n40\n41\n42\n43" +
    "\n44\n45\n46\n47\n48\n49\n50\n51\n52\n53\n54\n55\n56\n57\n58\n59\n50\n61\n62\n63";
            this.customRTB1.VerticalPosition = 0;
            // 
            // Parameter_Form2
            // 
            this.ClientSize = new System.Drawing.Size(269, 582);
            this.Controls.Add(this.customRTB1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.richTextBox2);
            this.Name = "Parameter_Form2";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Yes is set only after a full parse; the form closes either way, so the caller must check
        /// for Yes before using the array.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if(Parameters_FromRichTextBox() == 0)
            {
                DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
            Close();
        }
    }

/// <summary>
/// Password entry dialog that stores a hash of the typed text in the parent form, never the text
/// itself.
/// </summary>
public class Password : System.Windows.Forms.Form
{
    // Fields
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Button button1;

    // ParentForm
    private mainForm parentForm;

    // Constructors
    public Password(mainForm Form1)
    {
        this.parentForm = Form1;
        this.InitializeComponent();
    }

    // Methods
    internal static bool compareHashs(byte[] firstArray, byte[] secondArray)
    {
        // Counts equal bytes and returns true only when the count reaches the length. Arrays of
        // different length return false, and two empty arrays return true.
        bool bReturn = false;
        UInt32 counter = 0;
        if (firstArray.Length == secondArray.Length)
        {
            for (UInt32 i = 0; i < firstArray.Length; i++)
            {
                if (firstArray[i] == secondArray[i])
                {
                    counter++;
                }
            }
            if (counter == firstArray.Length)
            {
                bReturn = true;
            }
        }
        // else: Arrays are unequal, function returns false
        return bReturn;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
    internal static byte[] hos(string output)
    {
        string s = output;
        System.Random rand = new System.Random();

        // A fixed suffix appended to the input before hashing.
        String Hash_Input = "<HASH_SALT_PLACEHOLDER>";
        String RandValue = rand.GetHashCode().ToString();
        String TotalHashInput = s + Hash_Input;
        System.Security.Cryptography.SHA512 sha = System.Security.Cryptography.SHA512.Create();
        System.Security.Cryptography.SHA256 sha256 = System.Security.Cryptography.SHA256.Create();
        byte[] inputBytes512 = System.Text.Encoding.ASCII.GetBytes("");
        sha256.ComputeHash(inputBytes512, 0, 0);
        // Encoding.ASCII replaces characters outside ASCII with '?', so inputs that differ only in
        // such characters produce the same hash.
        byte[] hash_512 = sha.ComputeHash(System.Text.Encoding.ASCII.GetBytes(TotalHashInput));
        int counter = 0;
        // The loop runs TotalHashInput.Length + 1 times because of <=; each pass re-hashes the
        // previous 64-byte result. Example: input "ab" plus a suffix of k characters gives 3 + k
        // extra rounds. The returned array is always 64 bytes.
        for (int ui = 0; ui <= TotalHashInput.Length; ui++)
        {
            counter++;
            RandValue = RandValue.GetHashCode().ToString();
            hash_512 = sha.ComputeHash(hash_512);
        }
        return hash_512;
    }


    // Event handlers
    private void button1_Click(object sender, EventArgs e)
    {
        // Any text, including empty, is hashed and accepted; no check is made before reporting
        // Yes.
        parentForm.u8HashCode = hos(this.textBox1.Text);
        DialogResult = System.Windows.Forms.DialogResult.Yes;
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.button1 = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // textBox1
        // 
        this.textBox1.Location = new System.Drawing.Point(12, 12);
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new System.Drawing.Size(260, 20);
        this.textBox1.TabIndex = 0;
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(76, 53);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(127, 23);
        this.button1.TabIndex = 1;
        this.button1.Text = "Schreibe Passwort!";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // Password
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(284, 88);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.textBox1);
        this.Name = "Password";
        this.Text = "Password";
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}

/// <summary>
/// Dialog for the USB read/write timeouts, request repetitions and echo-request repetitions of a
/// Communication object, plus whether the echo counter is shown.
/// </summary>
public class SetUSBBehaviourForm : System.Windows.Forms.Form
{
    // Fields
    private Communication myCommunicationObject;

    // parentForm
    private mainForm parentForm_g;

    // components
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.Windows.Forms.TextBox RepetitionsOfRequestsTextBox;

    private System.Windows.Forms.Label RepetitionsOfRequestsLabel;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Button ApplyButton;
    private System.Windows.Forms.Label WriteTimeoutLabel;
    private System.Windows.Forms.Label ReadTimeoutLabel;
    private System.Windows.Forms.TextBox WriteTimeoutTextBox;
    private System.Windows.Forms.TextBox ReadTimeoutTextBox;

    private System.Windows.Forms.Label RepetitionsOfEchoRequestsLabel;
    private System.Windows.Forms.TextBox RepetitionsOfEchoRequestsTextBox;

    private System.Windows.Forms.CheckBox ShowEchoRequestRepetitions_CheckBox;

    private System.Windows.Forms.Button AbortButton;
    private System.Windows.Forms.Button OKButton;


    // Constructors
    public SetUSBBehaviourForm(mainForm parent_i, Communication CommunicationObject_i, bool bStatusOfShowEchoRequestRepetitionsCheckbox_i)
    {
        this.InitializeComponent();
        //--
        // Initialize the form
        //--
        try
        {
            // A failure to load the icon is ignored and the default icon stays.
            this.Icon = Properties.Resources.PF;
        }
        catch { }

        parentForm_g = parent_i;

        this.Text = parentForm_g.getText(-1, mainForm.textIndex.USBVerhalten); // -1 = use current language
        ReadTimeoutLabel.Text = parentForm_g.getText(-1, mainForm.textIndex.USBLeseTimeout); // -1 = use current language
        WriteTimeoutLabel.Text = parentForm_g.getText(-1, mainForm.textIndex.USBSchreibTimeout); // -1 = use current language
        RepetitionsOfRequestsLabel.Text = parentForm_g.getText(-1, mainForm.textIndex.WiederholungenUSBRequests); // -1 = use current language
        RepetitionsOfEchoRequestsLabel.Text = parentForm_g.getText(-1, mainForm.textIndex.WiederholungenEchoRequests); // -1 = use current language
        ShowEchoRequestRepetitions_CheckBox.Text = parentForm_g.getText(-1, mainForm.textIndex.ZeigeEchoRequestWiederholungen); // -1 = use current language
        OKButton.Text = parentForm_g.getText(-1, mainForm.textIndex.ok); // -1 = use current language
        AbortButton.Text = parentForm_g.getText(-1, mainForm.textIndex.Abbrechen); // -1 = use current language
        ApplyButton.Text = parentForm_g.getText(-1, mainForm.textIndex.Anwenden); // -1 = use current language

        try
        {
            myCommunicationObject = CommunicationObject_i;
        }
        catch
        {
            Close(); // close the dialog
        }
        try
        {
            // The getters run in order, so if one throws, the later boxes stay empty and the
            // checkbox keeps its unchecked default.
            ReadTimeoutTextBox.Text = myCommunicationObject.getCOMPortReadTimeout();
            WriteTimeoutTextBox.Text = myCommunicationObject.getCOMPortWriteTimeout();
            RepetitionsOfRequestsTextBox.Text = myCommunicationObject.getRepetitionsOfUSBRequests();
            RepetitionsOfEchoRequestsTextBox.Text = myCommunicationObject.getRepetitionsOfEchoRequests();
            ShowEchoRequestRepetitions_CheckBox.Checked = bStatusOfShowEchoRequestRepetitionsCheckbox_i;
        }
        catch
        {
            // Read and write timeouts, repetitions of requests and the visibility of the echo request counter could not be read
            // --> the text fields stay empty
        }
    }


    // Methods
    private void Apply()
    {
        // try to apply changes
        try
        {
            // All four texts are converted before the call, so one non-integer box means nothing
            // is sent. Because setVisibilityOfEchoRepCounter comes second, it is also skipped when
            // the first call or a conversion throws.
            myCommunicationObject.setUSB_Behaviour(Convert.ToInt32(ReadTimeoutTextBox.Text),
                                                    Convert.ToInt32(WriteTimeoutTextBox.Text),
                                                    Convert.ToInt32(RepetitionsOfRequestsTextBox.Text),
                                                    Convert.ToInt32(RepetitionsOfEchoRequestsTextBox.Text));
            myCommunicationObject.setVisibilityOfEchoRepCounter(ShowEchoRequestRepetitions_CheckBox.Checked);
        }
        catch
        {
            // Read and write timeouts or repetitions of requests could not be written
            // --> Nothing to do, the changes won't be saved
        }
    }


    // Event handlers
    private void ApplyButton_Click(object sender, EventArgs e)
    {
        Apply();
    }

    /// <summary>
    /// OK closes with DialogResult.OK even if Apply failed and saved nothing.
    /// </summary>
    private void OKButton_Click(object sender, EventArgs e)
    {
        Apply();
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
    }

    /// <summary>
    /// This handler runs after the button's designer result Cancel is applied, so the form reports
    /// Abort; the Escape key takes the same path through CancelButton.
    /// </summary>
    private void CancelButton_Click(object sender, EventArgs e)
    {
        DialogResult = System.Windows.Forms.DialogResult.Abort;
        Close();
    }

    #region Windows Form Designer generated code

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }


    private void InitializeComponent()
    {
        this.RepetitionsOfRequestsTextBox = new System.Windows.Forms.TextBox();
        this.RepetitionsOfRequestsLabel = new System.Windows.Forms.Label();
        this.label18 = new System.Windows.Forms.Label();
        this.label16 = new System.Windows.Forms.Label();
        this.ApplyButton = new System.Windows.Forms.Button();
        this.WriteTimeoutLabel = new System.Windows.Forms.Label();
        this.ReadTimeoutLabel = new System.Windows.Forms.Label();
        this.WriteTimeoutTextBox = new System.Windows.Forms.TextBox();
        this.ReadTimeoutTextBox = new System.Windows.Forms.TextBox();
        this.RepetitionsOfEchoRequestsLabel = new System.Windows.Forms.Label();
        this.RepetitionsOfEchoRequestsTextBox = new System.Windows.Forms.TextBox();
        this.ShowEchoRequestRepetitions_CheckBox = new System.Windows.Forms.CheckBox();
        this.AbortButton = new System.Windows.Forms.Button();
        this.OKButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // RepetitionsOfRequestsTextBox
        // 
        this.RepetitionsOfRequestsTextBox.Location = new System.Drawing.Point(197, 58);
        this.RepetitionsOfRequestsTextBox.Name = "RepetitionsOfRequestsTextBox";
        this.RepetitionsOfRequestsTextBox.Size = new System.Drawing.Size(71, 21);
        this.RepetitionsOfRequestsTextBox.TabIndex = 3;
        // 
        // RepetitionsOfRequestsLabel
        // 
        this.RepetitionsOfRequestsLabel.AutoSize = true;
        this.RepetitionsOfRequestsLabel.Location = new System.Drawing.Point(12, 61);
        this.RepetitionsOfRequestsLabel.Name = "RepetitionsOfRequestsLabel";
        this.RepetitionsOfRequestsLabel.Size = new System.Drawing.Size(154, 13);
        this.RepetitionsOfRequestsLabel.TabIndex = 51;
        this.RepetitionsOfRequestsLabel.Text = "Wiederholungen von Requests";
        // 
        // label18
        // 
        this.label18.AutoSize = true;
        this.label18.Location = new System.Drawing.Point(274, 33);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(20, 13);
        this.label18.TabIndex = 50;
        this.label18.Text = "ms";
        // 
        // label16
        // 
        this.label16.AutoSize = true;
        this.label16.Location = new System.Drawing.Point(274, 10);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(20, 13);
        this.label16.TabIndex = 49;
        this.label16.Text = "ms";
        // 
        // ApplyButton
        // 
        this.ApplyButton.Location = new System.Drawing.Point(438, 123);
        this.ApplyButton.Name = "ApplyButton";
        this.ApplyButton.Size = new System.Drawing.Size(75, 23);
        this.ApplyButton.TabIndex = 8;
        this.ApplyButton.Text = "Anwenden";
        this.ApplyButton.UseVisualStyleBackColor = true;
        this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
        // 
        // WriteTimeoutLabel
        // 
        this.WriteTimeoutLabel.AutoSize = true;
        this.WriteTimeoutLabel.Location = new System.Drawing.Point(12, 35);
        this.WriteTimeoutLabel.Name = "WriteTimeoutLabel";
        this.WriteTimeoutLabel.Size = new System.Drawing.Size(120, 13);
        this.WriteTimeoutLabel.TabIndex = 47;
        this.WriteTimeoutLabel.Text = "Timeout beim Schreiben";
        // 
        // ReadTimeoutLabel
        // 
        this.ReadTimeoutLabel.AutoSize = true;
        this.ReadTimeoutLabel.Location = new System.Drawing.Point(12, 9);
        this.ReadTimeoutLabel.Name = "ReadTimeoutLabel";
        this.ReadTimeoutLabel.Size = new System.Drawing.Size(101, 13);
        this.ReadTimeoutLabel.TabIndex = 46;
        this.ReadTimeoutLabel.Text = "Timeout beim Lesen";
        // 
        // WriteTimeoutTextBox
        // 
        this.WriteTimeoutTextBox.Location = new System.Drawing.Point(197, 32);
        this.WriteTimeoutTextBox.Name = "WriteTimeoutTextBox";
        this.WriteTimeoutTextBox.Size = new System.Drawing.Size(71, 21);
        this.WriteTimeoutTextBox.TabIndex = 2;
        // 
        // ReadTimeoutTextBox
        // 
        this.ReadTimeoutTextBox.Location = new System.Drawing.Point(197, 6);
        this.ReadTimeoutTextBox.Name = "ReadTimeoutTextBox";
        this.ReadTimeoutTextBox.Size = new System.Drawing.Size(71, 21);
        this.ReadTimeoutTextBox.TabIndex = 1;
        // 
        // RepetitionsOfEchoRequestsLabel
        // 
        this.RepetitionsOfEchoRequestsLabel.AutoSize = true;
        this.RepetitionsOfEchoRequestsLabel.Location = new System.Drawing.Point(12, 87);
        this.RepetitionsOfEchoRequestsLabel.Name = "RepetitionsOfEchoRequestsLabel";
        this.RepetitionsOfEchoRequestsLabel.Size = new System.Drawing.Size(181, 13);
        this.RepetitionsOfEchoRequestsLabel.TabIndex = 53;
        this.RepetitionsOfEchoRequestsLabel.Text = "Wiederholungen von Echo-Requests";
        // 
        // RepetitionsOfEchoRequestsTextBox
        // 
        this.RepetitionsOfEchoRequestsTextBox.Location = new System.Drawing.Point(197, 84);
        this.RepetitionsOfEchoRequestsTextBox.Name = "RepetitionsOfEchoRequestsTextBox";
        this.RepetitionsOfEchoRequestsTextBox.Size = new System.Drawing.Size(71, 21);
        this.RepetitionsOfEchoRequestsTextBox.TabIndex = 4;
        // 
        // ShowEchoRequestRepetitions_CheckBox
        // 
        this.ShowEchoRequestRepetitions_CheckBox.AutoSize = true;
        this.ShowEchoRequestRepetitions_CheckBox.Location = new System.Drawing.Point(277, 87);
        this.ShowEchoRequestRepetitions_CheckBox.Name = "ShowEchoRequestRepetitions_CheckBox";
        this.ShowEchoRequestRepetitions_CheckBox.Size = new System.Drawing.Size(239, 17);
        this.ShowEchoRequestRepetitions_CheckBox.TabIndex = 5;
        this.ShowEchoRequestRepetitions_CheckBox.Text = "Aktuellen Wert im Reiter \'Diagnose\' anzeigen";
        this.ShowEchoRequestRepetitions_CheckBox.UseVisualStyleBackColor = true;
        // 
        // AbortButton
        // 
        this.AbortButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.AbortButton.Location = new System.Drawing.Point(357, 123);
        this.AbortButton.Name = "AbortButton";
        this.AbortButton.Size = new System.Drawing.Size(75, 23);
        this.AbortButton.TabIndex = 7;
        this.AbortButton.Text = "Abbrechen";
        this.AbortButton.UseVisualStyleBackColor = true;
        this.AbortButton.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // OKButton
        // 
        this.OKButton.Location = new System.Drawing.Point(276, 123);
        this.OKButton.Name = "OKButton";
        this.OKButton.Size = new System.Drawing.Size(75, 23);
        this.OKButton.TabIndex = 6;
        this.OKButton.Text = "OK";
        this.OKButton.UseVisualStyleBackColor = true;
        this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
        // 
        // SetUSBBehaviourForm
        // 
        this.AcceptButton = this.OKButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.AbortButton;
        this.ClientSize = new System.Drawing.Size(526, 158);
        this.Controls.Add(this.OKButton);
        this.Controls.Add(this.AbortButton);
        this.Controls.Add(this.ShowEchoRequestRepetitions_CheckBox);
        this.Controls.Add(this.RepetitionsOfEchoRequestsTextBox);
        this.Controls.Add(this.RepetitionsOfEchoRequestsLabel);
        this.Controls.Add(this.RepetitionsOfRequestsTextBox);
        this.Controls.Add(this.RepetitionsOfRequestsLabel);
        this.Controls.Add(this.label18);
        this.Controls.Add(this.label16);
        this.Controls.Add(this.ApplyButton);
        this.Controls.Add(this.WriteTimeoutLabel);
        this.Controls.Add(this.ReadTimeoutLabel);
        this.Controls.Add(this.WriteTimeoutTextBox);
        this.Controls.Add(this.ReadTimeoutTextBox);
        this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SetUSBBehaviourForm";
        this.Text = "USB-Verhalten";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
/// <summary>
/// Index constants for mainForm.getSuccessMessage and a helper that shows the chosen message.
/// </summary>
internal class Success
{
    // Fields
    public const int TEACH_IN_SUCCESSFUL_C = 0;
    public const int ANMELDUNG_LVL_3_SUCCESS_C = 1;
    public const int ANMELDUNG_LVL_2_SUCCESS_C = 2;
    public const int ANMELDUNG_LVL_1_SUCCESS_C = 3;
    public const int FACTORYRESET_SUCCESSFUL_C = 4;
    public const int PARAMETERRESET_SUCCESSFUL_C = 5;
    public const int RESET_SUCCESSFUL_C = 6;

    // Methods
    internal static void ShowSuccess(int language_i, int index_i, string caption_i)
    {
        // Shown modally, centered on its parent and topmost, so the call blocks until the box is
        // closed.
        GarririxMessageBox box = new GarririxMessageBox(mainForm.getSuccessMessage(language_i, index_i), caption_i)
        {
            StartPosition = FormStartPosition.CenterParent,
            TopMost = true
        };
        box.ShowDialog();
    }
}
}
