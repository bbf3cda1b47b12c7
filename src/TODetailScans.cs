/*
 * Shows the scans recorded against one item of the current transfer order and lets the user clear
 * a single scan. LoadItemDetails stores the item and mode, then RefreshItemDetails fetches the
 * totals and scan rows from Globals.Connection into the list, keeping each row's ICQTransferID in
 * its Tag. The Zero Out handler reads that Tag from the one selected row and asks the server to
 * clear it under a lock on the order. It reloads the list only when the server returns an empty
 * message.
 */
using System;

using System.Windows.Forms;

namespace BarCode
{
    public class TODetailScans : MyForm
    {
	    private string _Item;
	    private bool _PickMode;

        private System.ComponentModel.IContainer components;
        private Label lblScanned;
        private Label lblOrdered;
        private ListView lvDetails;
        private ColumnHeader colScanned;
        private ColumnHeader colWarehouse;
        private ColumnHeader colBin;
        private ColumnHeader colSerialNumber;
        private GradientFilledButton cmdBack;
        private GradientFilledButton cmdZeroOut;
        private Label lblItem;

        public TODetailScans()
	    {
            InitializeComponent();
	    }

	    public void LoadItemDetails(int iTOID,string sItem, bool PickMode)
	    {
		    // Both fields are stored before refreshing because RefreshItemDetails reads them; the
		    // order itself is taken from Globals.formTOSelect.TOID at refresh time.
		    this._Item = sItem;
		    this._PickMode = PickMode;

		    RefreshItemDetails();
	    }

	    /// <summary>
	    /// Runs on load and again after each successful Zero Out; the list is cleared first so rows
	    /// are not added twice.
	    /// </summary>
	    private void RefreshItemDetails()
	    {
            DALRETIX.eaCodeType TOID_ = Globals.getEaCodeType(Globals.formTOSelect.TOID);
            DALRETIX.eaCodeType item_ = Globals.getEaCodeType(this._Item);
            DALRETIX.Bool_ex pickMode_ = Globals.getBoolEx(this._PickMode);

            DALRETIX.TOScannedItems toScannedItems = Globals.Connection.getTOScannedItems(Globals.Login, TOID_, item_, pickMode_);

		    this.lvDetails.Items.Clear();

            lblItem.Text = toScannedItems.Item.Code.Value + "\r\n" + toScannedItems.ItemDescription.Value;
            this.lblOrdered.Text = "Ordered: " + toScannedItems.TotalOrdered.Value.ToString();
		    // The mode only changes the caption of the scanned total: Picked in pick mode, PutAway
		    // otherwise.
		    if(this._PickMode == true)
            {
                this.lblScanned.Text = "Picked: " + toScannedItems.TotalScanned.Value.ToString();
            }
		    else
		    {
                this.lblScanned.Text = "PutAway: " + toScannedItems.TotalScanned.Value.ToString();
		    }

            // When Details is null the list stays empty while the labels still show the totals.
            if (toScannedItems.Details != null)
            {
                // GetUpperBound(0) is the last index, hence <=; with three rows, i runs 0, 1, 2.
                for (int i = 0; i <= toScannedItems.Details.GetUpperBound(0);i++ )
                {
                    DALRETIX.TOScannedItem detail = toScannedItems.Details[i];
                    ListViewItem lvi = new ListViewItem();

                    // Zero Out later unboxes this Tag with an int cast to identify the scan.
                    lvi.Tag = detail.ICQTransferID.Value;
                    lvi.Text = detail.QtyScanned.Value.ToString();
                    // Sub-items must follow the column order Scanned, Whs, Bin, Serial.
                    lvi.SubItems.Add(detail.Warehouse.Code.Value);
                    lvi.SubItems.Add(detail.Bin.Code.Value);
                    lvi.SubItems.Add(detail.SerialNumber.Value);

                    this.lvDetails.Items.Add(lvi);
                }
            }
	    }


	    private void cmdBack_Click(object sender, System.EventArgs e)
	    {
		    this.Close();
	    }

	    private void cmdZeroOut_Click(object sender, System.EventArgs e)
	    {
		    try
		    {
			    // Nothing happens unless exactly one row is selected.
			    if(this.lvDetails.SelectedIndices.Count == 1)
			    {
				    Cursor.Current = Cursors.WaitCursor;

                    DALRETIX.Int_ex ICQTransferID = Globals.getIntEx((int)(this.lvDetails.Items[lvDetails.SelectedIndices[0]].Tag));
                    DALRETIX.Bool_ex pickMode_ = Globals.getBoolEx(this._PickMode);

                    DALRETIX.LockInfo lockInfo = Globals.getLockInfoObject(Globals.MODULE_TRANSFER_ORDER, Globals.formTOSelect.TOID);

                    DALRETIX.String_ex result = new DALRETIX.String_ex();
				    // The lock info is passed by ref, so the call can set iLocked and LockMessage,
				    // which are checked next.
				    result = Globals.Connection.ClearTOScan(Globals.Login, ICQTransferID, pickMode_, ref lockInfo);

                    // A lock takes precedence over the result; an empty result means success and
                    // triggers a reload, and any other text is shown as the reason.
                    if (lockInfo.iLocked == 1)
                    {
                        MessageBox.Show(lockInfo.LockMessage, "TO In Use", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
                    }
                    else if (result.Value == "")
                    {
					    RefreshItemDetails();
				    }
				    else
				    {
					    MessageBox.Show(result.Value, "Cannot Delete", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				    }

    				
				    Cursor.Current = Cursors.Default;
			    }
		    }
		    catch(Exception ex)
		    {
			    Error theError = new Error();
			    // The cursor is reset here as well, since an exception skips the reset after the
			    // call.
			    Cursor.Current = Cursors.Default;
			    theError.ShowError(ex);
		    }
	    }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblScanned = new System.Windows.Forms.Label();
            this.lblOrdered = new System.Windows.Forms.Label();
            this.lvDetails = new System.Windows.Forms.ListView();
            this.colScanned = new System.Windows.Forms.ColumnHeader();
            this.colWarehouse = new System.Windows.Forms.ColumnHeader();
            this.colBin = new System.Windows.Forms.ColumnHeader();
            this.colSerialNumber = new System.Windows.Forms.ColumnHeader();
            this.cmdBack = new BarCode.GradientFilledButton();
            this.cmdZeroOut = new BarCode.GradientFilledButton();
            this.lblItem = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblScanned
            // 
            this.lblScanned.Location = new System.Drawing.Point(108, 59);
            this.lblScanned.Name = "lblScanned";
            this.lblScanned.Size = new System.Drawing.Size(129, 15);
            this.lblScanned.Text = "Scanned: 0000";
            // 
            // lblOrdered
            // 
            this.lblOrdered.Location = new System.Drawing.Point(0, 59);
            this.lblOrdered.Name = "lblOrdered";
            this.lblOrdered.Size = new System.Drawing.Size(102, 15);
            this.lblOrdered.Text = "Ordered: 0000";
            // 
            // lvDetails
            // 
            this.lvDetails.Columns.Add(this.colScanned);
            this.lvDetails.Columns.Add(this.colWarehouse);
            this.lvDetails.Columns.Add(this.colBin);
            this.lvDetails.Columns.Add(this.colSerialNumber);
            this.lvDetails.FullRowSelect = true;
            this.lvDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDetails.Location = new System.Drawing.Point(0, 77);
            this.lvDetails.Name = "lvDetails";
            this.lvDetails.Size = new System.Drawing.Size(240, 165);
            this.lvDetails.TabIndex = 11;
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
            this.cmdBack.Location = new System.Drawing.Point(168, 246);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(72, 20);
            this.cmdBack.TabIndex = 13;
            this.cmdBack.Text = "Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // cmdZeroOut
            // 
            this.cmdZeroOut.Location = new System.Drawing.Point(90, 246);
            this.cmdZeroOut.Name = "cmdZeroOut";
            this.cmdZeroOut.Size = new System.Drawing.Size(72, 20);
            this.cmdZeroOut.TabIndex = 12;
            this.cmdZeroOut.Text = "Zero Out";
            this.cmdZeroOut.Click += new System.EventHandler(this.cmdZeroOut_Click);
            // 
            // lblItem
            // 
            this.lblItem.Location = new System.Drawing.Point(0, 3);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(240, 56);
            // 
            // TODetailScans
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
            this.Name = "TODetailScans";
            this.Text = "TO Item Details";
            this.ResumeLayout(false);

        }
    }
}
