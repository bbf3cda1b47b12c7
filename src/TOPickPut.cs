/*
 * Serves as the menu for one chosen transfer: it starts pick-up or put-away scanning, shows scan
 * details, or posts the scanned items. It reads its mode, order number and order id from the
 * shared selection form (Globals.formTOSelect). It writes PickUpMode back there before opening the
 * shared warehouse-bin dialog. Posting takes one of two service calls depending on AdHocMode. A
 * successful post refreshes the selection form's order list and closes this menu, while a failed
 * post leaves it open.
 */
namespace BarCode
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;


	public class TOPickPut : MyForm
	{

		/// <summary>
		/// Public flag that this class only ever sets to false. It is cleared before the bin dialog
		/// opens and read after that dialog returns; if something outside this form has set it to
		/// true by then, this menu closes as well.
		/// </summary>
		public bool bCloseMe;

		private System.ComponentModel.IContainer components;
		private BarCode.GradientFilledButton cmdPickUp;
		private BarCode.GradientFilledButton cmdPutAway;
		private System.Windows.Forms.Label lblTONumber;
		private BarCode.GradientFilledButton cmdBack;
		private BarCode.GradientFilledButton cmdPost;
		private BarCode.GradientFilledButton cmdDetails;

		public TOPickPut()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		private void cmdPickUp_Click(object sender, System.EventArgs e)
		{
			try
			{
				bCloseMe = false;
				// The mode is stored on the selection form rather than here, and it is set before
				// the shared bin dialog is prepared and shown.
				Globals.formTOSelect.PickUpMode = true;
				// The bin dialog is a single shared instance, so it is cleared and given a
				// suggestion on every entry before being shown modally.
				Globals.formTOWarehouseBin.Clear();
				Globals.formTOWarehouseBin.SuggestNext();
				Globals.formTOWarehouseBin.ShowDialog();
				if (bCloseMe == true)
				{
					this.Close();
				}
			}
			catch (System.Exception ex)
			{
				// The cursor is reset to the default before the error report appears.
				Error eb = new Error();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				eb.ShowError(ex);
			}
		}

		private void cmdPutAway_Click(object sender, System.EventArgs e)
		{
			try
			{
				bCloseMe = false;
				// Same flow as pick-up; only the mode written to the selection form differs.
				Globals.formTOSelect.PickUpMode = false;
				Globals.formTOWarehouseBin.Clear();
				Globals.formTOWarehouseBin.SuggestNext();
				Globals.formTOWarehouseBin.ShowDialog();
				if (bCloseMe == true)
				{
					this.Close();
				}
			}
			catch (System.Exception ex)
			{
				Error eb = new Error();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				eb.ShowError(ex);
			}
		}

		private void cmdBack_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Activated also fires when a child dialog closes and focus returns, so the header is
		/// rebuilt each time from the selection form's current mode and number.
		/// </summary>
		private void TOPickPut_Activated(object sender, System.EventArgs e)
		{
			if (Globals.formTOSelect.AdHocMode == true)
			{
				lblTONumber.Text = "Ad-Hoc Transfer";
			}
			else
			{
				lblTONumber.Text = "TO #" + Globals.formTOSelect.TONumber;
			}
		}

		private void cmdPost_Click(object sender, System.EventArgs e)
		{
			try
			{
				string sConfirm = "";


				if (Globals.formTOSelect.AdHocMode == true)
				{
					sConfirm = "Are you sure you want to post the scanned items for the ad-hoc transfer?";
				}
				else
				{
					sConfirm = "Are you sure you want to post the scanned items for transfer order #" + Globals.formTOSelect.TONumber + "?";
				}

				// Button2 makes No the default answer; nothing is posted unless Yes is chosen.
				if (MessageBox.Show(sConfirm, "Confirm Post", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					if (Globals.formTOSelect.AdHocMode == true)
					{
						PostAdHocTransfer();
					}
					else
					{
						PostTransferOrder();
					}
				}


			}
			catch (System.Exception ex)
			{
				Error eb = new Error();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				eb.ShowError(ex);
			}
		}


		/// <summary>
		/// Wraps the order id for the service and builds the lock info for the transfer-order
		/// module. The post call fills that lock info by ref. The lock is checked first: when
		/// iLocked is 1, only the lock message is shown and the error text is not examined.
		/// Otherwise the error text decides between the success path (refresh the list, close this
		/// menu) and a message that appends the service's text.
		/// </summary>
		private void PostTransferOrder()
		{
			BarCode.DALRETIX.String_ex lError = new BarCode.DALRETIX.String_ex();
			BarCode.DALRETIX.Int_ex TOID = Globals.getIntEx(Globals.formTOSelect.TOID);
			DALRETIX.LockInfo li = Globals.getLockInfoObject(Globals.MODULE_TRANSFER_ORDER, TOID.Value);
			lError = Globals.Connection.PostTransferOrder(Globals.Login, TOID, ref li);

			if (li.iLocked == 1)
			{
				MessageBox.Show(li.LockMessage, "TO In Use", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{

				if (lError.Value == "")
				{
					MessageBox.Show("Items scanned on transfer order #" + Globals.formTOSelect.TONumber + " have been posted.", "Posted", MessageBoxButtons.OK, MessageBoxIcon.Information);
					// Refreshes the selection form's combo so the posted order's entry reflects
					// the service's current list.
					Globals.formTOSelect.PopulateTOcmb();
					this.Close();
				}
				else
				{
					MessageBox.Show("Transfer order #" + Globals.formTOSelect.TONumber + " could not be posted.  " + lError.Value, " Not Posted", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}


		/// <summary>
		/// The service reports the result as a code: 0 posted, 1 nothing scanned, 2 picked items
		/// not yet put away, anything else with the reason in lResults.
		/// </summary>
		private void PostAdHocTransfer()
		{
			BarCode.DALRETIX.String_ex lDescription = new BarCode.DALRETIX.String_ex();
			BarCode.DALRETIX.String_ex lResults = new BarCode.DALRETIX.String_ex();
			BarCode.DALRETIX.Int_ex lRes = new BarCode.DALRETIX.Int_ex();

			lDescription.Value = "";

			lRes = Globals.Connection.PostAdHocTransfer(Globals.Login, lDescription, ref lResults);
			if (lRes.Value == 0)
			{
				MessageBox.Show("Items scanned on the ad-hoc transfer have been posted.", "Posted", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Success is handled the same way as for an order: the list is refreshed and this
				// menu closes.
				Globals.formTOSelect.PopulateTOcmb();
				this.Close();
			}
			else
			{
				switch (lRes.Value)
				{
					case 1:
						MessageBox.Show("Ad-hoc transfer could not be posted.  Nothing has been scanned for ad-hoc transfer.", " Not Posted", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						break;
					case 2:
						MessageBox.Show("Ad-hoc transfer could not be posted.  Not all items picked up have been put away.", " Not Posted", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						break;
					default:
						// lResults is read only for codes other than 0, 1 and 2; for codes 1 and 2
						// the fixed wording is shown instead.
						MessageBox.Show("Ad-hoc transfer could not be posted.  " + lResults.Value, " Not Posted", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						break;
				}



			}
		}

		/// <summary>
		/// In ad-hoc mode the scan-detail dialog loads its lists; otherwise the details dialog
		/// loads the current order by id. The wait cursor covers only the load and is reset before
		/// the modal dialog opens.
		/// </summary>
		private void cmdDetails_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (Globals.formTOSelect.AdHocMode == true)
				{
					Cursor.Current = Cursors.WaitCursor;
					Globals.formTOAdHocDetailScans.LoadLists();
					Cursor.Current = Cursors.Default;
					Globals.formTOAdHocDetailScans.ShowDialog();
				}
				else
				{
					Cursor.Current = Cursors.WaitCursor;
					Globals.formTODetails.LoadTO(Globals.formTOSelect.TOID);
					Cursor.Current = Cursors.Default;
					Globals.formTODetails.ShowDialog();
				}
			}
			catch (System.Exception ex)
			{
				Error eb = new Error();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				eb.ShowError(ex);
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose, not during finalization.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.cmdPickUp = new BarCode.GradientFilledButton();
			this.cmdPutAway = new BarCode.GradientFilledButton();
			this.lblTONumber = new System.Windows.Forms.Label();
			this.cmdBack = new BarCode.GradientFilledButton();
			this.cmdPost = new BarCode.GradientFilledButton();
			this.cmdDetails = new BarCode.GradientFilledButton();
			this.SuspendLayout();
			this.cmdPickUp.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.cmdPickUp.Location = new System.Drawing.Point(36, 22);
			this.cmdPickUp.Name = "cmdPickUp";
			this.cmdPickUp.Size = new System.Drawing.Size(171, 43);
			this.cmdPickUp.TabIndex = 0;
			this.cmdPickUp.Text = "Pick Up";
			this.cmdPickUp.Click += new System.EventHandler(this.cmdPickUp_Click);
			this.cmdPutAway.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.cmdPutAway.Location = new System.Drawing.Point(36, 76);
			this.cmdPutAway.Name = "cmdPutAway";
			this.cmdPutAway.Size = new System.Drawing.Size(171, 43);
			this.cmdPutAway.TabIndex = 1;
			this.cmdPutAway.Text = "Put Away";
			this.cmdPutAway.Click += new System.EventHandler(this.cmdPutAway_Click);
			this.lblTONumber.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblTONumber.Location = new System.Drawing.Point(0, 0);
			this.lblTONumber.Name = "lblTONumber";
			this.lblTONumber.Size = new System.Drawing.Size(237, 19);
			this.lblTONumber.Text = "TO #";
			this.cmdBack.Location = new System.Drawing.Point(56, 222);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new System.Drawing.Size(120, 27);
			this.cmdBack.TabIndex = 4;
			this.cmdBack.Text = "Done";
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			this.cmdPost.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.cmdPost.Location = new System.Drawing.Point(36, 130);
			this.cmdPost.Name = "cmdPost";
			this.cmdPost.Size = new System.Drawing.Size(171, 43);
			this.cmdPost.TabIndex = 2;
			this.cmdPost.Text = "Post Transfer";
			this.cmdPost.Click += new System.EventHandler(this.cmdPost_Click);
			this.cmdDetails.Location = new System.Drawing.Point(56, 184);
			this.cmdDetails.Name = "cmdDetails";
			this.cmdDetails.Size = new System.Drawing.Size(120, 27);
			this.cmdDetails.TabIndex = 3;
			this.cmdDetails.Text = "Details";
			this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.cmdDetails);
			this.Controls.Add(this.cmdPost);
			this.Controls.Add(this.cmdBack);
			this.Controls.Add(this.lblTONumber);
			this.Controls.Add(this.cmdPutAway);
			this.Controls.Add(this.cmdPickUp);
			this.Name = "TOPickPut";
			this.Text = "TO Menu";
			this.Activated += new System.EventHandler(this.TOPickPut_Activated);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
