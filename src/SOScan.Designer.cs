namespace BarCode
{
    partial class SOScan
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SOScan));
            this.lblSONumber = new System.Windows.Forms.Label();
            this.picError = new System.Windows.Forms.PictureBox();
            this.cmdDetails = new BarCode.GradientFilledButton();
            this.cmdClear = new BarCode.GradientFilledButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.labelQty = new System.Windows.Forms.Label();
            this.cmdNextSO = new BarCode.GradientFilledButton();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.lblSerial = new System.Windows.Forms.Label();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.labelItem = new System.Windows.Forms.Label();
            this.cmdNextBin = new BarCode.GradientFilledButton();
            this.cmdShip = new BarCode.GradientFilledButton();
            this.lblWarehouseBin = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer();
            this.cmdCrossRef = new BarCode.GradientFilledButton();
            this.SuspendLayout();
            // 
            // lblSONumber
            // 
            this.lblSONumber.Location = new System.Drawing.Point(84, 0);
            this.lblSONumber.Name = "lblSONumber";
            this.lblSONumber.Size = new System.Drawing.Size(153, 20);
            this.lblSONumber.Text = "SO #";
            this.lblSONumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picError
            // 
            this.picError.Image = ((System.Drawing.Image)(resources.GetObject("picError.Image")));
            this.picError.Location = new System.Drawing.Point(6, 126);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(16, 16);
            this.picError.Visible = false;
            // 
            // cmdDetails
            // 
            this.cmdDetails.Location = new System.Drawing.Point(90, 96);
            this.cmdDetails.Name = "cmdDetails";
            this.cmdDetails.Size = new System.Drawing.Size(72, 20);
            this.cmdDetails.TabIndex = 5;
            this.cmdDetails.Text = "Details";
            this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(168, 96);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(72, 20);
            this.cmdClear.TabIndex = 6;
            this.cmdClear.Text = "&Clear";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblMessage.ForeColor = System.Drawing.Color.Firebrick;
            this.lblMessage.Location = new System.Drawing.Point(0, 145);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(234, 104);
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtQty.Location = new System.Drawing.Point(44, 14);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(34, 20);
            this.txtQty.TabIndex = 0;
            this.txtQty.Text = "1";
            // 
            // labelQty
            // 
            this.labelQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.labelQty.Location = new System.Drawing.Point(3, 14);
            this.labelQty.Name = "labelQty";
            this.labelQty.Size = new System.Drawing.Size(33, 20);
            this.labelQty.Text = "Qty:";
            // 
            // cmdNextSO
            // 
            this.cmdNextSO.Location = new System.Drawing.Point(90, 122);
            this.cmdNextSO.Name = "cmdNextSO";
            this.cmdNextSO.Size = new System.Drawing.Size(72, 20);
            this.cmdNextSO.TabIndex = 7;
            this.cmdNextSO.Text = "Next SO";
            this.cmdNextSO.Click += new System.EventHandler(this.cmdDone_Click);
            // 
            // txtSerial
            // 
            this.txtSerial.AcceptsTab = true;
            this.txtSerial.Location = new System.Drawing.Point(44, 69);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new System.Drawing.Size(193, 21);
            this.txtSerial.TabIndex = 3;
            this.txtSerial.Visible = false;
            this.txtSerial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSerial_KeyPress);
            // 
            // lblSerial
            // 
            this.lblSerial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.lblSerial.Location = new System.Drawing.Point(3, 70);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(48, 20);
            this.lblSerial.Text = "Serial #";
            this.lblSerial.Visible = false;
            // 
            // txtItem
            // 
            this.txtItem.AcceptsTab = true;
            this.txtItem.Location = new System.Drawing.Point(44, 40);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(168, 21);
            this.txtItem.TabIndex = 1;
            this.txtItem.TextChanged += new System.EventHandler(this.txtItem_TextChanged);
            this.txtItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            // 
            // labelItem
            // 
            this.labelItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.labelItem.Location = new System.Drawing.Point(3, 40);
            this.labelItem.Name = "labelItem";
            this.labelItem.Size = new System.Drawing.Size(32, 20);
            this.labelItem.Text = "Item:";
            // 
            // cmdNextBin
            // 
            this.cmdNextBin.Location = new System.Drawing.Point(168, 122);
            this.cmdNextBin.Name = "cmdNextBin";
            this.cmdNextBin.Size = new System.Drawing.Size(72, 20);
            this.cmdNextBin.TabIndex = 8;
            this.cmdNextBin.Text = "&Next Bin";
            this.cmdNextBin.Click += new System.EventHandler(this.cmdNextBin_Click);
            // 
            // cmdShip
            // 
            this.cmdShip.Location = new System.Drawing.Point(12, 96);
            this.cmdShip.Name = "cmdShip";
            this.cmdShip.Size = new System.Drawing.Size(72, 20);
            this.cmdShip.TabIndex = 4;
            this.cmdShip.Text = "Ship";
            this.cmdShip.Visible = false;
            // 
            // lblWarehouseBin
            // 
            this.lblWarehouseBin.Location = new System.Drawing.Point(91, 17);
            this.lblWarehouseBin.Name = "lblWarehouseBin";
            this.lblWarehouseBin.Size = new System.Drawing.Size(145, 16);
            this.lblWarehouseBin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // cmdCrossRef
            // 
            this.cmdCrossRef.Location = new System.Drawing.Point(215, 40);
            this.cmdCrossRef.Name = "cmdCrossRef";
            this.cmdCrossRef.Size = new System.Drawing.Size(22, 21);
            this.cmdCrossRef.TabIndex = 2;
            this.cmdCrossRef.Text = "...";
            this.cmdCrossRef.Click += new System.EventHandler(this.cmdCrossRef_Click);
            // 
            // SOScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.cmdCrossRef);
            this.Controls.Add(this.lblWarehouseBin);
            this.Controls.Add(this.cmdShip);
            this.Controls.Add(this.cmdNextBin);
            this.Controls.Add(this.lblSONumber);
            this.Controls.Add(this.picError);
            this.Controls.Add(this.cmdDetails);
            this.Controls.Add(this.cmdClear);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.labelQty);
            this.Controls.Add(this.cmdNextSO);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.txtItem);
            this.Controls.Add(this.labelItem);
            this.Name = "SOScan";
            this.Text = "SO Item Scan";
            this.Activated += new System.EventHandler(this.SOScan_Activated);
            this.ResumeLayout(false);

    }

    #endregion

        private System.Windows.Forms.Label lblSONumber;
        private System.Windows.Forms.PictureBox picError;
        private GradientFilledButton cmdDetails;
        private GradientFilledButton cmdClear;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label labelQty;
        private GradientFilledButton cmdNextSO;
        private System.Windows.Forms.TextBox txtSerial;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.Label labelItem;
        private GradientFilledButton cmdNextBin;
        private GradientFilledButton cmdShip;
        private System.Windows.Forms.Label lblWarehouseBin;    
        private System.Windows.Forms.Timer timer;
        private GradientFilledButton cmdCrossRef;
    }

}
