namespace ScacchiPainter
{
    partial class FrmListOfProblems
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
            this.lstPositions = new System.Windows.Forms.ListView();
            this.colNumber = new System.Windows.Forms.ColumnHeader();
            this.colComposers = new System.Windows.Forms.ColumnHeader();
            this.colStipulation = new System.Windows.Forms.ColumnHeader();
            this.colPieces = new System.Windows.Forms.ColumnHeader();
            this.picDiagram = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picDiagram)).BeginInit();
            this.SuspendLayout();
            // 
            // lstPositions
            // 
            this.lstPositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPositions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNumber,
            this.colComposers,
            this.colStipulation,
            this.colPieces});
            this.lstPositions.FullRowSelect = true;
            this.lstPositions.HideSelection = false;
            this.lstPositions.Location = new System.Drawing.Point(12, 12);
            this.lstPositions.MultiSelect = false;
            this.lstPositions.Name = "lstPositions";
            this.lstPositions.Size = new System.Drawing.Size(430, 300);
            this.lstPositions.TabIndex = 0;
            this.lstPositions.UseCompatibleStateImageBehavior = false;
            this.lstPositions.View = System.Windows.Forms.View.Details;
            this.lstPositions.SelectedIndexChanged += new System.EventHandler(this.lstPositions_SelectedIndexChanged);
            this.lstPositions.DoubleClick += new System.EventHandler(this.lstPositions_DoubleClick);
            // 
            // colNumber
            // 
            this.colNumber.Text = "#";
            this.colNumber.Width = 40;
            // 
            // colComposers
            // 
            this.colComposers.Text = "Composers";
            this.colComposers.Width = 200;
            // 
            // colStipulation
            // 
            this.colStipulation.Text = "Stipulation";
            this.colStipulation.Width = 100;
            // 
            // colPieces
            // 
            this.colPieces.Text = "Pieces";
            this.colPieces.Width = 60;
            // 
            // picDiagram
            // 
            this.picDiagram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDiagram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picDiagram.Location = new System.Drawing.Point(452, 12);
            this.picDiagram.Name = "picDiagram";
            this.picDiagram.Size = new System.Drawing.Size(300, 300);
            this.picDiagram.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDiagram.TabIndex = 1;
            this.picDiagram.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(596, 326);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(677, 326);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmListOfProblems
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(764, 361);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.picDiagram);
            this.Controls.Add(this.lstPositions);
            this.MinimizeBox = false;
            this.Name = "FrmListOfProblems";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Positions";
            ((System.ComponentModel.ISupportInitialize)(this.picDiagram)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lstPositions;
        private System.Windows.Forms.ColumnHeader colNumber;
        private System.Windows.Forms.ColumnHeader colComposers;
        private System.Windows.Forms.ColumnHeader colStipulation;
        private System.Windows.Forms.ColumnHeader colPieces;
        private System.Windows.Forms.PictureBox picDiagram;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
