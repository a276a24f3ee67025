namespace Scrambler
{
    partial class Finished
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
            this.lbl_CompletionMessage = new System.Windows.Forms.Label();
            this.cmd_OpenFile = new System.Windows.Forms.Button();
            this.cmd_OpenFolder = new System.Windows.Forms.Button();
            this.cmd_Ok = new System.Windows.Forms.Button();
            this.lbl_OutputFilename = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_CompletionMessage
            // 
            this.lbl_CompletionMessage.AutoSize = true;
            this.lbl_CompletionMessage.Location = new System.Drawing.Point(12, 21);
            this.lbl_CompletionMessage.Name = "lbl_CompletionMessage";
            this.lbl_CompletionMessage.Size = new System.Drawing.Size(103, 13);
            this.lbl_CompletionMessage.TabIndex = 0;
            this.lbl_CompletionMessage.Text = "completion message";
            // 
            // cmd_OpenFile
            // 
            this.cmd_OpenFile.Location = new System.Drawing.Point(15, 147);
            this.cmd_OpenFile.Name = "cmd_OpenFile";
            this.cmd_OpenFile.Size = new System.Drawing.Size(75, 23);
            this.cmd_OpenFile.TabIndex = 1;
            this.cmd_OpenFile.Text = "Open File";
            this.cmd_OpenFile.UseVisualStyleBackColor = true;
            this.cmd_OpenFile.Click += new System.EventHandler(this.cmd_OpenFile_Click);
            // 
            // cmd_OpenFolder
            // 
            this.cmd_OpenFolder.Location = new System.Drawing.Point(96, 147);
            this.cmd_OpenFolder.Name = "cmd_OpenFolder";
            this.cmd_OpenFolder.Size = new System.Drawing.Size(75, 23);
            this.cmd_OpenFolder.TabIndex = 2;
            this.cmd_OpenFolder.Text = "Open Folder";
            this.cmd_OpenFolder.UseVisualStyleBackColor = true;
            this.cmd_OpenFolder.Click += new System.EventHandler(this.cmd_OpenFolder_Click);
            // 
            // cmd_Ok
            // 
            this.cmd_Ok.Location = new System.Drawing.Point(296, 147);
            this.cmd_Ok.Name = "cmd_Ok";
            this.cmd_Ok.Size = new System.Drawing.Size(75, 23);
            this.cmd_Ok.TabIndex = 3;
            this.cmd_Ok.Text = "OK";
            this.cmd_Ok.UseVisualStyleBackColor = true;
            this.cmd_Ok.Click += new System.EventHandler(this.cmd_Ok_Click);
            // 
            // lbl_OutputFilename
            // 
            this.lbl_OutputFilename.Location = new System.Drawing.Point(15, 48);
            this.lbl_OutputFilename.Name = "lbl_OutputFilename";
            this.lbl_OutputFilename.Size = new System.Drawing.Size(356, 86);
            this.lbl_OutputFilename.TabIndex = 4;
            this.lbl_OutputFilename.Text = "label2";
            // 
            // Finished
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 180);
            this.Controls.Add(this.lbl_OutputFilename);
            this.Controls.Add(this.cmd_Ok);
            this.Controls.Add(this.cmd_OpenFolder);
            this.Controls.Add(this.cmd_OpenFile);
            this.Controls.Add(this.lbl_CompletionMessage);
            this.Name = "Finished";
            this.Text = "completion message";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_CompletionMessage;
        private System.Windows.Forms.Button cmd_OpenFile;
        private System.Windows.Forms.Button cmd_OpenFolder;
        private System.Windows.Forms.Button cmd_Ok;
        private System.Windows.Forms.Label lbl_OutputFilename;
    }
}
