using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Cursor = System.Windows.Forms.Cursor;

namespace ValneTro
{
	public partial class mainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// rename all controls of a parent/container control and its children (if existin)
		/// </summary>
		/// <param name="ParentControl_i">control in which the childern should be renamed</param>

		public void renameAllControls(Control ParentControl_i)
		{
			// Each control's current text is looked up in the previous language's table, so a text
			// that does not match an entry exactly is left as it is.
			foreach (System.Windows.Forms.Control item in ParentControl_i.Controls)
			{
				int retVal = -1;
				retVal = searchInTextArray(languageBeforeChange, item.Text);
				if (retVal >= 0)
				{
					// The text is found by index in the old language and replaced by the entry
					// with the same index, so every language row must keep the same order of
					// entries.
					item.Text = getText(-1, (textIndex)retVal);
				}

				if (item.HasChildren)
					renameAllControls(item);
			}
			// The window title is set on every call, including each recursive call for child
			// containers.
			this.Text = getText(-1, mainForm.textIndex.GarririxValneTro);
		}

		/// <summary>
		/// rename all tooltips of a parent/container control and its children (if existin)
		/// </summary>
		/// <param name="ParentControl_i">control in which the childern should be renamed</param>

		public void renameAllTooltips(Control ParentControl_i)
		{
		} // end RenameAllTootips

		/// <summary>
		/// rename all menu items of a parent/container menu and its children (if existing)
		/// </summary>
		/// <param name="MenuItems_i">menu items/dropdown list in which the children should be renamed</param>

		public void renameAllMenuItems(ToolStripItemCollection MenuItems_i)
		{
			// The foreach cast means every top-level entry must be a ToolStripMenuItem; another
			// item type in this collection throws an InvalidCastException.
			foreach (System.Windows.Forms.ToolStripMenuItem item in MenuItems_i)
			{
				int retVal = -1;
				retVal = searchInTextArray(languageBeforeChange, item.Text);
				if (retVal >= 0)
				{
					item.Text = getText(-1, (textIndex)retVal);
				}
				if (item.HasDropDownItems)
				{
					// Only two levels below the top menu are renamed; entries nested deeper keep
					// their old text.
					for (int i = 0; i < item.DropDownItems.Count; i++)
					{
						try
						{
							retVal = searchInTextArray(languageBeforeChange, item.DropDownItems[i].Text);
							if (retVal >= 0)
							{
								item.DropDownItems[i].Text = getText(-1, (textIndex)retVal);
							}
							// Separators and other non-menu items can still have their text
							// renamed, but only menu items are searched for sub-entries.
							if (item.DropDownItems[i] as ToolStripMenuItem is ToolStripMenuItem)
							{
								if (((ToolStripMenuItem)item.DropDownItems[i]).HasDropDownItems)
								{
									ToolStripMenuItem childrenMenuItem = (ToolStripMenuItem)item.DropDownItems[i];
									for (int j = 0; j < childrenMenuItem.DropDownItems.Count; j++)
									{
										try
										{
											retVal = searchInTextArray(languageBeforeChange, childrenMenuItem.DropDownItems[j].Text);
											if (retVal >= 0)
											{
												childrenMenuItem.DropDownItems[j].Text = getText(-1, (textIndex)retVal);
											}
										}
										catch
										{
										}
									}
								}
							}
						} // end try
						catch
						{
						}
					}
				} // end if (item.HasDropDownItems)
			}

		}

		/// <summary>
		/// search an item in the text array
		/// </summary>
		/// <param name="language_i">index of the language, in which the text array should be searched</param>
		/// <param name="inputString">text, that should be searched for</param>
		/// <returns>value &gt;= 0 => index of the founded text</returns>

		private int searchInTextArray(int language_i, string inputString)
		{
			int retVal = -1;
			// Dimension 1 is the text index and dimension 0 the language, so this counts the
			// entries of one language.
			int numItems = textArray.GetLength(1);
			bool found = false;
			// The first match wins; if a text appears twice in a language, the later index is
			// never returned.
			for (int i = 0; i < numItems && (found == false); i++)
			{
				if (textArray[language_i, i] == inputString)
				{
					found = true;
					retVal = i;
				}
			}
			return retVal;
		}

		/// <summary>
		/// exports the rich text box to a *.sip file
		/// </summary>

		private void ProtokollSpeichernUnterButton_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog sif = new SaveFileDialog();
			sif.Filter = getText(-1, textIndex.ProtokollDateien) + " (*.sip)|*.sip";
			sif.Title = getText(-1, textIndex.ProtokollSpeichern);
			sif.OverwritePrompt = true;
			DialogResult dlgres = sif.ShowDialog();
			// Lets the form repaint where the dialog covered it before the wait cursor is shown.
			Application.DoEvents();
			Cursor.Current = Cursors.WaitCursor;
			// Any failure while writing is shown to the user in a message box.
			if (dlgres == System.Windows.Forms.DialogResult.OK && sif.FileName != "")
			{
				try
				{
					// Writes the raw RTF markup, so a saved .sip file can be loaded back through
					// the Rtf property.
					StreamWriter sw = new StreamWriter(sif.FileName, false);   // false = kein anfuegen, sondern immer neu schreiben
					string OutputString;
					OutputString = ProtokollRichTextBox.Rtf;
					sw.Write(OutputString);
					sw.Close();
				}
				catch (Exception ex)
				{
					Cursor.Current = Cursors.Arrow;
					MessageBox.Show(this, ex.Message, getText(-1, textIndex.Fehler), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			Cursor.Current = Cursors.Arrow;
		}

		#region Protokoll

		/// <summary>
		/// opens a *.sip file and loads it into the richtextbox
		/// </summary>

		private void ProtokollOeffnenButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog opf = new OpenFileDialog();
			opf.Filter = getText(-1, textIndex.ProtokollDateien) + " (*.sip)|*.sip";
			opf.Title = getText(-1, textIndex.ProtokollOeffnen);
			DialogResult dlgres = opf.ShowDialog();
			Application.DoEvents();
			Cursor.Current = Cursors.WaitCursor;
			if (dlgres == System.Windows.Forms.DialogResult.OK)
			{
				FileStream fs = null;
				try
				{
					fs = File.Open(opf.FileName, FileMode.Open);
					using (StreamReader sr = new StreamReader(fs))
					{
						// The reader now owns the stream and closes it; clearing fs keeps the
						// finally block from closing it again.
						fs = null;
						// A file that is not valid RTF makes this assignment throw, and the catch
						// leaves the box and the print button unchanged.
						ProtokollRichTextBox.Rtf = sr.ReadToEnd();
						ProtokollDruckenButton.Enabled = true;   // es existieren Inhalte, die Inhalte protokolliert Protokoll koennen gedruckt werden
					}
				}
				catch
				{
				}
				finally
				{
					if (fs != null)
						fs.Close();
				}
			}
		}

		/// <summary>
		/// prints the protocol stored in the rich text box
		/// </summary>

		private void ProtokollDruckenButton_Click(object sender, System.EventArgs e)
		{
			PrintDocument printDocument1 = new PrintDocument();

			PrintDialog printDialog = new PrintDialog();
			printDialog.Document = printDocument1;
			DialogResult result = printDialog.ShowDialog();
			// If the result is OK then print the document.
			if (result == DialogResult.OK)
			{
				// The handler is attached to a new PrintDocument each time, so it runs only once
				// per page.
				printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
				// Printing restarts at character 0 for every print job.
				checkPrint = 0;
				printDocument1.Print();
			}
		}

		/// <summary>
		/// print event, prints all page until end of richtextbox has reached
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void printDocument1_PrintPage(object sender,
				  System.Drawing.Printing.PrintPageEventArgs e)
		{
			// RichTextBox.Print here returns the index of the first character that did not fit on
			// the page, which is where the next page starts.
			checkPrint = ProtokollRichTextBox.Print(checkPrint, ProtokollRichTextBox.TextLength, e);
			if (checkPrint < ProtokollRichTextBox.TextLength)
				e.HasMorePages = true;
			else
				e.HasMorePages = false;
		}
		#endregion

		/// <summary>
		/// event to call when the ProtokollErzeugenButton has clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void ProtokollErzeugenButton_Click(object sender, System.EventArgs e)
		{
			// A return value of 0 means the report was created; only then can it be printed or
			// saved.
			if (ProtokollErzeugen(false) == 0)
			{
				ProtokollDruckenButton.Enabled = true;
				ProtokollSpeichernUnterButton.Enabled = true;
			}
		}
	}
}
