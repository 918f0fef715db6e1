namespace ScacchiPainter
{
    partial class frmSaveParams
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.rdbReplaceFile = new System.Windows.Forms.RadioButton();
            this.rdbAppend = new System.Windows.Forms.RadioButton();
            this.rdbInsert = new System.Windows.Forms.RadioButton();
            this.rdbReplacePosition = new System.Windows.Forms.RadioButton();
            this.numPosition = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(380, 30);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "The file already exists and holds {0} positions. How do you want to save?";
            // 
            // rdbReplaceFile
            // 
            this.rdbReplaceFile.AutoSize = true;
            this.rdbReplaceFile.Checked = true;
            this.rdbReplaceFile.Location = new System.Drawing.Point(15, 45);
            this.rdbReplaceFile.Name = "rdbReplaceFile";
            this.rdbReplaceFile.Size = new System.Drawing.Size(150, 17);
            this.rdbReplaceFile.TabIndex = 1;
            this.rdbReplaceFile.TabStop = true;
            this.rdbReplaceFile.Text = "Overwrite the whole file";
            this.rdbReplaceFile.UseVisualStyleBackColor = true;
            // 
            // rdbAppend
            // 
            this.rdbAppend.AutoSize = true;
            this.rdbAppend.Location = new System.Drawing.Point(15, 70);
            this.rdbAppend.Name = "rdbAppend";
            this.rdbAppend.Size = new System.Drawing.Size(280, 17);
            this.rdbAppend.TabIndex = 2;
            this.rdbAppend.Text = "Append the new positions after those of the file";
            this.rdbAppend.UseVisualStyleBackColor = true;
            // 
            // rdbInsert
            // 
            this.rdbInsert.AutoSize = true;
            this.rdbInsert.Location = new System.Drawing.Point(15, 95);
            this.rdbInsert.Name = "rdbInsert";
            this.rdbInsert.Size = new System.Drawing.Size(280, 17);
            this.rdbInsert.TabIndex = 3;
            this.rdbInsert.Text = "Insert the new positions before those of the file";
            this.rdbInsert.UseVisualStyleBackColor = true;
            // 
            // rdbReplacePosition
            // 
            this.rdbReplacePosition.AutoSize = true;
            this.rdbReplacePosition.Location = new System.Drawing.Point(15, 120);
            this.rdbReplacePosition.Name = "rdbReplacePosition";
            this.rdbReplacePosition.Size = new System.Drawing.Size(190, 17);
            this.rdbReplacePosition.TabIndex = 4;
            this.rdbReplacePosition.Text = "Replace the file\'s position number:";
            this.rdbReplacePosition.UseVisualStyleBackColor = true;
            this.rdbReplacePosition.CheckedChanged += new System.EventHandler(this.rdbReplacePosition_CheckedChanged);
            // 
            // numPosition
            // 
            this.numPosition.Location = new System.Drawing.Point(240, 118);
            this.numPosition.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPosition.Name = "numPosition";
            this.numPosition.Size = new System.Drawing.Size(70, 20);
            this.numPosition.TabIndex = 5;
            this.numPosition.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(236, 155);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(317, 155);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSaveParams
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(404, 190);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.numPosition);
            this.Controls.Add(this.rdbReplacePosition);
            this.Controls.Add(this.rdbInsert);
            this.Controls.Add(this.rdbAppend);
            this.Controls.Add(this.rdbReplaceFile);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSaveParams";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save into an existing file";
            ((System.ComponentModel.ISupportInitialize)(this.numPosition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.RadioButton rdbReplaceFile;
        private System.Windows.Forms.RadioButton rdbAppend;
        private System.Windows.Forms.RadioButton rdbInsert;
        private System.Windows.Forms.RadioButton rdbReplacePosition;
        private System.Windows.Forms.NumericUpDown numPosition;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
