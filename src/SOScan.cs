/*
 * Scans items into a sales order for the warehouse and bin already chosen. The SO ID comes from
 * Globals.formSOSelect and the warehouse and bin IDs from Globals.formSOWarehouseBin. Each item or
 * serial entry is sent through Globals.Connection.SaveSOScan, and the returned result code decides
 * the message, the sound and whether the form switches into serial entry. On success, GoBack keeps
 * this form open (0), returns to the bin form (1) or returns to SO selection (2). A one-shot
 * timer, started on activation, puts focus back in the item box.
 */
using System;
using System.Windows.Forms;
using BarCode.DALRETIX;


namespace BarCode
{
    public partial class SOScan : MyForm
    {
        /// <summary>
        /// While true, SOScan_Activated does not start the focus timer, so the timer cannot pull
        /// focus to txtItem while the lookup dialog is in use.
        /// </summary>
        private bool bCheckingRef = false;                              // means that the cross reference item lookup form is open
        
        public SOScan()
        {
            InitializeComponent();
        }

        private void cmdDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor covers only loading; it is reset before ShowDialog so the
                // details dialog shows the normal cursor.
                Cursor.Current = Cursors.WaitCursor;
                Globals.formSODetails.LoadSO(Globals.formSOSelect.SOID);
                Cursor.Current = Cursors.Default;
                Globals.formSODetails.ShowDialog();
                // Focus goes back to whichever entry box is active: the serial box in serial mode,
                // otherwise the item box.
                if (txtSerial.Visible)
                    txtSerial.Focus();
                else
                    txtItem.Focus();
            }
            catch (Exception ex)
            {
                BarCode.Error theError = new Error();
                Cursor.Current = Cursors.Default;
                theError.ShowError(ex);
            }
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            picError.Hide();
            ResetForm();
        }

        /// <summary>
        /// Wired to the Next SO button. It uses the same pair of steps as GoBack 2 below: set
        /// bCloseMe on the bin form and clear the SO select form, then close.
        /// </summary>
        private void cmdDone_Click(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            picError.Hide();
            ResetForm();
            Globals.formSOWarehouseBin.bCloseMe = true;
            Globals.formSOSelect.Clear();
            this.Close();
        }

        /// <summary>
        /// Tab or Enter submits the item and quantity. An empty item or quantity just moves focus
        /// to the quantity box. A scan of "3" of item "ABC" that returns result 0 and GoBack 0
        /// shows "3 of ABC scanned" followed by the service's DoNext text.
        /// </summary>
        private void txtItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            BarCode.DALRETIX.Int_ex iQty;
            BarCode.DALRETIX.String_ex sItemNo, sSerial;
            BarCode.DALRETIX.LockInfo infoLocked;
            BarCode.DALRETIX.SOScanResults ScanResults;
            BarCode.DALRETIX.eaCodeType eaSoID;
            BarCode.DALRETIX.Int_ex iWarehouseID, iWarehouseBinID;

            if ((e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)Keys.Enter))
            {
                if (txtItem.Text == "")
                {
                    txtQty.Focus();
                    return;
                }
                if (txtQty.Text == "")
                {
                    txtQty.Focus();
                    return;
                }
                iQty = new BarCode.DALRETIX.Int_ex();
                try
                {
                    // Convert.ToInt32 with base 10 throws on non-digit text or values outside int
                    // range; the catch turns that into "Invalid Qty" and stops before any service
                    // call.
                    Globals.setIntEx(iQty, Convert.ToInt32(txtQty.Text, 10));
                }
                catch
                {
                    lblMessage.Text = "Invalid Qty";
                    picError.Show();
                    Globals.PlaySound(enmSound.eExclamation);
                    txtQty.Focus();
                    return;
                }
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    eaSoID = Globals.getEaCodeType(Globals.formSOSelect.SOID);
                    iWarehouseID = Globals.getIntEx(Globals.formSOWarehouseBin.WarehouseID);
                    iWarehouseBinID = Globals.getIntEx(Globals.formSOWarehouseBin.BinID);
                    sItemNo = Globals.getStringEx(txtItem.Text);
                    // The item path always sends an empty serial; serials are sent only from
                    // txtSerial_KeyPress.
                    sSerial = Globals.getStringEx("");
                    // Built for the sales-order module and this SO, then passed by ref so
                    // SaveSOScan can return lock state in it.
                    infoLocked = Globals.getLockInfoObject(Globals.MODULE_SALES_ORDER, eaSoID.ID.Value);
                    ScanResults = Globals.Connection.SaveSOScan(Globals.Login, eaSoID, iWarehouseID, iWarehouseBinID, sItemNo, iQty, sSerial, ref infoLocked);
                    // When the SO is locked, the result codes are not examined; the form resets
                    // and the lock message stays in the label.
                    if (infoLocked.iLocked == 1)
                    {
                        System.Windows.Forms.MessageBox.Show(infoLocked.LockMessage, "SO In Use",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                                System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        ResetForm();
                        picError.Show();
                        Globals.PlaySound(enmSound.eExclamation);
                        lblMessage.Text = infoLocked.LockMessage;
                    }
                    else
                    {
                        // These are separate ifs, not else-ifs, but each compares Results against
                        // a different value, so at most one branch runs per scan.
                        if (ScanResults.Results.Value == 0)
                        {
                            picError.Hide();
                            ResetForm();
                            // ResetForm does not touch lblMessage, so the success text set after
                            // it remains visible.
                            if (ScanResults.GoBack.Value == 0)
                                lblMessage.Text = iQty.Value.ToString() + " of " + sItemNo.Value + " scanned\r\n" + ScanResults.DoNext.Value;

                            if (ScanResults.GoBack.Value == 1)
                            {
                                lblMessage.Text = "";
                                Globals.formSOWarehouseBin.Clear();
                                Globals.formSOWarehouseBin.SetMessageLabel(ScanResults.DoNext.Value);
                                Globals.formSOWarehouseBin.bRetainMessage = true;
                                this.Close();
                            }
                            if (ScanResults.GoBack.Value == 2)
                            {
                                lblMessage.Text = "";
                                Globals.formSOWarehouseBin.bCloseMe = true;
                                Globals.formSOSelect.Clear();
                                Globals.formSOSelect.SetMessageLabel(ScanResults.DoNext.Value);
                                Globals.formSOSelect.bRetainMessage = true;
                                this.Close();
                            }
                        }
                        //ScanResults.Results.Value
                        //0 - ok
                        //1 - Item not found
                        //3 - Warehouse quantity would be exceeded 
                        //4 - serial number required
                        if (ScanResults.Results.Value == 1)
                        {
                            lblMessage.Text = "Item " + sItemNo.Value + " not found on sales order.";
                            picError.Show();
                            Globals.PlaySound(enmSound.eExclamation);
                            ResetForm();
                        }
                        if (ScanResults.Results.Value == 3)
                        {
                            lblMessage.Text = "Item " + sItemNo.Value + ", Quantity of " + iQty.Value.ToString() + " would exceed quanity ordered for this warehouse.";
                            picError.Show();
                            Globals.PlaySound(enmSound.eExclamation);
                            ResetForm();
                        }
                        // Result 4 switches to serial mode. Quantity is forced to 1 and both
                        // quantity and item are disabled, so the serial entered next is sent with
                        // this same item.
                        if (ScanResults.Results.Value == 4)
                        {
                            lblMessage.Text = "Serial number required.";
                            picError.Hide();
                            Globals.PlaySound(enmSound.eAlert);
                            txtQty.Text = "1";
                            txtQty.Enabled = false;
                            txtItem.Enabled = false;
                            lblSerial.Show();
                            txtSerial.Show();
                            txtSerial.Focus();
                        }
                    }
                    // Reset here only on the normal path; the catch below resets it for the
                    // failure path.
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    BarCode.Error theError = new Error();
                    Cursor.Current = Cursors.Default;
                    theError.ShowError(ex);
                }
            }
        }

        /// <summary>
        /// Sends the serial with quantity always 1 and the item text still held in the disabled
        /// item box. An empty serial just keeps focus. Results 5, 6 and 7 clear only the serial box
        /// and stay in serial mode so another serial can be tried; results 1 and 3 reset the whole
        /// form. Result 4 has no branch here.
        /// </summary>
        private void txtSerial_KeyPress(object sender, KeyPressEventArgs e)
        {
            BarCode.DALRETIX.Int_ex iQty;
            BarCode.DALRETIX.String_ex sItemNo, sSerial;
            BarCode.DALRETIX.LockInfo infoLocked;
            BarCode.DALRETIX.SOScanResults ScanResults;
            BarCode.DALRETIX.eaCodeType eaSoID;
            BarCode.DALRETIX.Int_ex iWarehouseID, iWarehouseBinID;

            if ((e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)Keys.Enter))
            {
                if (txtSerial.Text == "")
                {
                    txtSerial.Focus();
                    return;
                }
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    eaSoID = Globals.getEaCodeType(Globals.formSOSelect.SOID);
                    iWarehouseID = Globals.getIntEx(Globals.formSOWarehouseBin.WarehouseID);
                    iWarehouseBinID = Globals.getIntEx(Globals.formSOWarehouseBin.BinID);
                    iQty = Globals.getIntEx(1);
                    sItemNo = Globals.getStringEx(txtItem.Text);
                    sSerial = Globals.getStringEx(txtSerial.Text);
                    infoLocked = Globals.getLockInfoObject(Globals.MODULE_SALES_ORDER, eaSoID.ID.Value);
                    ScanResults = Globals.Connection.SaveSOScan(Globals.Login, eaSoID, iWarehouseID, iWarehouseBinID, sItemNo, iQty, sSerial, ref infoLocked);
                    if (infoLocked.iLocked == 1)
                    {
                        System.Windows.Forms.MessageBox.Show(infoLocked.LockMessage, "SO In Use",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                                System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        ResetForm();
                        picError.Show();
                        Globals.PlaySound(enmSound.eExclamation);
                        lblMessage.Text = infoLocked.LockMessage;
                    }
                    else
                    {
                        if (ScanResults.Results.Value == 0)
                        {
                            // The message is built before ResetForm clears the boxes, and GoBack 0
                            // appends DoNext to it.
                            lblMessage.Text = "Ser #" + sSerial.Value + ", Item " + sItemNo.Value + " scanned.";
                            picError.Hide();
                            ResetForm();
                            if (ScanResults.GoBack.Value == 0)
                                lblMessage.Text = lblMessage.Text + "\r\n" + ScanResults.DoNext.Value;

                            if (ScanResults.GoBack.Value == 1)
                            {
                                lblMessage.Text = "";
                                Globals.formSOWarehouseBin.Clear();
                                Globals.formSOWarehouseBin.SetMessageLabel(ScanResults.DoNext.Value);
                                Globals.formSOWarehouseBin.bRetainMessage = true;                                
                                this.Close();
                            }
                            if (ScanResults.GoBack.Value == 2)
                            {
                                lblMessage.Text = "";
                                Globals.formSOWarehouseBin.bCloseMe = true;
                                Globals.formSOSelect.Clear();
                                Globals.formSOSelect.SetMessageLabel(ScanResults.DoNext.Value);
                                Globals.formSOSelect.bRetainMessage = true;
                                this.Close();
                            }
                        }
                        if (ScanResults.Results.Value == 1)
                        {
                            lblMessage.Text = "Item " + sItemNo.Value + " not found on sales order.";
                            picError.Show();
                            Globals.PlaySound(enmSound.eExclamation);
                            ResetForm();
                        }
                        if (ScanResults.Results.Value == 3)
                        {
                            // iQty is always 1 on this path, so the message reports a quantity of
                            // 1.
                            lblMessage.Text = "Item " + sItemNo.Value + ", Quantity of " +  iQty.Value.ToString() +  " would exceed quanity ordered for this warehouse.";
                            picError.Show();
                            Globals.PlaySound(enmSound.eExclamation);
                            ResetForm();
                        }
                        // Unlike the item errors, this branch does not call ResetForm, so the item
                        // stays locked in and the user rescans only the serial.
                        if (ScanResults.Results.Value == 5)
                        {
                            lblMessage.Text = "Serial number " + sSerial.Value + " has already been scanned.";
                            picError.Show();
                            Globals.PlaySound(enmSound.eExclamation);
                            txtSerial.Text = "";
                            txtSerial.Focus();
                        }
                        if (ScanResults.Results.Value == 6)
                        {
                            lblMessage.Text = "Serial number " + sSerial.Value + " cannot be used because other serial numbers have been allocated on this sales order.";
                            picError.Show();
                            Globals.PlaySound(enmSound.eExclamation);
                            txtSerial.Text = "";
                            txtSerial.Focus();
                        }
                        if (ScanResults.Results.Value == 7)
                        {
                            lblMessage.Text = "The item with serial number " + sSerial.Value + " is not located in this warehouse and bin.";
                            picError.Show();
                            Globals.PlaySound(enmSound.eExclamation);
                            txtSerial.Text = "";
                            txtSerial.Focus();
                        }
                    }
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    BarCode.Error theError = new Error();
                    Cursor.Current = Cursors.Default;
                    theError.ShowError(ex);
                }
            }
        }

        /// <summary>
        /// Clears the form and passes the service's bin suggestion to the bin form before closing.
        /// A service error is shown and the form stays open.
        /// </summary>
        private void cmdNextBin_Click(object sender, EventArgs e)
        {
            BarCode.DALRETIX.eaCodeType eaSoID;
            BarCode.DALRETIX.String_ex eaSuggestNext;

            try
            {
                lblMessage.Text = "";
                picError.Hide();
                ResetForm();
                // The suggestion from SOSuggestNext is placed in the bin form's message label.
                // This path does not call Clear or set bRetainMessage on that form, unlike GoBack
                // 1.
                eaSoID = Globals.getEaCodeType(Globals.formSOSelect.SOID);
                eaSuggestNext = Globals.Connection.SOSuggestNext(Globals.Login, eaSoID);
                Globals.formSOWarehouseBin.SetMessageLabel(eaSuggestNext.Value);
                this.Close();
            }
            catch (Exception ex)
            {
                BarCode.Error theError = new Error();
                Cursor.Current = Cursors.Default;
                theError.ShowError(ex);
            }
        }

        /// <summary>
        /// Returns to item-entry state: quantity 1, both boxes enabled, serial controls hidden,
        /// focus on the item box. It leaves lblMessage and picError alone, so callers set or clear
        /// those themselves.
        /// </summary>
        private void ResetForm()
        { 
            txtQty.Text = "1";
            txtQty.Enabled = true;
            txtItem.Text = "";
            txtItem.Enabled = true;
            txtSerial.Text = "";
            txtSerial.Hide();
            lblSerial.Hide();
            txtItem.Focus();
        }

        /// <summary>
        /// Reads the current selections from the shared SO select and bin forms, so it must be
        /// called after those forms hold the chosen SO and location.
        /// </summary>
        public void SetSOLabel()
        {
            lblSONumber.Text = "SO #" + Globals.formSOSelect.SONumber;
            lblWarehouseBin.Text = Globals.formSOWarehouseBin.WarehouseAndBin();
        }

        public void SetMessageLabel(string sMessage)
        {
            lblMessage.Text = sMessage;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Disabling on the first tick makes the timer fire once each time SOScan_Activated
            // arms it.
            timer.Enabled = false;
            txtItem.Focus();
        }

        private void SOScan_Activated(object sender, EventArgs e)
        {
            if (!bCheckingRef)
                timer.Enabled = true;
        }

        /// <summary>
        /// Opens the cross-reference lookup for this SO. If an item ID above 0 is chosen, its text
        /// is put in the item box and submitted through txtItem_KeyPress with a synthetic Enter,
        /// using whatever quantity is in txtQty.
        /// </summary>
        private void cmdCrossRef_Click(object sender, EventArgs e)
        {
            bCheckingRef = true;
            KeyPressEventArgs kEvent;

            Globals.formCrossReferenceItem.Init(1, Globals.formSOSelect.SOID);
            Globals.formCrossReferenceItem.ShowDialog();
            bCheckingRef = false;
            if (Globals.formCrossReferenceItem.ChosenItemID() > 0)
            {
                txtItem.Text = Globals.formCrossReferenceItem.ChosenItem();
                kEvent = new KeyPressEventArgs((char)Keys.Enter);
                this.txtItem_KeyPress(sender, kEvent);
            }
        }

        private void txtItem_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
