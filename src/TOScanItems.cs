/*
 * Runs a scanning screen for transfer-order items: Tab or Enter in a filled item or serial box
 * sends one scan for the warehouse and bin held by the shared warehouse/bin form. A regular scan
 * goes through SaveTOScan with a record lock; in ad-hoc mode it goes through ItemScanAdHoc. The
 * numeric result picks a message, a sound and the field state. A result that asks for a serial
 * switches the screen to serial entry with the quantity fixed at 1, and ResetForm returns it to
 * item entry. After a regular scan, getSuggestNextMsg fetches the next suggested line and may send
 * the user back to the warehouse/bin form, while TOID, PickUpMode, AdHocMode, warehouse and bin
 * are read from Globals forms at each call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BarCode
{
	public class TOScanItems : BarCode.MyForm
	{
		/// <summary>
		/// Error icon, hidden in the designer; failed scans show it, and successful scans and
		/// serial requests hide it again.
		/// </summary>
		private System.Windows.Forms.PictureBox picError;
		private System.Windows.Forms.Label lblTONumber;
		private BarCode.GradientFilledButton cmdNextBin;
		private BarCode.GradientFilledButton cmdDetails;
		private BarCode.GradientFilledButton cmdClear;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.TextBox txtQty;
		private System.Windows.Forms.Label labelQty;
		private BarCode.GradientFilledButton cmdNextTO;
		/// <summary>
		/// Hidden until a scan answers that a serial is required; Tab or Enter here then submits a
		/// quantity-1 serial scan for the item still held in txtItem.
		/// </summary>
		private System.Windows.Forms.TextBox txtSerial;
		private System.Windows.Forms.Label lblSerial;
		private System.Windows.Forms.TextBox txtItem;
		private System.Windows.Forms.Label labelItem;
        private GradientFilledButton cmdPickPut;
		private System.Windows.Forms.Label lblWhsBin;
        /// <summary>
        /// One-shot focus timer: started on activation or after a cancelled cross-reference lookup,
        /// and switched off by its own first tick.
        /// </summary>
        private System.Windows.Forms.Timer timer;
		private BarCode.GradientFilledButton cmdCrossRef;
        private System.ComponentModel.IContainer components;

		public TOScanItems()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        /// <summary>
        /// Text of the last suggestion fetched by getSuggestNextMsg; set to empty in ad-hoc mode,
        /// so appending it there adds only a line break.
        /// </summary>
        private string sSuggestion;
        /// <summary>
        /// True only while the cross-reference dialog is open; while set, TOScanItems_Activated
        /// does not start the focus timer.
        /// </summary>
        private bool bCheckingRef;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TOScanItems));
            this.cmdNextBin = new BarCode.GradientFilledButton();
            this.lblTONumber = new System.Windows.Forms.Label();
            this.picError = new System.Windows.Forms.PictureBox();
            this.cmdDetails = new BarCode.GradientFilledButton();
            this.cmdClear = new BarCode.GradientFilledButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.labelQty = new System.Windows.Forms.Label();
            this.cmdNextTO = new BarCode.GradientFilledButton();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.lblSerial = new System.Windows.Forms.Label();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.labelItem = new System.Windows.Forms.Label();
            this.cmdPickPut = new BarCode.GradientFilledButton();
            this.lblWhsBin = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer();
            this.cmdCrossRef = new BarCode.GradientFilledButton();
            this.SuspendLayout();
            // 
            // cmdNextBin
            // 
            this.cmdNextBin.Location = new System.Drawing.Point(167, 133);
            this.cmdNextBin.Name = "cmdNextBin";
            this.cmdNextBin.Size = new System.Drawing.Size(72, 20);
            this.cmdNextBin.TabIndex = 8;
            this.cmdNextBin.Text = "&Next Bin";
            this.cmdNextBin.Click += new System.EventHandler(this.cmdNextBin_Click);
            // 
            // lblTONumber
            // 
            this.lblTONumber.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTONumber.Location = new System.Drawing.Point(3, 0);
            this.lblTONumber.Name = "lblTONumber";
            this.lblTONumber.Size = new System.Drawing.Size(234, 20);
            this.lblTONumber.Text = "TO #";
            // 
            // picError
            // 
            this.picError.Image = ((System.Drawing.Image)(resources.GetObject("picError.Image")));
            this.picError.Location = new System.Drawing.Point(5, 137);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(16, 16);
            this.picError.Visible = false;
            // 
            // cmdDetails
            // 
            this.cmdDetails.Location = new System.Drawing.Point(89, 107);
            this.cmdDetails.Name = "cmdDetails";
            this.cmdDetails.Size = new System.Drawing.Size(72, 20);
            this.cmdDetails.TabIndex = 5;
            this.cmdDetails.Text = "Details";
            this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(167, 107);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(72, 20);
            this.cmdClear.TabIndex = 6;
            this.cmdClear.Text = "&Clear";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Firebrick;
            this.lblMessage.Location = new System.Drawing.Point(-1, 156);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(241, 112);
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.txtQty.Location = new System.Drawing.Point(44, 33);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(34, 20);
            this.txtQty.TabIndex = 0;
            this.txtQty.Text = "1";
            // 
            // labelQty
            // 
            this.labelQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.labelQty.Location = new System.Drawing.Point(3, 33);
            this.labelQty.Name = "labelQty";
            this.labelQty.Size = new System.Drawing.Size(33, 20);
            this.labelQty.Text = "Qty:";
            // 
            // cmdNextTO
            // 
            this.cmdNextTO.Location = new System.Drawing.Point(89, 133);
            this.cmdNextTO.Name = "cmdNextTO";
            this.cmdNextTO.Size = new System.Drawing.Size(72, 20);
            this.cmdNextTO.TabIndex = 7;
            this.cmdNextTO.Text = "Next TO";
            this.cmdNextTO.Click += new System.EventHandler(this.cmdDone_Click);
            // 
            // txtSerial
            // 
            this.txtSerial.AcceptsTab = true;
            this.txtSerial.Location = new System.Drawing.Point(44, 80);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new System.Drawing.Size(193, 21);
            this.txtSerial.TabIndex = 3;
            this.txtSerial.Visible = false;
            this.txtSerial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSerial_KeyPress);
            // 
            // lblSerial
            // 
            this.lblSerial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.lblSerial.Location = new System.Drawing.Point(3, 80);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(48, 20);
            this.lblSerial.Text = "Serial #";
            this.lblSerial.Visible = false;
            // 
            // txtItem
            // 
            this.txtItem.AcceptsTab = true;
            this.txtItem.Location = new System.Drawing.Point(44, 57);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(168, 21);
            this.txtItem.TabIndex = 1;
            this.txtItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            // 
            // labelItem
            // 
            this.labelItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.labelItem.Location = new System.Drawing.Point(3, 57);
            this.labelItem.Name = "labelItem";
            this.labelItem.Size = new System.Drawing.Size(32, 20);
            this.labelItem.Text = "Item:";
            // 
            // cmdPickPut
            // 
            this.cmdPickPut.Location = new System.Drawing.Point(11, 107);
            this.cmdPickPut.Name = "cmdPickPut";
            this.cmdPickPut.Size = new System.Drawing.Size(72, 20);
            this.cmdPickPut.TabIndex = 4;
            this.cmdPickPut.Text = "Put Away";
            this.cmdPickPut.Click += new System.EventHandler(this.cmdPickPut_Click);
            // 
            // lblWhsBin
            // 
            this.lblWhsBin.Location = new System.Drawing.Point(3, 15);
            this.lblWhsBin.Name = "lblWhsBin";
            this.lblWhsBin.Size = new System.Drawing.Size(237, 18);
            this.lblWhsBin.Text = "Pick from: whs/bin";
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // cmdCrossRef
            // 
            this.cmdCrossRef.Location = new System.Drawing.Point(215, 57);
            this.cmdCrossRef.Name = "cmdCrossRef";
            this.cmdCrossRef.Size = new System.Drawing.Size(22, 21);
            this.cmdCrossRef.TabIndex = 2;
            this.cmdCrossRef.Text = "...";
            this.cmdCrossRef.Click += new System.EventHandler(this.cmdCrossRef_Click);
            // 
            // TOScanItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.cmdCrossRef);
            this.Controls.Add(this.lblWhsBin);
            this.Controls.Add(this.cmdPickPut);
            this.Controls.Add(this.cmdNextBin);
            this.Controls.Add(this.lblTONumber);
            this.Controls.Add(this.picError);
            this.Controls.Add(this.cmdDetails);
            this.Controls.Add(this.cmdClear);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.labelQty);
            this.Controls.Add(this.cmdNextTO);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.txtItem);
            this.Controls.Add(this.labelItem);
            this.Name = "TOScanItems";
            this.Text = "TO Item Scan";
            this.Activated += new System.EventHandler(this.TOScanItems_Activated);
            this.ResumeLayout(false);

		}

		#endregion
	
		/// <summary>
		/// Clears the inputs back to their defaults, asks the warehouse/bin form for its next
		/// suggestion, then closes this screen. The fields are cleared before that call, so they
		/// stay cleared even when it throws and the screen stays open with the error shown.
		/// </summary>
		private void cmdNextBin_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.txtQty.Text = "1";
				this.txtItem.Text = "";
				this.txtSerial.Text = "";
				Globals.formTOWarehouseBin.SuggestNext();
				this.Close();
			}
			catch (Exception exc)
			{
				Error myerrobj = new Error();
				Cursor.Current = Cursors.Default;
				myerrobj.ShowError(exc);
			}
		}

		/// <summary>
		/// Opens a modal details dialog: the ad-hoc scan list in ad-hoc mode, otherwise the details
		/// of the current TOID. The wait cursor covers only the loading step; if loading throws,
		/// the dialog is not shown.
		/// </summary>
		private void cmdDetails_Click(object sender, System.EventArgs e)
		{
            if (Globals.formTOSelect.AdHocMode)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Globals.formTOAdHocDetailScans.LoadLists();
                    Cursor.Current = Cursors.Default;
                    Globals.formTOAdHocDetailScans.ShowDialog();
                }
                catch (Exception exc)
                {
                    Error myerrobj = new Error();
                    Cursor.Current = Cursors.Default;
                    myerrobj.ShowError(exc);
                }
            }
            else
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Globals.formTODetails.LoadTO(Globals.formTOSelect.TOID);
                    Cursor.Current = Cursors.Default;
                    Globals.formTODetails.ShowDialog();
                }
                catch (Exception exc)
                {
                    Error myerrobj = new Error();
                    Cursor.Current = Cursors.Default;
                    myerrobj.ShowError(exc);
                }
            }
		}

		/// <summary>
		/// Resets only the input fields and serial-entry state; the message text and error icon
		/// keep what the last scan set.
		/// </summary>
		private void cmdClear_Click(object sender, System.EventArgs e)
		{
			this.ResetForm();
		}

		/// <summary>
		/// The designer wires the Next TO button to this handler. It sets bCloseMe on both the
		/// warehouse/bin and pick/put forms, then closes this one; unlike Next Bin it neither
		/// clears fields nor requests a suggestion.
		/// </summary>
		private void cmdDone_Click(object sender, System.EventArgs e)
		{
			Globals.formTOWarehouseBin.bCloseMe = true;
            Globals.formTOPickPut.bCloseMe = true;
			this.Close();
		}

		/// <summary>
		/// Submits a serial-number scan. It is only reachable after an item scan answered that a
		/// serial is required, because txtSerial is hidden otherwise.
		/// </summary>
		private void txtSerial_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character codes 9 and 13 are Tab and Enter; any other key is typed into the box
			// normally.
			if ((e.KeyChar == Convert.ToChar(9)) || (e.KeyChar == Convert.ToChar(13)))
			{
				// An empty serial keeps the focus here rather than sending a scan.
				if (this.txtSerial.Text == "")
				{
					this.txtSerial.Focus();
				}
				else
				{
					DALRETIX.Int_ex iToId;
					DALRETIX.Int_ex iWhsId;
					DALRETIX.Int_ex iBinId;
					DALRETIX.String_ex sItem;
					DALRETIX.String_ex sSerial;
					DALRETIX.Int_ex iQty;
					DALRETIX.Bool_ex bPickUp;
					DALRETIX.LockInfo liMyLock;
					DALRETIX.TOScanResults tsrTemp;
					DALRETIX.TOSuggestion tsgTemp;
					try
					{
						Cursor.Current=Cursors.WaitCursor;
                        // Ad-hoc scans take their own path with UseSerial true; no lock or
                        // suggestion step follows there.
                        if (Globals.formTOSelect.AdHocMode)
                        {
                            ItemScanAdHoc(true, null);
                        }
                        else
                        {
                            iToId = Globals.getIntEx(Globals.formTOSelect.TOID);
                            iWhsId = Globals.getIntEx(Globals.formTOWarehouseBin.iWarehouseID);
                            iBinId = Globals.getIntEx(Globals.formTOWarehouseBin.iBinID);
                            sItem = Globals.getStringEx(this.txtItem.Text);
                            sSerial = Globals.getStringEx(this.txtSerial.Text);
                            // Serial scans always count as quantity 1, whatever txtQty holds;
                            // txtQty was also forced to 1 and disabled when the serial was
                            // requested.
                            iQty = Globals.getIntEx(1);
                            bPickUp = Globals.getBoolEx(Globals.formTOSelect.PickUpMode);
                            // The lock object is passed by ref so the server call can fill in
                            // iLocked and LockMessage.
                            liMyLock = Globals.getLockInfoObject(Globals.MODULE_TRANSFER_ORDER, iToId.Value);
                            tsrTemp = Globals.Connection.SaveTOScan(Globals.Login, iToId, bPickUp, iWhsId,
                                                                    iBinId, sItem, iQty, sSerial, ref liMyLock);
                            // When the transfer order is locked, the scan results are not examined
                            // at all. The user sees a warning box, the form resets, and the lock
                            // message stays in lblMessage.
                            if (liMyLock.iLocked == 1)
                            {
                                MessageBox.Show(liMyLock.LockMessage, "TO In Use",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1);
                                ResetForm();
                                picError.Show();
                                Globals.PlaySound(BarCode.enmSound.eExclamation);
                                lblMessage.Text = liMyLock.LockMessage;
                            }
                            else
                            {
                                // The result checks are independent ifs, but only one value can
                                // match. Codes 0, 1, 2, 4, 5, 6, 7, 8, 9, 10 and 11 have their own
                                // handling here; any other value gets no message of its own and
                                // goes straight to the suggestion step.
                                if (tsrTemp.Results.Value == 0)
                                {
                                    picError.Hide();
                                    ResetForm();
                                    lblMessage.Text = "Ser #" + sSerial.Value + ", Item " + sItem.Value + " scanned.";
                                }
                                if (tsrTemp.Results.Value == 1)
                                {
                                    this.lblMessage.Text = "Item " + sItem.Value +
                                                           " is not found on this transfer order for this warehouse.";
                                    picError.Show();
                                    Globals.PlaySound(BarCode.enmSound.eExclamation);
                                    this.ResetForm();
                                }
                                if (tsrTemp.Results.Value == 2)
                                {
                                    this.lblMessage.Text = "Item " + sItem.Value + ", Quantity of " +
                                                           iQty.Value.ToString() +
                                                           " would exceed quanity remaining to be scanned from this warehouse.";
                                    picError.Show();
                                    Globals.PlaySound(BarCode.enmSound.eExclamation);
                                    this.ResetForm();
                                }
                                // Codes 4, 8 and 11 concern the serial itself, so the item stays
                                // and serial mode stays on; only the serial box is cleared for a
                                // rescan. The other failure codes reset the whole form.
                                if (tsrTemp.Results.Value == 4)
                                {
                                    this.lblMessage.Text = "Item " + sItem.Value + ", Serial Number " +
                                                           sSerial.Value +
                                                           " does not exist in this whs/bin.";
                                    picError.Show();
                                    Globals.PlaySound(BarCode.enmSound.eExclamation);
                                    this.txtSerial.Text = "";
                                    this.txtSerial.Focus();
                                }
                                if (tsrTemp.Results.Value == 5)
                                {
                                    this.lblMessage.Text = "Item " + sItem.Value + ", Serial Number " +
                                                           sSerial.Value + " has not been picked up.";
                                    picError.Show();
                                    Globals.PlaySound(BarCode.enmSound.eExclamation);
                                    this.ResetForm();
                                }
                                if (tsrTemp.Results.Value == 6)
                                {
                                    this.lblMessage.Text = "All picked up items, " + sItem.Value +
                                                           ", have been put away.";
                                    picError.Show();
                                    Globals.PlaySound(BarCode.enmSound.eExclamation);
                                    this.ResetForm();
                                }
                                if (tsrTemp.Results.Value == 7)
                                {
                                    this.lblMessage.Text = "Cannot put away " + iQty.Value.ToString() + " of " +
                                                           sItem.Value +
                                                           ".  This would exceed the quantity destined for this whs/bin.";
                                    picError.Show();
                                    Globals.PlaySound(BarCode.enmSound.eExclamation);
                                    this.ResetForm();
                                }
                                if (tsrTemp.Results.Value == 8)
                                {
                                    this.lblMessage.Text = "Item " + sItem.Value + ", Serial Number " +
                                                           sSerial.Value + " has already been scanned.";
                                    picError.Show();
                                    Globals.PlaySound(BarCode.enmSound.eExclamation);
                                    this.txtSerial.Text = "";
                                    this.txtSerial.Focus();
                                }
                                if (tsrTemp.Results.Value == 9)
                                {
                                    this.lblMessage.Text = "Scanning a qty of " + iQty.Value.ToString() + " of " +
                                                           sItem.Value +
                                                           " from this whs/bin would cause inventory to go negative, which e-automate is set to not allow.";
                                    picError.Show();
                                    Globals.PlaySound(BarCode.enmSound.eExclamation);
                                    this.ResetForm();
                                }
                                if (tsrTemp.Results.Value == 10)
                                {
                                    this.lblMessage.Text =
                                        "This bin source has a different stock type than bins of other items already scanned.";
                                    picError.Show();
                                    Globals.PlaySound(BarCode.enmSound.eExclamation);
                                    this.ResetForm();
                                }
                                if (tsrTemp.Results.Value == 11)
                                {
                                    this.lblMessage.Text = "Item " + sItem.Value + ", Serial Number " +
                                                           sSerial.Value +
                                                           " is currently allocated, and is not available to transfer.";
                                    picError.Show();
                                    Globals.PlaySound(BarCode.enmSound.eExclamation);
                                    this.txtSerial.Text = "";
                                    this.txtSerial.Focus();
                                }
                                // A suggestion is fetched after every unlocked result, including
                                // failures, so the next suggested line is always appended to the
                                // message.
                                tsgTemp = getSuggestNextMsg();
                                // The screen leaves only on a successful scan whose suggested item
                                // differs from the scanned one and lies in another warehouse or
                                // bin. Example: item A scanned in W1/B1, suggestion item C in
                                // W1/B2, so the bin differs and the form closes via SuggestNext.
                                // If the suggestion is C in W1/B1, or A anywhere, the screen stays
                                // and the suggestion is appended.
                                if (tsrTemp.Results.Value == 0 && tsgTemp.Item.Code.Value != sItem.Value)
                                {
                                    if (tsgTemp.Bin.Code.Value != Globals.formTOWarehouseBin.sBin ||
                                        tsgTemp.Warehouse.Code.Value != Globals.formTOWarehouseBin.sWarehouse)
                                    {
                                        txtQty.Text = "1";
                                        txtItem.Text = "";
                                        txtSerial.Text = "";
                                        Globals.formTOWarehouseBin.SuggestNext();
                                        this.Close();
                                        // The early return skips the cursor reset below, so the
                                        // cursor is restored here first.
                                        Cursor.Current=Cursors.Default;
                                        return;
                                    }
                                }
                                // The line break keeps the scan result on its own line, with the
                                // suggestion below it.
                                lblMessage.Text += "\r\n" + this.sSuggestion;
                            }
                        }
                        Cursor.Current=Cursors.Default;
					}
					catch(Exception exc)
					{
						Error	myerrobj = new Error();
						Cursor.Current=Cursors.Default;
						myerrobj.ShowError(exc);
					}
				}
			}
		}

		/// <summary>
		/// Submits an item scan for the quantity in txtQty. cmdCrossRef_Click also calls it
		/// directly with a synthetic Enter key after an item is picked from the lookup.
		/// </summary>
		private void txtItem_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar == Convert.ToChar(9)) || (e.KeyChar == Convert.ToChar(13)))
			{
				// An empty item or empty quantity only moves the focus to the quantity box;
				// nothing is sent.
				if (txtItem.Text == "")
				{
					this.txtQty.Focus();
				}
				else
				{
					if (this.txtQty.Text == "")
					{
						this.txtQty.Focus();
					}
					else
					{
						DALRETIX.Int_ex iQty = new DALRETIX.Int_ex ();
						try
						{
							// Parses the quantity as base 10; text that isn't a number, or is too
							// large for an int, throws and is caught below.
							Globals.setIntEx(iQty, Convert.ToInt32(this.txtQty.Text, 10));
						}
						catch
						{
							// On a bad quantity the item text is kept and the focus goes to
							// txtQty, so the user can correct it and press Enter in the item box
							// again.
							this.lblMessage.Text = "Invalid Qty";
							picError.Show();
							Globals.PlaySound(BarCode.enmSound.eExclamation);
							this.txtQty.Focus();
							return;
						}
						DALRETIX.Int_ex iToId;
						DALRETIX.Int_ex iWhsId;
						DALRETIX.Int_ex iBinId;
						DALRETIX.String_ex sItem;
						DALRETIX.String_ex sSerial;
						DALRETIX.Bool_ex bPickUp;
						DALRETIX.LockInfo liMyLock;
						DALRETIX.TOScanResults tsrTemp;
						DALRETIX.TOSuggestion tsgTemp;
						try
						{
							Cursor.Current=Cursors.WaitCursor;
                            if (Globals.formTOSelect.AdHocMode)
                            {
                                // Ad-hoc scans use the parsed quantity and an empty serial.
                                ItemScanAdHoc(false, iQty);
                            }
                            else
                            {
                                iToId = Globals.getIntEx(Globals.formTOSelect.TOID);
                                iWhsId = Globals.getIntEx(Globals.formTOWarehouseBin.iWarehouseID);
                                iBinId = Globals.getIntEx(Globals.formTOWarehouseBin.iBinID);
                                sItem = Globals.getStringEx(this.txtItem.Text);
                                // The first scan of an item sends an empty serial; the server's
                                // code 3 answer is what switches the screen to serial entry.
                                sSerial = Globals.getStringEx("");
                                bPickUp = Globals.getBoolEx(Globals.formTOSelect.PickUpMode);
                                liMyLock = Globals.getLockInfoObject(Globals.MODULE_TRANSFER_ORDER, iToId.Value);
                                tsrTemp = Globals.Connection.SaveTOScan(Globals.Login, iToId, bPickUp, iWhsId,
                                                                        iBinId, sItem, iQty, sSerial, ref liMyLock);
                                if (liMyLock.iLocked == 1)
                                {
                                    MessageBox.Show(liMyLock.LockMessage, "TO In Use",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                    MessageBoxDefaultButton.Button1);
                                    ResetForm();
                                    picError.Show();
                                    Globals.PlaySound(BarCode.enmSound.eExclamation);
                                    lblMessage.Text = liMyLock.LockMessage;
                                }
                                else
                                {
                                    if (tsrTemp.Results.Value == 0)
                                    {
                                        picError.Hide();
                                        ResetForm();
                                        lblMessage.Text = iQty.Value.ToString() + " of " + sItem.Value + " scanned.";
                                    }
                                    if (tsrTemp.Results.Value == 1)
                                    {
                                        this.lblMessage.Text = "Item " + sItem.Value +
                                                               " is not found on this transfer order for this warehouse.";
                                        picError.Show();
                                        Globals.PlaySound(BarCode.enmSound.eExclamation);
                                        this.ResetForm();
                                    }
                                    if (tsrTemp.Results.Value == 2)
                                    {
                                        this.lblMessage.Text = "Item " + sItem.Value + ", Quantity of " +
                                                               iQty.Value.ToString() +
                                                               " would exceed quanity remaining to be scanned from this warehouse.";
                                        picError.Show();
                                        Globals.PlaySound(BarCode.enmSound.eExclamation);
                                        this.ResetForm();
                                    }
                                    // Serial required: the quantity is locked to 1, and the item
                                    // box and cross-reference button are disabled so the item
                                    // can't change. The serial box is revealed and focused. The
                                    // alert sound differs from the error sound, and picError is
                                    // hidden because this is a request, not a failure. ResetForm
                                    // undoes all of this.
                                    if (tsrTemp.Results.Value == 3)
                                    {
                                        this.lblMessage.Text = "Serial number required.";
                                        picError.Hide();
                                        Globals.PlaySound(BarCode.enmSound.eAlert);
                                        this.txtQty.Text = "1";
                                        this.txtQty.Enabled = false;
                                        this.txtItem.Enabled = false;
                                        this.cmdCrossRef.Enabled = false;
                                        this.lblSerial.Show();
                                        this.txtSerial.Show();
                                        this.txtSerial.Focus();
                                    }
                                    if (tsrTemp.Results.Value == 5)
                                    {
                                        this.lblMessage.Text = "Item " + sItem.Value + " has not been picked up.";
                                        picError.Show();
                                        Globals.PlaySound(BarCode.enmSound.eExclamation);
                                        this.ResetForm();
                                    }
                                    if (tsrTemp.Results.Value == 6)
                                    {
                                        this.lblMessage.Text = "All picked up items, " + sItem.Value +
                                                               ", have been put away.";
                                        picError.Show();
                                        Globals.PlaySound(BarCode.enmSound.eExclamation);
                                        this.ResetForm();
                                    }
                                    if (tsrTemp.Results.Value == 7)
                                    {
                                        this.lblMessage.Text = "Cannot put away " + iQty.Value.ToString() + " of " +
                                                               sItem.Value +
                                                               ".  This would exceed the quantity destined for this whs/bin.";
                                        picError.Show();
                                        Globals.PlaySound(BarCode.enmSound.eExclamation);
                                        this.ResetForm();
                                    }
                                    if (tsrTemp.Results.Value == 9)
                                    {
                                        this.lblMessage.Text = "Scanning a qty of " + iQty.Value.ToString() + " of " +
                                                               sItem.Value +
                                                               " from this whs/bin would cause inventory to go negative, which e-automate is set to not allow.";
                                        picError.Show();
                                        Globals.PlaySound(BarCode.enmSound.eExclamation);
                                        this.ResetForm();
                                    }
                                    if (tsrTemp.Results.Value == 10)
                                    {
                                        this.lblMessage.Text =
                                            "This bin source has a different stock type than bins of other items already scanned.";
                                        picError.Show();
                                        Globals.PlaySound(BarCode.enmSound.eExclamation);
                                        this.ResetForm();
                                    }
                                    // Same suggestion rule as in txtSerial_KeyPress: only a
                                    // successful scan followed by a suggestion for another item in
                                    // another warehouse or bin closes the screen.
                                    tsgTemp = getSuggestNextMsg();
                                    if (tsrTemp.Results.Value == 0 && tsgTemp.Item.Code.Value != sItem.Value)
                                    {
                                        if (tsgTemp.Bin.Code.Value != Globals.formTOWarehouseBin.sBin ||
                                            tsgTemp.Warehouse.Code.Value != Globals.formTOWarehouseBin.sWarehouse)
                                        {
                                            txtQty.Text = "1";
                                            txtItem.Text = "";
                                            txtSerial.Text = "";
                                            Globals.formTOWarehouseBin.SuggestNext();
                                            this.Close();
                                            Cursor.Current=Cursors.Default;
                                            return;
                                        }
                                    }
                                    // Also runs after code 3, so the serial prompt is followed by
                                    // the current suggestion.
                                    lblMessage.Text += "\r\n" + this.sSuggestion;
                                }
                            }
                            Cursor.Current=Cursors.Default;
						}
						catch(Exception exc)
						{
							Error	myerrobj = new Error();
							Cursor.Current=Cursors.Default;
							myerrobj.ShowError(exc);
						}
					}
				}
			}
		}

        /// <summary>
        /// Sends one ad-hoc transfer scan. With UseSerial the serial text is sent with a quantity
        /// of 1, and the iQty argument is replaced (the serial path passes null). Without it, the
        /// given iQty is sent with an empty serial. Exceptions are not caught here; they reach the
        /// calling key handler's catch, which restores the cursor.
        /// </summary>
        private void ItemScanAdHoc (bool UseSerial, DALRETIX.Int_ex iQty)
        {
            DALRETIX.Int_ex iWhsId = Globals.getIntEx(Globals.formTOWarehouseBin.iWarehouseID);
            DALRETIX.Int_ex iBinId = Globals.getIntEx(Globals.formTOWarehouseBin.iBinID);
            DALRETIX.String_ex sItem = Globals.getStringEx(this.txtItem.Text);
            DALRETIX.Bool_ex bPickUp = Globals.getBoolEx(Globals.formTOSelect.PickUpMode);
            DALRETIX.String_ex sSerial = Globals.getStringEx("");
            if (UseSerial)
            {
                sSerial = Globals.getStringEx(this.txtSerial.Text);
                iQty = Globals.getIntEx(1);
            }
            // No lock object and no suggestion are involved here, unlike SaveTOScan.
            DALRETIX.Int_ex iResult = Globals.Connection.SaveAdHocTransferScan(Globals.Login, bPickUp, iWhsId,
                                                    iBinId, sItem, iQty, sSerial);
            if (iResult.Value == 0)
            {
                picError.Hide();
                ResetForm();
                if (UseSerial)
                    lblMessage.Text = "Ser #" + sSerial.Value + ", Item " + sItem.Value + " scanned.";
                else
                    lblMessage.Text = iQty.Value.ToString() + " of " + sItem.Value + " scanned.";
            }
            // Some result codes mean different things than in SaveTOScan: 1 is an invalid item, 2
            // is an item not picked up, and 5 is too little picked up for the quantity. Codes 7
            // and 11 have no handling here.
            if (iResult.Value == 1)
            {
                this.lblMessage.Text = "Item " + sItem.Value + " is not a valid item.";
                picError.Show();
                Globals.PlaySound(BarCode.enmSound.eExclamation);
                this.ResetForm();
            }
            if (iResult.Value == 2)
            {
                this.lblMessage.Text = "Item " + sItem.Value + " has not been picked up.";
                picError.Show();
                Globals.PlaySound(BarCode.enmSound.eExclamation);
                this.ResetForm();
            }
            // Switches to serial entry exactly as an item scan answered with code 3 does in
            // txtItem_KeyPress.
            if (iResult.Value == 3)
            {
                this.lblMessage.Text = "Serial number required.";
                picError.Hide();
                Globals.PlaySound(BarCode.enmSound.eAlert);
                this.txtQty.Text = "1";
                this.txtQty.Enabled = false;
                this.txtItem.Enabled = false;
                this.cmdCrossRef.Enabled = false;
                this.lblSerial.Show();
                this.txtSerial.Show();
                this.txtSerial.Focus();
            }
            // Codes 4 and 8 clear only the serial box, keeping the serial-entry state so the user
            // can rescan the serial.
            if (iResult.Value == 4)
            {
                this.lblMessage.Text = "Item " + sItem.Value + ", Serial Number " +
                                       sSerial.Value +
                                       " does not exist in this whs/bin.";
                picError.Show();
                Globals.PlaySound(BarCode.enmSound.eExclamation);
                this.txtSerial.Text = "";
                this.txtSerial.Focus();
            }
            if (iResult.Value == 5)
            {
                this.lblMessage.Text = "Not enough of item " + sItem.Value + " has been picked up to put away this quantity.";
                picError.Show();
                Globals.PlaySound(BarCode.enmSound.eExclamation);
                this.ResetForm();
            }
            if (iResult.Value == 6)
            {
                this.lblMessage.Text = "All picked up items, " + sItem.Value + ", have been put away.";
                picError.Show();
                Globals.PlaySound(BarCode.enmSound.eExclamation);
                this.ResetForm();
            }
            if (iResult.Value == 8) 
            {
                this.lblMessage.Text = "Item " + sItem.Value + ", Serial Number " +
                                       sSerial.Value + " has already been scanned.";
                picError.Show();
                Globals.PlaySound(BarCode.enmSound.eExclamation);
                this.txtSerial.Text = "";
                this.txtSerial.Focus();
            }
            if (iResult.Value == 9)
            {
                this.lblMessage.Text = "Scanning a qty of " + iQty.Value.ToString() + " of " +
                                       sItem.Value +
                                       " from this whs/bin would cause inventory to go negative, which e-automate is set to not allow.";
                picError.Show();
                Globals.PlaySound(BarCode.enmSound.eExclamation);
                this.ResetForm();
            }
            if (iResult.Value == 10)
            {
                this.lblMessage.Text =
                    "This bin source has a different stock type than bins of other items already scanned.";
                picError.Show();
                Globals.PlaySound(BarCode.enmSound.eExclamation);
                this.ResetForm();
            }
        }

		/// <summary>
		/// Refreshes the header and the warehouse/bin line from the Globals forms every time the
		/// form activates, because mode, TO and bin may have changed on other screens. The button
		/// shows the opposite mode, since clicking it toggles PickUpMode.
		/// </summary>
		private void TOScanItems_Activated(object sender, System.EventArgs e)
		{
            if (Globals.formTOSelect.AdHocMode)
            {
                lblTONumber.Text = "Ad-Hoc Transfer";
            }
            else
            {
                lblTONumber.Text = "TO #" + Globals.formTOSelect.TONumber;
            }
			if(Globals.formTOSelect.PickUpMode)
			{
				lblWhsBin.Text = "Pick from: " + Globals.formTOWarehouseBin.sWarehouse 
														+ "/" + Globals.formTOWarehouseBin.sBin;
				cmdPickPut.Text = "Put Away";
			}
			else
			{
				lblWhsBin.Text = "Put in: " + Globals.formTOWarehouseBin.sWarehouse 
														+ "/" + Globals.formTOWarehouseBin.sBin;
				cmdPickPut.Text = "Pick";
			}
            // The focus move to txtItem is deferred to the timer's first tick rather than done
            // here. It is skipped while the cross-reference dialog is open, so focus isn't pulled
            // back during the lookup.
            if (!this.bCheckingRef)
                this.timer.Enabled = true;
		}

		/// <summary>
		/// Switches between pick-up and put-away mode, then hands back to the warehouse/bin form
		/// with a fresh suggestion and a cleared selection before closing this screen.
		/// </summary>
		private void cmdPickPut_Click(object sender, System.EventArgs e)
		{
			Globals.formTOSelect.PickUpMode = (! Globals.formTOSelect.PickUpMode);
			try
			{
				// SuggestNext runs after the toggle, so the suggestion is asked for under the new
				// mode.
				Globals.formTOWarehouseBin.SuggestNext();
				Globals.formTOWarehouseBin.Clear();
				this.Close();
			}
			catch (Exception exc)
			{
				// The mode is flipped back, so the screen stays in the mode it shows.
				Globals.formTOSelect.PickUpMode = (! Globals.formTOSelect.PickUpMode);
				Error myerrobj = new Error();
				Cursor.Current = Cursors.Default;
				myerrobj.ShowError(exc);
			}
		}

		/// <summary>
		/// Lets other code replace the message text; the error icon is left as it is.
		/// </summary>
		public void SetMessageLabel(string sMessage)
		{
			this.lblMessage.Text = sMessage;
		}

		/// <summary>
		/// Fetches the next suggested line for the current TO, mode and warehouse, and stores its
		/// text in sSuggestion. It returns null in ad-hoc mode, where no server call is made; both
		/// scan handlers use the result only in non-ad-hoc mode. Callers rely on Item, Bin and
		/// Warehouse of the returned suggestion.
		/// </summary>
		private DALRETIX.TOSuggestion getSuggestNextMsg()
		{
			DALRETIX.TOSuggestion tsgTemp=null;
            if (Globals.formTOSelect.AdHocMode)
            {
                sSuggestion = "";
            }
            else
            {
                DALRETIX.eaCodeType eType;
                DALRETIX.Bool_ex bPickUpMode;
                DALRETIX.Int_ex iWhsId;
                // The TO id is wrapped as a code-type value for this call, rather than an Int_ex
                // as in SaveTOScan.
                eType = Globals.getEaCodeType(Globals.formTOSelect.TOID);
                bPickUpMode = Globals.getBoolEx(Globals.formTOSelect.PickUpMode);
                iWhsId = Globals.getIntEx(Globals.formTOWarehouseBin.iWarehouseID);
                tsgTemp = Globals.Connection.TOSuggestNext(Globals.Login, eType, bPickUpMode, iWhsId);
                sSuggestion = tsgTemp.Suggestion.Value;
            }
			return tsgTemp;
		}

        /// <summary>
        /// Public entry point that shows only the current suggestion: it refreshes sSuggestion,
        /// hides the error icon, and replaces the message text instead of appending to it.
        /// </summary>
        public void SuggestNext()
		{
			getSuggestNextMsg();
			this.picError.Hide();
			this.lblMessage.Text = this.sSuggestion;
		}
		
		/// <summary>
		/// Returns the screen to item entry and undoes the serial-required state: quantity 1 and
		/// editable, item cleared and editable, lookup enabled, serial hidden and cleared. The
		/// message and error icon are left to the caller, which sets them before or after this
		/// call.
		/// </summary>
		private void ResetForm()
		{
            txtQty.Text = "1";
            txtQty.Enabled = true;
            txtItem.Text = "";
            txtItem.Enabled = true;
            cmdCrossRef.Enabled = true;
            txtSerial.Text = "";
            txtSerial.Hide();
            lblSerial.Hide();
            txtItem.Focus();
		}

		/// <summary>
		/// Disables itself before anything else, so each start of the timer gives exactly one focus
		/// move.
		/// </summary>
		private void timer_Tick(object sender, System.EventArgs e)
		{
            this.timer.Enabled = false;
            this.txtItem.Focus();
		}

		/// <summary>
		/// Opens the item lookup modally. Init(0, 0) is used in ad-hoc mode, and Init(2, TOID) for
		/// a regular transfer order.
		/// </summary>
		private void cmdCrossRef_Click(object sender, System.EventArgs e)
		{
            // Set before the dialog opens and cleared after it returns, so activation events
            // during the lookup don't start the focus timer.
            this.bCheckingRef = true;
            if (Globals.formTOSelect.AdHocMode)
            {
                Globals.formCrossReferenceItem.Init(0, 0);
            }
            else
            {
                Globals.formCrossReferenceItem.Init(2, Globals.formTOSelect.TOID);
            }
			Globals.formCrossReferenceItem.ShowDialog();
            this.bCheckingRef = false;
			// A chosen item id above 0 counts as a pick; any other value is treated as cancelled,
			// and only the focus timer is started.
			if(Globals.formCrossReferenceItem.ChosenItemID() > 0)
			{
				txtItem.Text = Globals.formCrossReferenceItem.ChosenItem();
				// A synthetic Enter runs the chosen item through the normal item-scan path,
				// including quantity parsing and, in ad-hoc mode, the ad-hoc save.
				KeyPressEventArgs ne = new KeyPressEventArgs ((char) 13);
				this.txtItem_KeyPress(sender, ne);
			}
            else
                this.timer.Enabled = true;
		}

	}
}
