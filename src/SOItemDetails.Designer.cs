namespace BarCode
{
    partial class SOItemDetails
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvDetails;
        private System.Windows.Forms.ColumnHeader colScanned;
        private System.Windows.Forms.ColumnHeader colWarehouse;
        private System.Windows.Forms.ColumnHeader colBin;
        private System.Windows.Forms.ColumnHeader colSerialNumber;
        private GradientFilledButton cmdBack;
        private GradientFilledButton cmdZeroOut;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblOrdered;
        private System.Windows.Forms.Label lblScanned;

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
            this.lvDetails = new System.Windows.Forms.ListView();
            this.colScanned = new System.Windows.Forms.ColumnHeader();
            this.colWarehouse = new System.Windows.Forms.ColumnHeader();
            this.colBin = new System.Windows.Forms.ColumnHeader();
            this.colSerialNumber = new System.Windows.Forms.ColumnHeader();
            this.cmdBack = new GradientFilledButton();
            this.cmdZeroOut = new GradientFilledButton();
            this.lblItem = new System.Windows.Forms.Label();
            this.lblOrdered = new System.Windows.Forms.Label();
            this.lblScanned = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvDetails
            // 
            this.lvDetails.Columns.Add(this.colScanned);
            this.lvDetails.Columns.Add(this.colWarehouse);
            this.lvDetails.Columns.Add(this.colBin);
            this.lvDetails.Columns.Add(this.colSerialNumber);
            this.lvDetails.FullRowSelect = true;
            this.lvDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.lvDetails.Location = new System.Drawing.Point(0, 76);
            this.lvDetails.Name = "lvDetails";
            this.lvDetails.Size = new System.Drawing.Size(240, 165);
            this.lvDetails.TabIndex = 5;
            this.lvDetails.View = System.Windows.Forms.View.Details;
            // 
            // colScanned
            // 
            this.colScanned.Text = "Scanned";
            this.colScanned.Width = 54;
            // 
            // colWarehouse
            // 
            this.colWarehouse.Text = "Whs";
            this.colWarehouse.Width = 44;
            // 
            // colBin
            // 
            this.colBin.Text = "Bin";
            this.colBin.Width = 37;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.Text = "Serial";
            this.colSerialNumber.Width = 79;
            // 
            // cmdBack
            // 
            this.cmdBack.Location = new System.Drawing.Point(168, 245);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(72, 20);
            this.cmdBack.TabIndex = 7;
            this.cmdBack.Text = "Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // cmdZeroOut
            // 
            this.cmdZeroOut.Location = new System.Drawing.Point(90, 245);
            this.cmdZeroOut.Name = "cmdZeroOut";
            this.cmdZeroOut.Size = new System.Drawing.Size(72, 20);
            this.cmdZeroOut.TabIndex = 6;
            this.cmdZeroOut.Text = "Zero Out";
            this.cmdZeroOut.Click += new System.EventHandler(this.cmdZeroOut_Click);
            // 
            // lblItem
            // 
            this.lblItem.Location = new System.Drawing.Point(0, 2);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(240, 56);
            // 
            // lblOrdered
            // 
            this.lblOrdered.Location = new System.Drawing.Point(0, 58);
            this.lblOrdered.Name = "lblOrdered";
            this.lblOrdered.Size = new System.Drawing.Size(102, 15);
            this.lblOrdered.Text = "Ordered: 0000";
            // 
            // lblScanned
            // 
            this.lblScanned.Location = new System.Drawing.Point(108, 58);
            this.lblScanned.Name = "lblScanned";
            this.lblScanned.Size = new System.Drawing.Size(108, 15);
            this.lblScanned.Text = "Scanned: 0000";
            // 
            // SOItemDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.lblScanned);
            this.Controls.Add(this.lblOrdered);
            this.Controls.Add(this.lvDetails);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdZeroOut);
            this.Controls.Add(this.lblItem);
            this.Name = "SOItemDetails";
            this.Text = "SO Item Details";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
