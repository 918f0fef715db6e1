using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScacchiPainter.dialogs
{
    partial class frmCellDecoratorSelector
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
            this.picCell = new System.Windows.Forms.PictureBox();
            this.tbBorderSize = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.picBG = new System.Windows.Forms.PictureBox();
            this.picFO = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNoneBG = new System.Windows.Forms.Button();
            this.btnNoneFG = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbBorderStyles = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.picCell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBorderSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFO)).BeginInit();
            this.SuspendLayout();
            // 
            // picCell
            // 
            this.picCell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picCell.Location = new System.Drawing.Point(12, 12);
            this.picCell.Name = "picCell";
            this.picCell.Size = new System.Drawing.Size(60, 60);
            this.picCell.TabIndex = 0;
            this.picCell.TabStop = false;
            // 
            // tbBorderSize
            // 
            this.tbBorderSize.Location = new System.Drawing.Point(12, 103);
            this.tbBorderSize.Maximum = 50;
            this.tbBorderSize.Name = "tbBorderSize";
            this.tbBorderSize.Size = new System.Drawing.Size(394, 45);
            this.tbBorderSize.TabIndex = 1;
            this.tbBorderSize.ValueChanged += new System.EventHandler(this.tbBorderSize_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Border Size:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(100, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Backgound Color:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(101, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Foreground Color:";
            // 
            // picBG
            // 
            this.picBG.BackColor = System.Drawing.Color.Transparent;
            this.picBG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBG.Location = new System.Drawing.Point(209, 12);
            this.picBG.Name = "picBG";
            this.picBG.Size = new System.Drawing.Size(24, 23);
            this.picBG.TabIndex = 5;
            this.picBG.TabStop = false;
            this.picBG.Click += new System.EventHandler(this.picBG_Click);
            // 
            // picFO
            // 
            this.picFO.BackColor = System.Drawing.Color.Transparent;
            this.picFO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFO.Location = new System.Drawing.Point(209, 41);
            this.picFO.Name = "picFO";
            this.picFO.Size = new System.Drawing.Size(24, 23);
            this.picFO.TabIndex = 6;
            this.picFO.TabStop = false;
            this.picFO.Click += new System.EventHandler(this.picFO_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(331, 299);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "Apply";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 299);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnNoneBG
            // 
            this.btnNoneBG.Location = new System.Drawing.Point(239, 12);
            this.btnNoneBG.Name = "btnNoneBG";
            this.btnNoneBG.Size = new System.Drawing.Size(53, 23);
            this.btnNoneBG.TabIndex = 9;
            this.btnNoneBG.Text = "None";
            this.btnNoneBG.UseVisualStyleBackColor = true;
            this.btnNoneBG.Click += new System.EventHandler(this.btnNoneBG_Click);
            // 
            // btnNoneFG
            // 
            this.btnNoneFG.Location = new System.Drawing.Point(239, 41);
            this.btnNoneFG.Name = "btnNoneFG";
            this.btnNoneFG.Size = new System.Drawing.Size(53, 23);
            this.btnNoneFG.TabIndex = 9;
            this.btnNoneFG.Text = "None";
            this.btnNoneFG.UseVisualStyleBackColor = true;
            this.btnNoneFG.Click += new System.EventHandler(this.btnNoneFG_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Border Style:";
            // 
            // cmbBorderStyles
            // 
            this.cmbBorderStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBorderStyles.FormattingEnabled = true;
            this.cmbBorderStyles.Location = new System.Drawing.Point(12, 167);
            this.cmbBorderStyles.Name = "cmbBorderStyles";
            this.cmbBorderStyles.Size = new System.Drawing.Size(394, 21);
            this.cmbBorderStyles.TabIndex = 10;
            this.cmbBorderStyles.SelectedIndexChanged += new System.EventHandler(this.cmbBorderStyles_Change);
            // 
            // frmCellDecoratorSelector
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(418, 334);
            this.Controls.Add(this.cmbBorderStyles);
            this.Controls.Add(this.btnNoneFG);
            this.Controls.Add(this.btnNoneBG);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.picFO);
            this.Controls.Add(this.picBG);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbBorderSize);
            this.Controls.Add(this.picCell);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmCellDecoratorSelector";
            this.Text = "Cell Decorator Selector";
            ((System.ComponentModel.ISupportInitialize)(this.picCell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBorderSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picCell;
        private System.Windows.Forms.TrackBar tbBorderSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox picBG;
        private System.Windows.Forms.PictureBox picFO;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNoneBG;
        private System.Windows.Forms.Button btnNoneFG;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbBorderStyles;
    }
}
