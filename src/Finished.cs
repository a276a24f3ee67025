/*
 * Shows the result of a scramble or unscramble run, naming the output file and letting the user
 * open it or its folder; the output path lives only in the label's text, which both open buttons
 * read back.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Scrambler
{
    public partial class Finished : Form
    {
        public Finished(bool decrypt, string outputFilename)
        {
            InitializeComponent();
            string unstring = decrypt ? "un" : "";
            this.Text = "Document " + unstring + "scramble completed";
            lbl_CompletionMessage.Text = "Document " + unstring + "scramble completed. The " + unstring + "scrambled document is:";
            lbl_OutputFilename.Text = outputFilename;
        }

        private void cmd_Ok_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void cmd_OpenFile_Click(object sender, EventArgs e)
        {
            Process.Start(lbl_OutputFilename.Text);
        }

        private void cmd_OpenFolder_Click(object sender, EventArgs e)
        {
            // Opens the directory part of the shown path, e.g. C:\docs for
            // C:\docs\a.scrambled.docx.
            Process.Start(System.IO.Path.GetDirectoryName(lbl_OutputFilename.Text));
        }
    }
}
