namespace Scrambler
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.cmd_Go = new System.Windows.Forms.Button();
            this.txt_InputFile = new System.Windows.Forms.TextBox();
            this.lbl_InputFile = new System.Windows.Forms.Label();
            this.rdo_Unscramble = new System.Windows.Forms.RadioButton();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.cmd_Exit = new System.Windows.Forms.Button();
            this.lbl_Mode = new System.Windows.Forms.Label();
            this.cmd_Browse = new System.Windows.Forms.Button();
            this.dlg_OpenFile = new System.Windows.Forms.OpenFileDialog();
            this.lbl_OutputFile = new System.Windows.Forms.Label();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.rdo_Scramble = new System.Windows.Forms.RadioButton();
            this.chk_Reversible = new System.Windows.Forms.CheckBox();
            this.chk_Compact = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cmd_Go
            // 
            this.cmd_Go.Location = new System.Drawing.Point(365, 369);
            this.cmd_Go.Name = "cmd_Go";
            this.cmd_Go.Size = new System.Drawing.Size(69, 28);
            this.cmd_Go.TabIndex = 10;
            this.cmd_Go.Text = "GO";
            this.cmd_Go.UseVisualStyleBackColor = true;
            this.cmd_Go.Click += new System.EventHandler(this.cmd_Go_Click);
            // 
            // txt_InputFile
            // 
            this.txt_InputFile.Location = new System.Drawing.Point(15, 30);
            this.txt_InputFile.Name = "txt_InputFile";
            this.txt_InputFile.Size = new System.Drawing.Size(421, 20);
            this.txt_InputFile.TabIndex = 1;
            this.txt_InputFile.TextChanged += new System.EventHandler(this.txt_InputFile_TextChanged);
            // 
            // lbl_InputFile
            // 
            this.lbl_InputFile.AutoSize = true;
            this.lbl_InputFile.Location = new System.Drawing.Point(12, 9);
            this.lbl_InputFile.Name = "lbl_InputFile";
            this.lbl_InputFile.Size = new System.Drawing.Size(212, 13);
            this.lbl_InputFile.TabIndex = 2;
            this.lbl_InputFile.Text = "Select a file to scramble - MUST BE .DOCX";
            // 
            // rdo_Unscramble
            // 
            this.rdo_Unscramble.Location = new System.Drawing.Point(41, 264);
            this.rdo_Unscramble.Name = "rdo_Unscramble";
            this.rdo_Unscramble.Size = new System.Drawing.Size(409, 22);
            this.rdo_Unscramble.TabIndex = 7;
            this.rdo_Unscramble.Text = "Unscramble - restores a document previously scrambled with the 'reversible' option";
            this.rdo_Unscramble.UseVisualStyleBackColor = true;
            this.rdo_Unscramble.CheckedChanged += new System.EventHandler(this.rdo_Unscramble_CheckedChanged);
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(74, 303);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.Size = new System.Drawing.Size(144, 20);
            this.txt_Password.TabIndex = 8;
            this.txt_Password.UseSystemPasswordChar = true;
            // 
            // cmd_Exit
            // 
            this.cmd_Exit.Location = new System.Drawing.Point(440, 369);
            this.cmd_Exit.Name = "cmd_Exit";
            this.cmd_Exit.Size = new System.Drawing.Size(69, 28);
            this.cmd_Exit.TabIndex = 11;
            this.cmd_Exit.Text = "Exit";
            this.cmd_Exit.UseVisualStyleBackColor = true;
            this.cmd_Exit.Click += new System.EventHandler(this.cmd_Exit_Click);
            // 
            // lbl_Mode
            // 
            this.lbl_Mode.AutoSize = true;
            this.lbl_Mode.Location = new System.Drawing.Point(15, 83);
            this.lbl_Mode.Name = "lbl_Mode";
            this.lbl_Mode.Size = new System.Drawing.Size(91, 13);
            this.lbl_Mode.TabIndex = 11;
            this.lbl_Mode.Text = "Scrambling mode:";
            // 
            // cmd_Browse
            // 
            this.cmd_Browse.Location = new System.Drawing.Point(442, 25);
            this.cmd_Browse.Name = "cmd_Browse";
            this.cmd_Browse.Size = new System.Drawing.Size(36, 28);
            this.cmd_Browse.TabIndex = 2;
            this.cmd_Browse.Text = "...";
            this.cmd_Browse.UseVisualStyleBackColor = true;
            this.cmd_Browse.Click += new System.EventHandler(this.cmd_Browse_Click);
            // 
            // dlg_OpenFile
            // 
            this.dlg_OpenFile.Filter = "Word 2010+|*.docx";
            // 
            // lbl_OutputFile
            // 
            this.lbl_OutputFile.Location = new System.Drawing.Point(15, 55);
            this.lbl_OutputFile.Name = "lbl_OutputFile";
            this.lbl_OutputFile.Size = new System.Drawing.Size(461, 28);
            this.lbl_OutputFile.TabIndex = 13;
            this.lbl_OutputFile.Text = "output file will be called blah lkdjf slfldsk lkd fjlsdkj flskdfslkdj flskd jlskdfj slkdfj sldkjf sdlk gg";
            // 
            // lbl_Password
            // 
            this.lbl_Password.AutoSize = true;
            this.lbl_Password.Location = new System.Drawing.Point(15, 306);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(53, 13);
            this.lbl_Password.TabIndex = 14;
            this.lbl_Password.Text = "Password";
            // 
            // rdo_Scramble
            // 
            this.rdo_Scramble.AutoSize = true;
            this.rdo_Scramble.Checked = true;
            this.rdo_Scramble.Location = new System.Drawing.Point(37, 111);
            this.rdo_Scramble.Name = "rdo_Scramble";
            this.rdo_Scramble.Size = new System.Drawing.Size(69, 17);
            this.rdo_Scramble.TabIndex = 16;
            this.rdo_Scramble.TabStop = true;
            this.rdo_Scramble.Text = "Scramble";
            this.rdo_Scramble.UseVisualStyleBackColor = true;
            this.rdo_Scramble.CheckedChanged += new System.EventHandler(this.rdo_Scramble_CheckedChanged);
            // 
            // chk_Reversible
            // 
            this.chk_Reversible.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chk_Reversible.Location = new System.Drawing.Point(68, 139);
            this.chk_Reversible.Name = "chk_Reversible";
            this.chk_Reversible.Size = new System.Drawing.Size(444, 47);
            this.chk_Reversible.TabIndex = 17;
            this.chk_Reversible.Text = resources.GetString("chk_Reversible.Text");
            this.chk_Reversible.UseVisualStyleBackColor = true;
            this.chk_Reversible.CheckedChanged += new System.EventHandler(this.chk_Reversible_CheckedChanged);
            // 
            // chk_Compact
            // 
            this.chk_Compact.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chk_Compact.Location = new System.Drawing.Point(68, 192);
            this.chk_Compact.Name = "chk_Compact";
            this.chk_Compact.Size = new System.Drawing.Size(444, 65);
            this.chk_Compact.TabIndex = 18;
            this.chk_Compact.Text = resources.GetString("chk_Compact.Text");
            this.chk_Compact.UseVisualStyleBackColor = true;
            this.chk_Compact.CheckedChanged += new System.EventHandler(this.chk_Compact_CheckedChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 408);
            this.Controls.Add(this.chk_Compact);
            this.Controls.Add(this.chk_Reversible);
            this.Controls.Add(this.rdo_Scramble);
            this.Controls.Add(this.lbl_Password);
            this.Controls.Add(this.lbl_OutputFile);
            this.Controls.Add(this.cmd_Browse);
            this.Controls.Add(this.lbl_Mode);
            this.Controls.Add(this.cmd_Exit);
            this.Controls.Add(this.txt_Password);
            this.Controls.Add(this.rdo_Unscramble);
            this.Controls.Add(this.lbl_InputFile);
            this.Controls.Add(this.txt_InputFile);
            this.Controls.Add(this.cmd_Go);
            this.Name = "Form1";
            this.Text = "SelnoMex Document Scrambler";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmd_Go;
        private System.Windows.Forms.TextBox txt_InputFile;
        private System.Windows.Forms.Label lbl_InputFile;
        private System.Windows.Forms.RadioButton rdo_Unscramble;
        private System.Windows.Forms.TextBox txt_Password;
        private System.Windows.Forms.Button cmd_Exit;
        private System.Windows.Forms.Label lbl_Mode;
        private System.Windows.Forms.Button cmd_Browse;
        private System.Windows.Forms.OpenFileDialog dlg_OpenFile;
        private System.Windows.Forms.Label lbl_OutputFile;
        private System.Windows.Forms.Label lbl_Password;
        private System.Windows.Forms.RadioButton rdo_Scramble;
        private System.Windows.Forms.CheckBox chk_Reversible;
        private System.Windows.Forms.CheckBox chk_Compact;
    }
}
