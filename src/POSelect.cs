/*
 * Lets the user search open purchase orders by vendor and item text, pick one in the combo, and
 * then open its receipt scan screen, view its details or post what has been scanned against it.
 * Search fills the combo with ComboListData entries pairing each PO number with its POID. OK,
 * Details and Post first call ResolvePOID, which copies the current selection into the public POID
 * and PONumber fields, and then read only those fields. OK, Search, Details and Post each catch
 * any exception, reset the cursor and show it through Error. The scan and details screens are
 * shared instances held in Globals.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

namespace BarCode
{
    /// <summary>
    /// Finds an open purchase order by vendor and item search into the combo. OK opens receipt
    /// scanning, Details opens order details and Post posts the receipt scanned so far.
    /// </summary>
    public class POSelect : BarCode.MyForm
    {
        private System.ComponentModel.IContainer components;

        private GradientFilledButton cmdDetails;
        private GradientFilledButton cmdOK;
        private GradientFilledButton cmdCancel;
        private GradientFilledButton cmdPost;
        private System.Windows.Forms.Label lblPONumber;
        private System.Windows.Forms.ComboBox cmbPONumber;
        private GradientFilledButton cmdSearch;
        private System.Windows.Forms.TextBox txtVendor;
        private System.Windows.Forms.Label lblVendor;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.PictureBox picError;
        private System.Windows.Forms.Label lblMessage;

        /// <summary>
        /// POID and PONumber change only when ResolvePOID succeeds. Otherwise they keep their
        /// previous values.
        /// </summary>
        public int POID;
        public string PONumber;

        public POSelect()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Opens the shared receipt scan screen modally for the selected PO; with nothing selected
        /// the click does nothing.
        /// </summary>
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A message left from an earlier action is cleared before the new one starts.
                lblMessage.Text = "";
                picError.Hide();

                if (ResolvePOID())
                {
                    // The PO and its label are set before ShowDialog, because the scan screen
                    // saves against POID as soon as it is shown.
                    Globals.formPOReceiptScan.POID = POID;
                    Globals.formPOReceiptScan.SetPOLabel(PONumber);
                    Globals.formPOReceiptScan.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset before the error is shown, because the failure may come
                // after a wait cursor was set.
                Error oError = new Error();
                Cursor.Current = Cursors.Default;
                oError.ShowError(ex);
            }
        }

        /// <summary>
        /// Returns true and updates POID and PONumber only when a combo entry is selected, so all
        /// three actions share the same rule for "no PO chosen".
        /// </summary>
        private bool ResolvePOID()
        {
            ComboListData comboBoxData;
            bool bReturn = false;

            // SelectedIndex -1 returns false silently.
            if (cmbPONumber.SelectedIndex > -1)
            {
                // The cast holds because cmdSearch_Click is the only code shown adding items, and
                // it adds only ComboListData.
                comboBoxData = (ComboListData)cmbPONumber.Items[cmbPONumber.SelectedIndex];
                POID = comboBoxData.ItemData;
                // PONumber is the combo's displayed text and is used only for labels and messages;
                // the service calls use POID.
                PONumber = cmbPONumber.Text;
                bReturn = true;
            }

            return bReturn;
        }

        private void cmdSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The old results go first, so an empty, null or failed search leaves an empty
                // combo with no selection.
                cmbPONumber.Items.Clear();

                BarCode.DALRETIX.PONumberList eaPOList = Globals.Connection.getPONumberList(Globals.Login, txtVendor.Text, txtItem.Text);

                if (eaPOList.Details != null)
                {
                    // GetUpperBound(0) is inclusive: three returned orders give indexes 0 to 2,
                    // and they are added in the order the service returns them.
                    for (int i = 0; i <= eaPOList.Details.GetUpperBound(0); i++)
                    {
                        cmbPONumber.Items.Add(new ComboListData(eaPOList.Details[i].PONum, eaPOList.Details[i].POID));
                    }
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Error oError = new Error();
                Cursor.Current = Cursors.Default;
                oError.ShowError(ex);
            }
        }

        private void cmdDetails_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ResolvePOID())
                {
                    // The wait cursor spans only LoadPO and is reset before the details dialog
                    // opens.
                    Cursor.Current = Cursors.WaitCursor;

                    Globals.formPOdetails.LoadPO(POID);

                    Cursor.Current = Cursors.Default;

                    Globals.formPOdetails.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Error oError = new Error();
                Cursor.Current = Cursors.Default;
                oError.ShowError(ex);
            }
        }

        private void cmdPost_Click(object sender, System.EventArgs e)
        {
            try
            {
                lblMessage.Text = "";
                picError.Hide();

                // The && short-circuits, so the confirmation appears only when a PO is selected;
                // Button2 makes No the default answer.
                if (ResolvePOID() && MessageBox.Show("Are you sure you want to post the scanned items for purchase order #" + PONumber + "?", "Confirm Post", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    PostPOReceipt();
                }
            }
            catch (Exception ex)
            {
                Error oError = new Error();
                Cursor.Current = Cursors.Default;
                oError.ShowError(ex);
            }
        }

        private void PostPOReceipt()
        {
            BarCode.DALRETIX.String_ex lError;
            // The service takes the PO id wrapped by Globals.getIntEx rather than the plain int.
            BarCode.DALRETIX.Int_ex iPOID = Globals.getIntEx(POID);
            // Lock record for this PO, passed by ref so the service can report who holds it.
            BarCode.DALRETIX.LockInfo li = Globals.getLockInfoObject(Globals.MODULE_PURCHASE_ORDER, POID);

            Cursor.Current = Cursors.WaitCursor;
            lError = Globals.Connection.PostPOReceipt(Globals.Login, iPOID, ref li);
            Cursor.Current = Cursors.Default;

            // A locked PO is reported before lError is looked at, so a lock message wins even if
            // an error text came back too; an empty error text means the post succeeded.
            if (li.iLocked == 1)
            {
                MessageBox.Show(li.LockMessage, "PO In Use", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (lError.Value == "")
            {
                MessageBox.Show("Items scanned on purchase order #" + PONumber + " have been posted.", "Posted", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // A fully received order leaves the server's list, so the search is repeated.
                cmdSearch_Click(this, EventArgs.Empty);
            }
            else
            {
                MessageBox.Show("Purchase order #" + PONumber + " could not be posted.  " + lError.Value, " Not Posted", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // The search boxes and combo results remain for the next visit.
            lblMessage.Text = "";
            Close();
        }

        /// <summary>
        /// Runs whenever the form becomes active again, for example after a child dialog closes, so
        /// stale messages do not linger.
        /// </summary>
        private void POSelect_Activated(object sender, System.EventArgs e)
        {
            lblMessage.Text = "";
            picError.Hide();
        }

        protected override void Dispose(bool disposing)
        {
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
        /// Tab order runs vendor, item, Search, combo, Details, Exit, OK, Post; the error icon
        /// starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POSelect));
            this.cmdDetails = new BarCode.GradientFilledButton();
            this.cmdOK = new BarCode.GradientFilledButton();
            this.cmdCancel = new BarCode.GradientFilledButton();
            this.cmdPost = new BarCode.GradientFilledButton();
            this.lblPONumber = new System.Windows.Forms.Label();
            this.cmbPONumber = new System.Windows.Forms.ComboBox();
            this.cmdSearch = new BarCode.GradientFilledButton();
            this.txtVendor = new System.Windows.Forms.TextBox();
            this.lblVendor = new System.Windows.Forms.Label();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.lblItem = new System.Windows.Forms.Label();
            this.picError = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmdDetails
            // 
            this.cmdDetails.Location = new System.Drawing.Point(9, 103);
            this.cmdDetails.Name = "cmdDetails";
            this.cmdDetails.Size = new System.Drawing.Size(72, 20);
            this.cmdDetails.TabIndex = 4;
            this.cmdDetails.Text = "Details";
            this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(165, 103);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(72, 20);
            this.cmdOK.TabIndex = 6;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(87, 103);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(72, 20);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "Exit";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdPost
            // 
            this.cmdPost.Location = new System.Drawing.Point(165, 129);
            this.cmdPost.Name = "cmdPost";
            this.cmdPost.Size = new System.Drawing.Size(72, 20);
            this.cmdPost.TabIndex = 7;
            this.cmdPost.Text = "Post";
            this.cmdPost.Click += new System.EventHandler(this.cmdPost_Click);
            // 
            // lblPONumber
            // 
            this.lblPONumber.Location = new System.Drawing.Point(3, 77);
            this.lblPONumber.Name = "lblPONumber";
            this.lblPONumber.Size = new System.Drawing.Size(72, 20);
            this.lblPONumber.Text = "PO number:";
            // 
            // cmbPONumber
            // 
            this.cmbPONumber.Location = new System.Drawing.Point(75, 75);
            this.cmbPONumber.Name = "cmbPONumber";
            this.cmbPONumber.Size = new System.Drawing.Size(162, 22);
            this.cmbPONumber.TabIndex = 3;
            // 
            // cmdSearch
            // 
            this.cmdSearch.Location = new System.Drawing.Point(165, 49);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(72, 20);
            this.cmdSearch.TabIndex = 2;
            this.cmdSearch.Text = "Search";
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // txtVendor
            // 
            this.txtVendor.Location = new System.Drawing.Point(75, 0);
            this.txtVendor.Name = "txtVendor";
            this.txtVendor.Size = new System.Drawing.Size(162, 21);
            this.txtVendor.TabIndex = 0;
            // 
            // lblVendor
            // 
            this.lblVendor.Location = new System.Drawing.Point(8, 0);
            this.lblVendor.Name = "lblVendor";
            this.lblVendor.Size = new System.Drawing.Size(61, 20);
            this.lblVendor.Text = "Vendor:";
            // 
            // txtItem
            // 
            this.txtItem.Location = new System.Drawing.Point(75, 24);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(162, 21);
            this.txtItem.TabIndex = 1;
            // 
            // lblItem
            // 
            this.lblItem.Location = new System.Drawing.Point(8, 24);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(61, 20);
            this.lblItem.Text = "Item:";
            // 
            // picError
            // 
            this.picError.Image = ((System.Drawing.Image)(resources.GetObject("picError.Image")));
            this.picError.Location = new System.Drawing.Point(5, 155);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(16, 16);
            this.picError.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Firebrick;
            this.lblMessage.Location = new System.Drawing.Point(27, 156);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(209, 101);
            // 
            // POSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.picError);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cmdPost);
            this.Controls.Add(this.cmdDetails);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.lblPONumber);
            this.Controls.Add(this.cmdSearch);
            this.Controls.Add(this.txtItem);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.txtVendor);
            this.Controls.Add(this.lblVendor);
            this.Controls.Add(this.cmbPONumber);
            this.Name = "POSelect";
            this.Text = "PO Selection";
            this.Activated += new System.EventHandler(this.POSelect_Activated);
            this.ResumeLayout(false);
        }
    }
}
