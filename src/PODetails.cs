/*
 * Shows one purchase order's header fields and line items, and lets the user open a line's scan
 * details or remove all scans of a line. A caller runs LoadPO with the PO ID, which stores it in
 * _POID and fills the labels and list from Globals.Connection.getPOData. The Details and Zero Out
 * handlers reuse _POID to rebuild the PO key, so they act on the PO that was last loaded. After a
 * successful zero-out the form calls LoadPO again to show the server's new counts.
 */
namespace BarCode
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class PODetails : MyForm
    {
        /// <summary>
        /// ID passed to the last LoadPO call, and zero before any call; both button handlers
        /// rebuild the PO key from it.
        /// </summary>
        private int _POID;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private GradientFilledButton cmdZeroOut;
        private GradientFilledButton cmdBack;
        private System.Windows.Forms.ListView lvDetails;
        private System.Windows.Forms.ColumnHeader colItem;
        private System.Windows.Forms.ColumnHeader colRemain;
        private System.Windows.Forms.ColumnHeader colScanned;
        private System.Windows.Forms.Label lblPONumber;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblVendor;
        private GradientFilledButton cmdDetails;
        public PODetails()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Empties the list before closing, so this PO's rows do not stay in the list if the same
        /// instance is shown again.
        /// </summary>
        private void cmdBack_Click(object sender, System.EventArgs e)
        {
            this.lvDetails.Items.Clear();
            this.Close();
        }

        /// <summary>
        /// Resets every field first, so a POID of zero or less leaves a blank form; otherwise each
        /// detail line becomes one row whose Tag holds the item ID and whose text and sub-items
        /// hold the item code and the remaining and scanned quantities.
        /// </summary>
        public void LoadPO(int POID)
        {
            _POID = POID;
            this.lvDetails.Items.Clear();
            this.lblPONumber.Text = "";
            this.lblDate.Text = "";
            this.lblDescription.Text = "";
            this.lblVendor.Text = "";
            if (POID > 0)
            {
                BarCode.DALRETIX.eaCodeType poDoc = Globals.getEaCodeType(POID);
                BarCode.DALRETIX.POData pod = Globals.Connection.getPOData(Globals.Login, poDoc);
                this.lblPONumber.Text = pod.PO.Code.Value;
                this.lblDate.Text = pod.PODate.Value.ToShortDateString();
                this.lblDescription.Text = pod.Description.Value;
                this.lblVendor.Text = pod.VendorName;

                int i = 0;

                if (pod.Details != null)
                {
                    // Runs from 0 to GetUpperBound(0) inclusive, so 4 lines give rows 0 to 3 and
                    // an empty array gives none.
                    for (; i <= pod.Details.GetUpperBound(0); i++)
                    {
                        BarCode.DALRETIX.POLineItemData details;
                        ListViewItem lvi = new ListViewItem();
                        details = pod.Details[i];
                        lvi.Tag = details.Item.ID.Value;
                        lvi.Text = details.Item.Code.Value;
                        lvi.SubItems.Add(details.QtyRemaining.Value.ToString());
                        lvi.SubItems.Add(details.QtyScanned.Value.ToString());
                        this.lvDetails.Items.Add(lvi);
                    }
                }
            }
        }

        private void cmdDetails_Click(object sender, System.EventArgs e)
        {
            // Acts only when exactly one row is selected; with none or several selected, the click
            // does nothing.
            if (this.lvDetails.SelectedIndices.Count == 1)
            {
                try
                {
                    BarCode.DALRETIX.eaCodeType poDoc = Globals.getEaCodeType(_POID);
                    // The line key is built from the selected row's item code text, not from the
                    // item ID kept in Tag.
                    BarCode.DALRETIX.eaCodeType line = Globals.getEaCodeType(this.lvDetails.Items[this.lvDetails.SelectedIndices[0]].Text);
                    BarCode.DALRETIX.POLineItemsDataDetailed pold = Globals.Connection.getPOItemsDetails(Globals.Login, poDoc, line);
                    Globals.formPOItemdetails.LoadItemDetails(pold);
                    // Shown modally, so this form waits until the item details form closes.
                    Globals.formPOItemdetails.ShowDialog();
                }
                catch (Exception exc)
                {
                    Error error = new Error();
                    Cursor.Current = Cursors.Default;
                    error.ShowError(exc);
                }
            }
        }

        private void cmdZeroOut_Click(object sender, System.EventArgs e)
        {
            if (this.lvDetails.SelectedIndices.Count == 1)
            {
                DialogResult dr = MessageBox.Show("Are you sure you want to remove all scans of item " + this.lvDetails.Items[this.lvDetails.SelectedIndices[0]].Text + "?", "Zero Out?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.Yes)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        BarCode.DALRETIX.eaCodeType poDoc = Globals.getEaCodeType(_POID);
                        // The unboxing cast requires the Tag set in LoadPO to be a boxed int.
                        int ItemID = (int)this.lvDetails.Items[this.lvDetails.SelectedIndices[0]].Tag;
                        // ClearPOReceiptDetail fills this lock info by reference, built for the
                        // purchase order module and this PO's ID.
                        BarCode.DALRETIX.LockInfo li = Globals.getLockInfoObject(Globals.MODULE_PURCHASE_ORDER, poDoc.ID.Value);
                        Globals.Connection.ClearPOReceiptDetail(Globals.Login, poDoc, ItemID, ref li);
                        // An iLocked of 1 leaves the list unchanged and shows the lock message;
                        // otherwise the PO is reloaded so the zeroed quantities appear.
                        if (li.iLocked == 1)
                        {
                            MessageBox.Show(li.LockMessage, "PO In Use", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            LoadPO(_POID);
                        }
                        Cursor.Current = Cursors.Default;
                    }
                    catch (Exception exc)
                    {
                        Error error = new Error();
                        // The cursor is reset before the error dialog so the wait cursor set above
                        // does not stay on.
                        Cursor.Current = Cursors.Default;
                        error.ShowError(exc);
                    }
                }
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmdZeroOut = new BarCode.GradientFilledButton();
            this.cmdBack = new BarCode.GradientFilledButton();
            this.lvDetails = new System.Windows.Forms.ListView();
            this.colItem = new System.Windows.Forms.ColumnHeader();
            this.colRemain = new System.Windows.Forms.ColumnHeader();
            this.colScanned = new System.Windows.Forms.ColumnHeader();
            this.lblPONumber = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblVendor = new System.Windows.Forms.Label();
            this.cmdDetails = new BarCode.GradientFilledButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 15);
            this.label1.Text = "PO number:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 15);
            this.label2.Text = "Date:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 17);
            this.label3.Text = "Description:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(0, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 15);
            this.label4.Text = "Vendor:";
            // 
            // cmdZeroOut
            // 
            this.cmdZeroOut.Location = new System.Drawing.Point(9, 245);
            this.cmdZeroOut.Name = "cmdZeroOut";
            this.cmdZeroOut.Size = new System.Drawing.Size(72, 20);
            this.cmdZeroOut.TabIndex = 5;
            this.cmdZeroOut.Text = "Zero Out";
            this.cmdZeroOut.Click += new System.EventHandler(this.cmdZeroOut_Click);
            // 
            // cmdBack
            // 
            this.cmdBack.Location = new System.Drawing.Point(165, 245);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(72, 20);
            this.cmdBack.TabIndex = 6;
            this.cmdBack.Text = "Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // lvDetails
            // 
            this.lvDetails.Columns.Add(this.colItem);
            this.lvDetails.Columns.Add(this.colRemain);
            this.lvDetails.Columns.Add(this.colScanned);
            this.lvDetails.FullRowSelect = true;
            this.lvDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDetails.Location = new System.Drawing.Point(0, 65);
            this.lvDetails.Name = "lvDetails";
            this.lvDetails.Size = new System.Drawing.Size(240, 175);
            this.lvDetails.TabIndex = 1;
            this.lvDetails.View = System.Windows.Forms.View.Details;
            // 
            // colItem
            // 
            this.colItem.Text = "Item";
            this.colItem.Width = 90;
            // 
            // colRemain
            // 
            this.colRemain.Text = "Remain";
            this.colRemain.Width = 60;
            // 
            // colScanned
            // 
            this.colScanned.Text = "Scanned";
            this.colScanned.Width = 60;
            // 
            // lblPONumber
            // 
            this.lblPONumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblPONumber.Location = new System.Drawing.Point(72, 0);
            this.lblPONumber.Name = "lblPONumber";
            this.lblPONumber.Size = new System.Drawing.Size(165, 15);
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDescription.Location = new System.Drawing.Point(72, 32);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(165, 15);
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDate.Location = new System.Drawing.Point(72, 15);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(165, 15);
            // 
            // lblVendor
            // 
            this.lblVendor.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblVendor.Location = new System.Drawing.Point(72, 47);
            this.lblVendor.Name = "lblVendor";
            this.lblVendor.Size = new System.Drawing.Size(165, 15);
            // 
            // cmdDetails
            // 
            this.cmdDetails.Location = new System.Drawing.Point(87, 245);
            this.cmdDetails.Name = "cmdDetails";
            this.cmdDetails.Size = new System.Drawing.Size(72, 20);
            this.cmdDetails.TabIndex = 3;
            this.cmdDetails.Text = "Details";
            this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
            // 
            // PODetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.cmdDetails);
            this.Controls.Add(this.lblVendor);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblPONumber);
            this.Controls.Add(this.lvDetails);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdZeroOut);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "PODetails";
            this.Text = "PO Details";
            this.ResumeLayout(false);

        }
    }
}
