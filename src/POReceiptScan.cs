/*
 * Records items received against a purchase order from barcode scans. The user enters a quantity
 * and an item code. Tab or Enter in the item box sends them through
 * Globals.Connection.SavePOReceiptDetail, and the status code that comes back picks what the form
 * does next. Code 2 opens a modal dialog and then retries once with ItemID. Code 4 switches the
 * form into serial entry, where txtSerial's handler sends one unit per serial. ResetForm puts the
 * form back into item entry after successes and most refusals.
 */
using System;
using System.Windows.Forms;
using BarCode.DALRETIX;

namespace BarCode
{
	/**
	* <summary>
	* Summary description for POReceiptScan.
	* </summary>
	*/
	public class POReceiptScan : MyForm
	{
		private System.Windows.Forms.TextBox txtItem;
		private System.Windows.Forms.Label labelItem;
		private System.Windows.Forms.Label lblSerial;
		private System.Windows.Forms.TextBox txtSerial;
		private GradientFilledButton cmdDone;
		private System.Windows.Forms.TextBox txtQty;
		private System.Windows.Forms.Label labelQty;
		private GradientFilledButton cmdClear;
		private System.Windows.Forms.Label lblMessage;
		/// <summary>
		/// Purchase order ID sent with every save and with the details load. Being public, it is
		/// set from outside before scanning starts.
		/// </summary>
		public int POID;
		/// <summary>
		/// Set to 0 at the start of each item scan. It is read again after the resolve dialog
		/// closes and then used as the item ID for that retry and for serial scans.
		/// </summary>
		public int ItemID;
		private GradientFilledButton cmdDetails;
		private System.Windows.Forms.PictureBox picError;
		private System.Windows.Forms.Label lblPONumber;
		/// <summary>
		/// Started on every activation. Its first tick turns it off again, so it fires once per
		/// activation.
		/// </summary>
		private System.Windows.Forms.Timer timer;
		/// <summary>
		/// Item text kept from the item scan, because the serial step runs while txtItem is
		/// disabled and still needs to send and show the same code.
		/// </summary>
		private string sItem;

		public POReceiptScan()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POReceiptScan));
			this.txtItem = new System.Windows.Forms.TextBox();
			this.labelItem = new System.Windows.Forms.Label();
			this.lblSerial = new System.Windows.Forms.Label();
			this.txtSerial = new System.Windows.Forms.TextBox();
			this.cmdDone = new GradientFilledButton();
			this.txtQty = new System.Windows.Forms.TextBox();
			this.labelQty = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.cmdClear = new GradientFilledButton();
			this.cmdDetails = new GradientFilledButton();
			this.picError = new System.Windows.Forms.PictureBox();
			this.lblPONumber = new System.Windows.Forms.Label();
			this.timer = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			//
			// txtItem
			//
			this.txtItem.AcceptsTab = true;
			this.txtItem.Location = new System.Drawing.Point(44, 33);
			this.txtItem.Name = "txtItem";
			this.txtItem.Size = new System.Drawing.Size(193, 21);
			this.txtItem.TabIndex = 1;
			this.txtItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
			//
			// labelItem
			//
			this.labelItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.labelItem.Location = new System.Drawing.Point(3, 33);
			this.labelItem.Name = "labelItem";
			this.labelItem.Size = new System.Drawing.Size(32, 20);
			this.labelItem.Text = "Item:";
			//
			// lblSerial
			//
			this.lblSerial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.lblSerial.Location = new System.Drawing.Point(3, 63);
			this.lblSerial.Name = "lblSerial";
			this.lblSerial.Size = new System.Drawing.Size(48, 20);
			this.lblSerial.Text = "Serial #";
			this.lblSerial.Visible = false;
			//
			// txtSerial
			//
			this.txtSerial.AcceptsTab = true;
			this.txtSerial.Location = new System.Drawing.Point(44, 62);
			this.txtSerial.Name = "txtSerial";
			this.txtSerial.Size = new System.Drawing.Size(193, 21);
			this.txtSerial.TabIndex = 2;
			this.txtSerial.Visible = false;
			this.txtSerial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSerial_KeyPress);
			//
			// cmdDone
			//
			this.cmdDone.Location = new System.Drawing.Point(87, 93);
			this.cmdDone.Name = "cmdDone";
			this.cmdDone.Size = new System.Drawing.Size(72, 20);
			this.cmdDone.TabIndex = 3;
			this.cmdDone.Text = "Done";
			this.cmdDone.Click += new System.EventHandler(this.cmdDone_Click);
			//
			// txtQty
			//
			this.txtQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.txtQty.Location = new System.Drawing.Point(44, 7);
			this.txtQty.Name = "txtQty";
			this.txtQty.Size = new System.Drawing.Size(34, 20);
			this.txtQty.TabIndex = 0;
			this.txtQty.Text = "1";
			//
			// labelQty
			//
			this.labelQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.labelQty.Location = new System.Drawing.Point(3, 7);
			this.labelQty.Name = "labelQty";
			this.labelQty.Size = new System.Drawing.Size(33, 20);
			this.labelQty.Text = "Qty:";
			//
			// lblMessage
			//
			this.lblMessage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblMessage.ForeColor = System.Drawing.Color.Firebrick;
			this.lblMessage.Location = new System.Drawing.Point(20, 116);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(217, 89);
			//
			// cmdClear
			//
			this.cmdClear.Location = new System.Drawing.Point(165, 93);
			this.cmdClear.Name = "cmdClear";
			this.cmdClear.Size = new System.Drawing.Size(72, 20);
			this.cmdClear.TabIndex = 4;
			this.cmdClear.Text = "&Clear";
			this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
			//
			// cmdDetails
			//
			this.cmdDetails.Location = new System.Drawing.Point(9, 93);
			this.cmdDetails.Name = "cmdDetails";
			this.cmdDetails.Size = new System.Drawing.Size(72, 20);
			this.cmdDetails.TabIndex = 10;
			this.cmdDetails.Text = "Details";
			this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
			//
			// picError
			//
			this.picError.Image = ((System.Drawing.Image)(resources.GetObject("picError.Image")));
			this.picError.Location = new System.Drawing.Point(0, 116);
			this.picError.Name = "picError";
			this.picError.Size = new System.Drawing.Size(16, 16);
			this.picError.Visible = false;
			//
			// lblPONumber
			//
			this.lblPONumber.Location = new System.Drawing.Point(82, 7);
			this.lblPONumber.Name = "lblPONumber";
			this.lblPONumber.Size = new System.Drawing.Size(158, 20);
			this.lblPONumber.Text = "PO #";
			this.lblPONumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// timer
			//
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			//
			// POReceiptScan
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.lblPONumber);
			this.Controls.Add(this.picError);
			this.Controls.Add(this.cmdDetails);
			this.Controls.Add(this.cmdClear);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.txtQty);
			this.Controls.Add(this.labelQty);
			this.Controls.Add(this.cmdDone);
			this.Controls.Add(this.txtSerial);
			this.Controls.Add(this.lblSerial);
			this.Controls.Add(this.txtItem);
			this.Controls.Add(this.labelItem);
			this.Name = "POReceiptScan";
			this.Text = "PO Receipt Scan - Digital Barcode";
			this.Activated += new System.EventHandler(this.POReceiptScan_Activated);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Only changes the caption; POID has to be set separately.
		/// </summary>
		public void SetPOLabel(string PONumber)
		{
			lblPONumber.Text = "PO #" + PONumber;
			return;
		}

		/// <summary>
		/// The form is reset before it closes, so this instance opens in item-entry mode if it is
		/// shown again.
		/// </summary>
		private void cmdDone_Click(object sender, System.EventArgs e)
		{
			lblMessage.Text = "";
			picError.Hide();
			ResetForm();
			this.Close();
		}

		private void cmdClear_Click(object sender, System.EventArgs e)
		{
			lblMessage.Text = "";
			picError.Hide();
			ResetForm();
		}

		private void txtItem_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only Tab or Enter starts a scan; other keys type normally. An empty item or quantity
			// just moves focus to the quantity box.
			if ((e.KeyChar == '\t') || (e.KeyChar == '\r'))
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
				Int_ex Qty = new Int_ex();
				try
				{
					// Base-10 conversion throws on text such as "abc", and the catch reports that
					// as "Invalid Qty". Zero and negative numbers pass this check.
					Globals.setIntEx(Qty, Convert.ToInt32(txtQty.Text, 10));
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
					eaCodeType PO = Globals.getEaCodeType(POID);
					sItem = txtItem.Text;
					ItemID = 0;
					eaCodeType Item = Globals.getEaCodeType(sItem);
					// The serial number is empty for an item scan; serials are only sent from
					// txtSerial_KeyPress.
					String_ex SerialNumber = Globals.getStringEx("");
					// A fresh lock object is built for each save and passed by ref. If iLocked
					// comes back as 1, the PO is in use: the message is shown and the status is
					// ignored.
					LockInfo LockInfo = Globals.getLockInfoObject(Globals.MODULE_PURCHASE_ORDER, PO.ID.Value);
					POReceiptStatus Status = Globals.Connection.SavePOReceiptDetail(Globals.Login, PO, Item, Qty, SerialNumber, ref LockInfo);
					if (LockInfo.iLocked == 1)
					{
						MessageBox.Show(LockInfo.LockMessage, "PO In Use", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						ResetForm();
						picError.Show();
						Globals.PlaySound(enmSound.eExclamation);
						lblMessage.Text = LockInfo.LockMessage;
						Cursor.Current = Cursors.Default;
						return;
					}
					// These if blocks are not exclusive. Because the resolve retry replaces
					// Status, a later block can still act on that retry's code.
					if (Status.iMsg == 0)
					{
						// When the server parsed the scan, the reply's first item supplies the
						// text shown. For example, a parsed quantity of 3 shows "3 of <code>
						// scanned" rather than the typed text.
						if (Status.Items[0].WasParsed.Value)
						{
							if (Status.Items[0].SerialNumber.Value != "")
								lblMessage.Text = "Ser #" + Status.Items[0].SerialNumber.Value + ", Item " + Status.Items[0].Item.Code.Value + " scanned";
							else
								lblMessage.Text = Status.Items[0].Quantity.Value + " of " + Status.Items[0].Item.Code.Value + " scanned";
						}
						else
							lblMessage.Text = Qty.Value + " of " + sItem + " scanned";
						picError.Hide();
						ResetForm();
					}
					if (Status.iMsg == 2)		// resolve item
					{
						Globals.formPOResolveItem.LoadItemConflict(Status);
						Cursor.Current = Cursors.Default;
						Globals.PlaySound(enmSound.eAlert);
						Globals.formPOResolveItem.ShowDialog();
						Cursor.Current = Cursors.WaitCursor;
						// ItemID is read only after the modal dialog returns. The retry reuses the
						// same PO, quantity and empty serial.
						Item.ID = Globals.getIntEx(ItemID);
						LockInfo = Globals.getLockInfoObject(Globals.MODULE_PURCHASE_ORDER, PO.ID.Value);
						Status = Globals.Connection.SavePOReceiptDetail(Globals.Login, PO, Item, Qty, SerialNumber, ref LockInfo);
						if (LockInfo.iLocked == 1)
						{
							MessageBox.Show(LockInfo.LockMessage, "PO In Use", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
							ResetForm();
							picError.Show();
							Globals.PlaySound(enmSound.eExclamation);
							lblMessage.Text = LockInfo.LockMessage;
						}
						else if (Status.iMsg == 0)
						{
							if (Status.Items[0].WasParsed.Value)
							{
								if (Status.Items[0].SerialNumber.Value != "")
									lblMessage.Text = "Ser #" + Status.Items[0].SerialNumber.Value + ", Item " + Status.Items[0].Item.Code.Value + " scanned";
								else
									lblMessage.Text = Status.Items[0].Quantity.Value + " of " + Status.Items[0].Item.Code.Value + " scanned";
							}
							else
								lblMessage.Text = Qty.Value + " of " + sItem + " scanned";
							picError.Hide();
							ResetForm();
						}
					}
					// Checked after the resolve step, so a retry refused there shows its reason too.
					if (Status.iMsg == 1)
					{
						lblMessage.Text = sItem + ": " + Status.sMsg;
						picError.Show();
						Globals.PlaySound(enmSound.eExclamation);
						ResetForm();
					}
					if (Status.iMsg == 3)
					{
						lblMessage.Text = sItem + ": " + Status.sMsg;
						picError.Show();
						Globals.PlaySound(enmSound.eExclamation);
						ResetForm();
					}
					// Serial mode fixes the quantity at 1 and disables both entry boxes, so the
					// next Enter reaches txtSerial_KeyPress with sItem and ItemID unchanged.
					// ResetForm is deliberately not called here.
					if (Status.iMsg == 4)		// needs serial
					{
						lblMessage.Text = Status.sMsg;
						picError.Hide();
						Globals.PlaySound(enmSound.eAlert);
						txtQty.Text = "1";
						txtQty.Enabled = false;
						txtItem.Enabled = false;
						lblSerial.Show();
						txtSerial.Show();
						txtSerial.Focus();
					}
					// Only the item box is cleared, so the user can rescan while the quantity
					// stays as entered.
					if (Status.iMsg == 5)		// serial already exists
					{
						lblMessage.Text = Status.Items[0].SerialNumber.Value + ": " + Status.sMsg;
						picError.Show();
						Globals.PlaySound(enmSound.eExclamation);
						txtItem.Text = "";
						txtItem.Focus();
					}
					Cursor.Current = Cursors.Default;
					return;
				}
				catch (Exception theException)
				{
					// Any exception from the server calls is shown through Error and the form is
					// left as it is, so the user can retry the same entry.
					Error myError = new Error();
					Cursor.Current = Cursors.Default;
					myError.ShowError(theException);
					return;
				}
			}
			return;
		}

		private void txtSerial_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar == '\t') || (e.KeyChar == '\r'))
			{
				// An empty serial leaves the form in serial mode and sends nothing.
				if (txtSerial.Text != "")
				{
					try
					{
						Cursor.Current = Cursors.WaitCursor;
						// Each serial always counts as exactly one unit.
						Int_ex Qty = Globals.getIntEx(1);
						eaCodeType PO = Globals.getEaCodeType(POID);
						// The item is sent by both ID and code, taken from the earlier item scan.
						eaCodeType Item = Globals.getEaCodeType(ItemID, sItem);
						String_ex SerialNumber = Globals.getStringEx(txtSerial.Text);
						LockInfo LockInfo = Globals.getLockInfoObject(Globals.MODULE_PURCHASE_ORDER, PO.ID.Value);
						POReceiptStatus Status = Globals.Connection.SavePOReceiptDetail(Globals.Login, PO, Item, Qty, SerialNumber, ref LockInfo);
						if (LockInfo.iLocked == 1)
						{
							MessageBox.Show(LockInfo.LockMessage, "PO In Use", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
							ResetForm();
							picError.Show();
							Globals.PlaySound(enmSound.eExclamation);
							lblMessage.Text = LockInfo.LockMessage;
							Cursor.Current = Cursors.Default;
							return;
						}
						if (Status.iMsg == 0)
						{
							// On success the message is built from the typed serial and sItem
							// instead of the reply's items.
							lblMessage.Text = "Ser #" + SerialNumber.Value + ", Item " + sItem + " scanned";
							picError.Hide();
							ResetForm();
						}
						if (Status.iMsg == 1)
						{
							lblMessage.Text = sItem + ": " + Status.sMsg;
							picError.Show();
							Globals.PlaySound(enmSound.eExclamation);
							ResetForm();
						}
						if (Status.iMsg == 3)
						{
							lblMessage.Text = sItem + ": " + Status.sMsg;
							picError.Show();
							Globals.PlaySound(enmSound.eExclamation);
							ResetForm();
						}
						// The form stays in serial mode and only the serial box is cleared, so
						// another serial can be scanned for the same item.
						if (Status.iMsg == 5)		// serial already exists
						{
							lblMessage.Text = SerialNumber.Value + ": " + Status.sMsg;
							picError.Show();
							Globals.PlaySound(enmSound.eExclamation);
							txtSerial.Text = "";
							txtSerial.Focus();
						}
						Cursor.Current = Cursors.Default;
						return;
					}
					catch (Exception theException)
					{
						Error myError = new Error();
						Cursor.Current = Cursors.Default;
						myError.ShowError(theException);
						return;
					}
				}
			}
			return;
		}

		/// <summary>
		/// Returns to item entry: quantity 1, serial controls hidden and cleared, both entry boxes
		/// enabled, and focus on the item box.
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

		private void cmdDetails_Click(object sender, System.EventArgs e)
		{
			try
			{
				Globals.formPOdetails.LoadPO(POID);
				Globals.formPOdetails.ShowDialog();
				// After the modal details form closes, focus goes back to whichever entry mode is
				// active.
				if (txtSerial.Visible)
					txtSerial.Focus();
				else
					txtItem.Focus();

			}
			catch (Exception theException)
			{
				Error myError = new Error();
				Cursor.Current = Cursors.Default;
				myError.ShowError(theException);
			}
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			timer.Enabled = false;
			txtItem.Focus();
		}

		private void POReceiptScan_Activated(object sender, System.EventArgs e)
		{
			timer.Enabled = true;
		}

    }		// end class POReceiptScan
}		// end namespace BarCode
