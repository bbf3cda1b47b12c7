/*
 * A sales-order screen where the user enters a warehouse code and then a bin code; Tab or Enter in
 * the warehouse box only moves focus to the bin box, and Tab or Enter in the bin box does the
 * work. The bin handler resolves both codes in one server call through Globals.Connection, shows
 * an error and clears fields if either is invalid, and otherwise stores the IDs, asks for the next
 * suggested item and opens Globals.formSOScan modally. The order ID and number come from
 * Globals.formSOSelect. bCloseMe is reset before the scan dialog opens and read after it returns,
 * which decides whether this form closes too.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BarCode.DALRETIX;
using System.Threading;

namespace BarCode
{
    /// <summary>
    /// Warehouse and bin selection for a sales order.
    /// </summary>
    public class SOWarehouseBin : MyForm
    {
        /// <summary>
        /// Set, together with BinID, only after both codes resolve; a failed lookup leaves the
        /// previous values in place.
        /// </summary>
        public int WarehouseID;
        public int BinID;
        /// <summary>
        /// Public so it can be set while the scan dialog is open; if it is true when that dialog
        /// returns, this form closes as well.
        /// </summary>
        public bool bCloseMe = false;
        public bool bRetainMessage = false;

        private System.ComponentModel.IContainer components;
        private GradientFilledButton cmdClear;
        private Label lblWarehouse;
        private Label lblBin;
        private TextBox txtWarehouse;
        private TextBox txtBin;
        private GradientFilledButton cmdBack;
        private Label lblMessage;
        private PictureBox picError;
        private GradientFilledButton cmdShip;
        private Label lblSONumber;
        private GradientFilledButton cmdDetails;
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Warehouse and bin as entered
        /// </summary>
        public string WarehouseAndBin()
        {
            // Joins the raw text, not the resolved IDs; for example "W1" and "B3" give "W1/B3",
            // and two empty boxes give "/".
            return txtWarehouse.Text + "/" + txtBin.Text;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SOWarehouseBin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clear Button
        /// </summary>
        private void cmdClear_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Back Button
        /// </summary>
        private void cmdBack_Click(object sender, EventArgs e)
        {
            
                Close();
        }

        //**** VALIDATE WAREHOUSE AND BIN ******//
        private void ValidateWarehouseBin()
        {
        }

        private void txtBin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Tab and Enter both submit; any other key falls through to normal typing.
            if (e.KeyChar == '\t' || e.KeyChar == '\r')
            {
                // An empty bin does nothing and shows no message.
                if (txtBin.Text != "")
                {
                    BarCode.DALRETIX.eaCodeType warehouseeaCode = Globals.getEaCodeType(txtWarehouse.Text);
                    BarCode.DALRETIX.eaCodeType bineaCode = Globals.getEaCodeType(txtBin.Text);
                    // The warehouse is checked first, so when both codes are bad only the
                    // warehouse message appears and both boxes are cleared.
                    BarCode.DALRETIX.WarehouseAndBin Choice = Globals.Connection.getWarehouseIDAndBinID(Globals.Login, warehouseeaCode, bineaCode);

                    if (!Choice.Warehouse.ID.Valid) // check for valid warehouse; if not return
                    {
                        lblMessage.Text = "Invalid warehouse.";
                        picError.Show(); 
                        Globals.PlaySound(enmSound.eExclamation);
                        txtWarehouse.Text = "";
                        txtBin.Text = "";
                        txtWarehouse.Focus();
                        return;
                    }

                    // Only the bin box is cleared here, so the accepted warehouse text stays and
                    // the user re-enters just the bin.
                    if (!Choice.Bin.ID.Valid) // check for valid bin; if not return
                    {
                        lblMessage.Text = "Invalid bin.";
                        picError.Show();
                        Globals.PlaySound(enmSound.eExclamation);
                        txtBin.Text = "";
                        txtBin.Focus();
                        return;
                    }

                    // Removes any error left by an earlier failed attempt before moving on.
                    lblMessage.Text = "";
                    picError.Hide();

                    WarehouseID     = Choice.Warehouse.ID.Value;
                    BinID           = Choice.Bin.ID.Value;
                    
                    BarCode.DALRETIX.eaCodeType SOCode = Globals.getEaCodeType(Globals.formSOSelect.SOID);

                    // Gives the code objects the IDs just validated before they are sent to
                    // SOSuggestNextItem.
                    warehouseeaCode.ID = Globals.getIntEx(WarehouseID);
                    bineaCode.ID = Globals.getIntEx(BinID);

                    SOSuggestedItem ItemChoice = Globals.Connection.SOSuggestNextItem(Globals.Login, SOCode, warehouseeaCode, bineaCode);
                    string sMessage;
                    // A quantity of zero or less leaves the scan form's label blank; for example
                    // quantity 2 and item "A100" give "Scan 2 of item A100".
                    if (ItemChoice.Quantity.Value > 0)
                        sMessage = "Scan " + ItemChoice.Quantity.Value.ToString() + " of item " + ItemChoice.Item.Value;
                    else
                        sMessage = "";

                    Globals.formSOScan.SetMessageLabel(sMessage);
                    Globals.formSOScan.SetSOLabel();
                    bCloseMe = false;
                    // Blocks this handler until the scan form closes.
                    Globals.formSOScan.ShowDialog();
                    if (bCloseMe) //will close if it gets it closemessage
                        base.Close();
                }
            }
        }

        public void SetSOLabel() { lblSONumber.Text = "SO #" + Globals.formSOSelect.SONumber; }
        public void SetMessageLabel(string sMessage)
        {
            lblMessage.Text = sMessage;
        }
        public void Clear()
        {
            txtWarehouse.Text = "";
            txtBin.Text = "";
            picError.Hide();
            txtWarehouse.Focus();
        }

        /// <summary>
        /// Runs again when focus returns from the scan or details dialog, so the boxes come back
        /// empty; Clear does not reset lblMessage, so the last message stays visible.
        /// </summary>
        private void SOWarehouseBin_Activated(object sender, EventArgs e)
        {
            Clear();
            // The tick handler turns the timer off again, so focus is moved to the warehouse box
            // once per activation.
            timer.Enabled = true;
        }



        private void cmdDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // The cursor is reset before the dialog opens and again in the catch, so a failed
                // load does not leave the wait cursor showing.
                Cursor.Current = Cursors.WaitCursor;
                Globals.formSODetails.LoadSO(Globals.formSOSelect.SOID);
                Cursor.Current = Cursors.Default;
                Globals.formSODetails.ShowDialog();
            }
            catch (Exception error)
            {
                Error ThisError = new Error();
                Cursor.Current = Cursors.Default;
                ThisError.ShowError(error);
            }

        }

        private void txtWarehouse_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t' || e.KeyChar == '\r')
            {
                if (txtWarehouse.Text != "")
                {
                    // No lookup happens yet; the warehouse is checked only once the bin is
                    // submitted.
                    txtBin.Focus();
                }
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {

            timer.Enabled = false;
            txtWarehouse.Focus();

        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the designer components; a call from the finalizer
            // skips them.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SOWarehouseBin));
            this.cmdClear = new BarCode.GradientFilledButton();
            this.lblWarehouse = new System.Windows.Forms.Label();
            this.lblBin = new System.Windows.Forms.Label();
            this.txtWarehouse = new System.Windows.Forms.TextBox();
            this.txtBin = new System.Windows.Forms.TextBox();
            this.cmdBack = new BarCode.GradientFilledButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.picError = new System.Windows.Forms.PictureBox();
            this.cmdShip = new BarCode.GradientFilledButton();
            this.lblSONumber = new System.Windows.Forms.Label();
            this.cmdDetails = new BarCode.GradientFilledButton();
            this.timer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(165, 74);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(72, 20);
            this.cmdClear.TabIndex = 4;
            this.cmdClear.Text = "Clear";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Location = new System.Drawing.Point(1, 21);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(70, 20);
            this.lblWarehouse.Text = "Warehouse:";
            // 
            // lblBin
            // 
            this.lblBin.Location = new System.Drawing.Point(1, 47);
            this.lblBin.Name = "lblBin";
            this.lblBin.Size = new System.Drawing.Size(27, 21);
            this.lblBin.Text = "Bin:";
            // 
            // txtWarehouse
            // 
            this.txtWarehouse.Location = new System.Drawing.Point(77, 21);
            this.txtWarehouse.Name = "txtWarehouse";
            this.txtWarehouse.Size = new System.Drawing.Size(160, 21);
            this.txtWarehouse.TabIndex = 0;
            this.txtWarehouse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWarehouse_KeyPress);
            // 
            // txtBin
            // 
            this.txtBin.Location = new System.Drawing.Point(77, 47);
            this.txtBin.Name = "txtBin";
            this.txtBin.Size = new System.Drawing.Size(160, 21);
            this.txtBin.TabIndex = 1;
            this.txtBin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBin_KeyPress);
            // 
            // cmdBack
            // 
            this.cmdBack.Location = new System.Drawing.Point(165, 100);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(72, 20);
            this.cmdBack.TabIndex = 5;
            this.cmdBack.Text = "Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Firebrick;
            this.lblMessage.Location = new System.Drawing.Point(3, 123);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(232, 118);
            // 
            // picError
            // 
            this.picError.Image = ((System.Drawing.Image)(resources.GetObject("picError.Image")));
            this.picError.Location = new System.Drawing.Point(3, 104);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(16, 16);
            this.picError.Visible = false;
            // 
            // cmdShip
            // 
            this.cmdShip.Location = new System.Drawing.Point(9, 74);
            this.cmdShip.Name = "cmdShip";
            this.cmdShip.Size = new System.Drawing.Size(72, 20);
            this.cmdShip.TabIndex = 2;
            this.cmdShip.Text = "Ship";
            this.cmdShip.Visible = false;
            // 
            // lblSONumber
            // 
            this.lblSONumber.Location = new System.Drawing.Point(6, 0);
            this.lblSONumber.Name = "lblSONumber";
            this.lblSONumber.Size = new System.Drawing.Size(231, 18);
            this.lblSONumber.Text = "SO #";
            this.lblSONumber.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmdDetails
            // 
            this.cmdDetails.Location = new System.Drawing.Point(87, 74);
            this.cmdDetails.Name = "cmdDetails";
            this.cmdDetails.Size = new System.Drawing.Size(72, 20);
            this.cmdDetails.TabIndex = 3;
            this.cmdDetails.Text = "Details";
            this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // SOWarehouseBin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.cmdDetails);
            this.Controls.Add(this.lblSONumber);
            this.Controls.Add(this.cmdShip);
            this.Controls.Add(this.picError);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.txtBin);
            this.Controls.Add(this.txtWarehouse);
            this.Controls.Add(this.lblBin);
            this.Controls.Add(this.lblWarehouse);
            this.Controls.Add(this.cmdClear);
            this.Name = "SOWarehouseBin";
            this.Text = "SO Warehouse/Bin";
            this.Activated += new System.EventHandler(this.SOWarehouseBin_Activated);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
