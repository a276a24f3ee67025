/*
 * Main window that collects an input .docx path, a mode, options and a password, then runs the
 * scramble and shows the result. Every control change calls EnableControls, which recomputes which
 * inputs are enabled and stores the derived output path in OutputFile for cmd_Go_Click to use. A
 * password is demanded only when the result must be reversible or when unscrambling.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Scrambler
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            EnableControls();
        }

        private void cmd_Browse_Click(object sender, EventArgs e)
        {
            DialogResult result = dlg_OpenFile.ShowDialog();
            if (result == DialogResult.OK)
            {
                txt_InputFile.Text = dlg_OpenFile.FileName;
            }
        }

        /// <summary>
        /// Full output path derived by EnableControls; it is set only while the input path names an
        /// existing file.
        /// </summary>
        private string OutputFile;

        private void cmd_Go_Click(object sender, EventArgs e)
        {
            string password;

            // Reversible scrambling and unscrambling both need a password, so an empty one stops
            // the run before any file is touched.
            if(chk_Reversible.Checked || rdo_Unscramble.Checked)
            {
                password = txt_Password.Text;
                if (string.IsNullOrEmpty(password))
                {
                    Alert("Please enter a password");
                    return;
                }
            }
            else // if the output is not going to be unscrambled again, then the password doesn't matter or need to be supplied.
            {
                password = null;
            }

            // Cancel ends the run here; OK lets it go on and overwrite the existing file.
            if(File.Exists(OutputFile))
            {
                DialogResult result = MessageBox.Show("output file \"" + OutputFile + "\" already exists. Do you want to replace it?", "Document Scrambler", MessageBoxButtons.OKCancel);
                if(result == DialogResult.Cancel)
                    return;
            }

            try
            {
                string dataDir = AppDomain.CurrentDomain.BaseDirectory; // should be the directory where the exe is
                // Under a bin\debug\ build folder, ..\.. is appended so the data directory
                // resolves two levels up, to the project directory.
                if (dataDir.ToLower().EndsWith(@"\bin\debug\")) // used when developping
                {
                    dataDir += @"..\..";
                }
                new Scrambler().Scramble(rdo_Unscramble.Checked, chk_Compact.Checked, password, dataDir, txt_InputFile.Text, OutputFile);
                // The password box is cleared only after a successful run; a ScramblerException
                // skips this and the next line and is shown as an alert instead.
                txt_Password.Text = "";
                new Finished(rdo_Unscramble.Checked, OutputFile).ShowDialog(this);
          
            }
            catch (Scrambler.ScramblerException ex)
            {
                Alert(ex.Message);
            }
        }

        public static void Alert(string s)
        {
            MessageBox.Show(s, "Document Scrambler");
        }

        private void EnableControls()
        {
            // Reversible and compact options apply only to scrambling, so they are disabled while
            // Unscramble is selected.
            chk_Reversible.Enabled = rdo_Scramble.Checked;
            chk_Compact.Enabled = rdo_Scramble.Checked;
            txt_Password.Enabled = chk_Reversible.Checked || rdo_Unscramble.Checked;
            lbl_Password.Enabled = txt_Password.Enabled;
            bool fileExists = File.Exists(txt_InputFile.Text);
            if (fileExists)
            {
                // For C:\docs\report.docx in scramble mode this gives report.scrambled.docx, and
                // OutputFile becomes C:\docs\report.scrambled.docx.
                string outputFilename = Path.GetFileNameWithoutExtension(txt_InputFile.Text) + "." + (rdo_Unscramble.Checked ? "unscrambled" : "scrambled") + Path.GetExtension(txt_InputFile.Text);
                OutputFile = Path.GetDirectoryName(txt_InputFile.Text) + "\\" + outputFilename;

                lbl_OutputFile.Text = string.Format("output file will be called \"{0}\" in the same directory as the input file", outputFilename);
            }
            else
            {
                lbl_OutputFile.Text = "";
            }
            // Go stays disabled until the typed or browsed path names an existing file.
            cmd_Go.Enabled = fileExists;
        }

        private void cmd_Exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void rdo_Scramble_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void chk_Reversible_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void chk_Compact_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void rdo_Unscramble_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void txt_InputFile_TextChanged(object sender, EventArgs e)
        {
            EnableControls();
        }
    }
}
