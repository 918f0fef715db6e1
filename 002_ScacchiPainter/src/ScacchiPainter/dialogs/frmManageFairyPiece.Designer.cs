namespace ScacchiPainter
{
    partial class frmManageFairyPiece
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
            this.lstPieces = new System.Windows.Forms.ListBox();
            this.lblParm1 = new System.Windows.Forms.Label();
            this.txtParm1 = new System.Windows.Forms.TextBox();
            this.lblParm2 = new System.Windows.Forms.Label();
            this.txtParm2 = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstPieces
            // 
            this.lstPieces.FormattingEnabled = true;
            this.lstPieces.Location = new System.Drawing.Point(12, 12);
            this.lstPieces.Name = "lstPieces";
            this.lstPieces.Size = new System.Drawing.Size(360, 290);
            this.lstPieces.TabIndex = 0;
            this.lstPieces.SelectedIndexChanged += new System.EventHandler(this.lstPieces_SelectedIndexChanged);
            // 
            // lblParm1
            // 
            this.lblParm1.AutoSize = true;
            this.lblParm1.Location = new System.Drawing.Point(12, 315);
            this.lblParm1.Name = "lblParm1";
            this.lblParm1.Size = new System.Drawing.Size(20, 13);
            this.lblParm1.TabIndex = 1;
            // 
            // txtParm1
            // 
            this.txtParm1.Location = new System.Drawing.Point(60, 312);
            this.txtParm1.Name = "txtParm1";
            this.txtParm1.Size = new System.Drawing.Size(100, 20);
            this.txtParm1.TabIndex = 2;
            // 
            // lblParm2
            // 
            this.lblParm2.AutoSize = true;
            this.lblParm2.Location = new System.Drawing.Point(190, 315);
            this.lblParm2.Name = "lblParm2";
            this.lblParm2.Size = new System.Drawing.Size(20, 13);
            this.lblParm2.TabIndex = 3;
            // 
            // txtParm2
            // 
            this.txtParm2.Location = new System.Drawing.Point(238, 312);
            this.txtParm2.Name = "txtParm2";
            this.txtParm2.Size = new System.Drawing.Size(100, 20);
            this.txtParm2.TabIndex = 4;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(216, 345);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 345);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmManageFairyPiece
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 380);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtParm2);
            this.Controls.Add(this.lblParm2);
            this.Controls.Add(this.txtParm1);
            this.Controls.Add(this.lblParm1);
            this.Controls.Add(this.lstPieces);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManageFairyPiece";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fairy piece";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lstPieces;
        private System.Windows.Forms.Label lblParm1;
        private System.Windows.Forms.TextBox txtParm1;
        private System.Windows.Forms.Label lblParm2;
        private System.Windows.Forms.TextBox txtParm2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
