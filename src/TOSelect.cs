/*
 * Lets the user choose an ad-hoc transfer or a transfer order, found either by typed or scanned
 * number or from a service-filled list, and then opens the shared TO menu. The public fields are
 * shared state that other forms read through Globals.formTOSelect. ResolveTOID fills TOID and
 * TONumber from the current controls. GotoPickPut sets AdHocMode before the menu opens.
 * PopulateTOcmb is public so the menu can reload the list after a post.
 */
namespace BarCode
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class TOSelect : MyForm
	{

		/// <summary>
		/// ResolveTOID changes TOID and TONumber only on the paths where it returns true; on
		/// failure they keep their previous values.
		/// </summary>
		public int TOID;
		public string TONumber;
		public bool AdHocMode;
		/// <summary>
		/// Written by the TO menu before it opens the bin dialog; nothing in this class sets it.
		/// </summary>
		public bool PickUpMode;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox chkScanInfo;
		private BarCode.GradientFilledButton cmdDetails;
		private BarCode.GradientFilledButton cmdOK;
		private BarCode.GradientFilledButton cmdCancel;
		private System.Windows.Forms.Label lblTONumber;
		private System.Windows.Forms.TextBox txtTONumber;
		private System.Windows.Forms.RadioButton optAdHoc;
		private System.Windows.Forms.RadioButton optUseTO;
		private System.Windows.Forms.ComboBox cmbTONumber;
		private System.Windows.Forms.PictureBox picError;
		private System.Windows.Forms.Label lblMessage;
		private BarCode.GradientFilledButton cmdSearch;

		public TOSelect()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		private void cmdDetails_Click(object sender, System.EventArgs e)
		{
			try
			{
				lblMessage.Text = "";
				picError.Hide();
				if (ResolveTOID() == true)
				{
					Cursor.Current = Cursors.WaitCursor;
					Globals.formTODetails.LoadTO(TOID);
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
		/// Ad-hoc always succeeds, with id 0 and the number "None". In scan mode, empty text
		/// returns false with no message; otherwise the service looks up the number, and an invalid
		/// id shows an error and plays a sound. In list mode the selected item supplies its
		/// ItemData as the id and its text as the number, and no selection returns false silently.
		/// </summary>
		private bool ResolveTOID()
		{
			bool bRes = false;

			if (optAdHoc.Checked == true)
			{
				TOID = 0;
				TONumber = "None";
				bRes = true;
			}
			else
			{
				if (chkScanInfo.Checked == true)
				{

					if (txtTONumber.Text != "")
					{
						BarCode.DALRETIX.eaCodeType eCode = Globals.Connection.getTOID(Globals.Login, txtTONumber.Text);

						if (eCode.ID.Valid == true)
						{
							TOID = eCode.ID.Value;
							TONumber = txtTONumber.Text;
							bRes = true;
						}
						else
						{
							lblMessage.Text = "Invalid transfer order number.";
							picError.Show();
							Globals.PlaySound(enmSound.eExclamation);
						}
					}
				}
				else
				{
					if (cmbTONumber.SelectedIndex > -1)
					{
						ComboListData oItem = (ComboListData)cmbTONumber.Items[cmbTONumber.SelectedIndex];
						TOID = oItem.ItemData;
						TONumber = cmbTONumber.Text;
						bRes = true;
					}
				}
			}
			return bRes;
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			GotoPickPut();
		}

		private void txtTONumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			// Tab or Enter in the number box acts like OK, but only when text has been entered.
			if (e.KeyChar == '\t' || e.KeyChar == '\r')
			{

				if (txtTONumber.Text != "")
				{
					GotoPickPut();
				}
			}
		}

		private void GotoPickPut()
		{
			try
			{
				// The mode is copied from the radio button before the menu opens, because the
				// menu's Activated handler reads it.
				this.AdHocMode = this.optAdHoc.Checked;
				lblMessage.Text = "";
				picError.Hide();
				if (AdHocMode == true)
				{
					cmbTONumber.SelectedIndex = -1;
					// In the ad-hoc branch ResolveTOID always returns true, so its result is not
					// checked.
					ResolveTOID();
					Globals.formTOPickPut.ShowDialog();
				}
				else
				{
					if (ResolveTOID() == true)
					{
						Globals.formTOPickPut.ShowDialog();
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

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			Clear();
			this.Close();
		}


		/// <summary>
		/// Reapplies the enabled states and clears the error display; the radio choice and the
		/// typed text are left as they are.
		/// </summary>
		private void Clear()
		{
			optClicked();
			lblMessage.Text = "";
			picError.Hide();
		}

		private void optAdHoc_CheckedChanged(object sender, System.EventArgs e)
		{
			optClicked();
		}

		private void optUseTO_CheckedChanged(object sender, System.EventArgs e)
		{
			optClicked();
		}

		private void optClicked()
		{
			lblMessage.Text = "";
			picError.Hide();

			// Each order-specific control follows the "use transfer order" option.
			chkScanInfo.Enabled = optUseTO.Checked;
			txtTONumber.Enabled = optUseTO.Checked;
			cmbTONumber.Enabled = optUseTO.Checked;
			cmdDetails.Enabled = optUseTO.Checked;
			cmdSearch.Enabled = optUseTO.Checked;
		}

		/// <summary>
		/// Switches between the text box and the combo, clearing the typed text on every toggle.
		/// Leaving scan mode reloads the list from the service, and Refresh is usable only in list
		/// mode.
		/// </summary>
		private void chkScanInfo_CheckStateChanged(object sender, System.EventArgs e)
		{
			lblMessage.Text = "";
			picError.Hide();
			txtTONumber.Visible = chkScanInfo.Checked;
			txtTONumber.Text = "";

			if (chkScanInfo.Checked == false)
			{
				PopulateTOcmb();
			}

			cmbTONumber.Visible = !chkScanInfo.Checked;
			cmdSearch.Enabled = !chkScanInfo.Checked;

		}

		/// <summary>
		/// The combo is cleared and refilled from the service. A null Details array leaves it
		/// empty. The loop bound is inclusive: with three entries the upper bound is 2, so i runs
		/// 0, 1, 2.
		/// </summary>
		public void PopulateTOcmb()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				cmbTONumber.Items.Clear();
				BarCode.DALRETIX.TONumberList TOList = Globals.Connection.getTONumberList(Globals.Login);
				int i = 0;
				while (TOList.Details != null && i <= TOList.Details.GetUpperBound(0))
				{
					cmbTONumber.Items.Add(new ComboListData(TOList.Details[i].TONum, TOList.Details[i].TOID));
					i = i + 1;
				}
				Cursor.Current = Cursors.Default;
			}
			catch (System.Exception ex)
			{
				Error eb = new Error();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				eb.ShowError(ex);
			}

		}

		private void cmdSearch_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Reloads the list only in list mode.
		/// </summary>
		private void cmdSearch_Click_1(object sender, System.EventArgs e)
		{
			if (chkScanInfo.Checked == false)
			{
				PopulateTOcmb();
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose.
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

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TOSelect));
			this.chkScanInfo = new System.Windows.Forms.CheckBox();
			this.cmdDetails = new BarCode.GradientFilledButton();
			this.cmdOK = new BarCode.GradientFilledButton();
			this.cmdCancel = new BarCode.GradientFilledButton();
			this.lblTONumber = new System.Windows.Forms.Label();
			this.txtTONumber = new System.Windows.Forms.TextBox();
			this.optAdHoc = new System.Windows.Forms.RadioButton();
			this.optUseTO = new System.Windows.Forms.RadioButton();
			this.cmbTONumber = new System.Windows.Forms.ComboBox();
			this.picError = new System.Windows.Forms.PictureBox();
			this.lblMessage = new System.Windows.Forms.Label();
			this.cmdSearch = new BarCode.GradientFilledButton();
			this.SuspendLayout();
			this.chkScanInfo.Checked = true;
			this.chkScanInfo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkScanInfo.Location = new System.Drawing.Point(14, 45);
			this.chkScanInfo.Name = "chkScanInfo";
			this.chkScanInfo.Size = new System.Drawing.Size(84, 16);
			this.chkScanInfo.TabIndex = 2;
			this.chkScanInfo.Text = "Scan";
			this.chkScanInfo.CheckStateChanged += new System.EventHandler(this.chkScanInfo_CheckStateChanged);
			this.cmdDetails.Location = new System.Drawing.Point(14, 87);
			this.cmdDetails.Name = "cmdDetails";
			this.cmdDetails.Size = new System.Drawing.Size(72, 20);
			this.cmdDetails.TabIndex = 5;
			this.cmdDetails.Text = "Details";
			this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
			this.cmdOK.Location = new System.Drawing.Point(168, 87);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(72, 20);
			this.cmdOK.TabIndex = 7;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			this.cmdCancel.Location = new System.Drawing.Point(92, 87);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(72, 20);
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "Exit";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			this.lblTONumber.Location = new System.Drawing.Point(14, 64);
			this.lblTONumber.Name = "lblTONumber";
			this.lblTONumber.Size = new System.Drawing.Size(72, 20);
			this.lblTONumber.Text = "TO number:";
			this.txtTONumber.Location = new System.Drawing.Point(89, 63);
			this.txtTONumber.Name = "txtTONumber";
			this.txtTONumber.Size = new System.Drawing.Size(151, 21);
			this.txtTONumber.TabIndex = 4;
			this.txtTONumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTONumber_KeyPress);
			this.optAdHoc.Location = new System.Drawing.Point(3, 0);
			this.optAdHoc.Name = "optAdHoc";
			this.optAdHoc.Size = new System.Drawing.Size(112, 20);
			this.optAdHoc.TabIndex = 0;
			this.optAdHoc.TabStop = false;
			this.optAdHoc.Text = "Ad-Hoc transfer";
			this.optAdHoc.CheckedChanged += new System.EventHandler(this.optAdHoc_CheckedChanged);
			this.optUseTO.Checked = true;
			this.optUseTO.Location = new System.Drawing.Point(3, 19);
			this.optUseTO.Name = "optUseTO";
			this.optUseTO.Size = new System.Drawing.Size(129, 20);
			this.optUseTO.TabIndex = 1;
			this.optUseTO.Text = "Use transfer order";
			this.optUseTO.CheckedChanged += new System.EventHandler(this.optUseTO_CheckedChanged);
			this.cmbTONumber.Location = new System.Drawing.Point(89, 62);
			this.cmbTONumber.Name = "cmbTONumber";
			this.cmbTONumber.Size = new System.Drawing.Size(151, 22);
			this.cmbTONumber.TabIndex = 7;
			this.cmbTONumber.Visible = false;
            this.picError.Image = (System.Drawing.Image)resources.GetObject("picError.Image");
			this.picError.Location = new System.Drawing.Point(9, 109);
			this.picError.Name = "picError";
			this.picError.Size = new System.Drawing.Size(16, 16);
			this.picError.Visible = false;
			this.lblMessage.ForeColor = System.Drawing.Color.Firebrick;
			this.lblMessage.Location = new System.Drawing.Point(31, 110);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(209, 101);
			this.cmdSearch.Enabled = false;
			this.cmdSearch.Location = new System.Drawing.Point(168, 40);
			this.cmdSearch.Name = "cmdSearch";
			this.cmdSearch.Size = new System.Drawing.Size(72, 20);
			this.cmdSearch.TabIndex = 9;
			this.cmdSearch.Text = "Refresh";
			this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click_1);
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.cmdSearch);
			this.Controls.Add(this.picError);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.optUseTO);
			this.Controls.Add(this.optAdHoc);
			this.Controls.Add(this.chkScanInfo);
			this.Controls.Add(this.cmdDetails);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.lblTONumber);
			this.Controls.Add(this.txtTONumber);
			this.Controls.Add(this.cmbTONumber);
			this.Name = "TOSelect";
			this.Text = "TO Selection";
			

			this.ResumeLayout(false);

		}
		#endregion
	}
}
