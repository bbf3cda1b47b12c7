/*
 * Collects a warehouse and bin for the current transfer order, as source or destination, and then
 * opens the item-scanning form. Enter or Tab in the warehouse box moves to the bin box; Enter or
 * Tab in the bin box resolves both codes through Globals.Connection, using a lookup tied to the
 * order unless ad-hoc mode is on. A valid pair is stored in the public fields, and bCloseMe is
 * cleared before the scan dialog and checked after it, so this form closes if the flag was set
 * meanwhile. SuggestNext fetches the server's next suggestion for the message label and, when
 * putting away, may offer one button that places all items in a single warehouse and bin.
 */
using System;

using System.Windows.Forms;

namespace BarCode
{
    public class TOWarehouseBin : MyForm
    {
	    /// <summary>
	    /// Set from the last valid scan along with sWarehouse, iBinID and sBin; an invalid scan
	    /// leaves all four unchanged.
	    /// </summary>
	    public int iWarehouseID    = 0;
	    public string sWarehouse;
	    public int iBinID          = 0;
	    public string sBin;
	    /// <summary>
	    /// Reset to false before the scan dialog opens and read after it closes; setting it true
	    /// meanwhile closes this form.
	    /// </summary>
	    public bool bCloseMe    = false;
	    /// <summary>
	    /// Last server suggestion, shown again beneath an error text; empty in ad-hoc mode.
	    /// </summary>
	    public string sSuggestion;
        /// <summary>
        /// Target of the all-in-one button, filled only when SuggestNext makes that button visible.
        /// </summary>
        private int iAllInOneWarehouseID  = 0;
        private int iAllInOneBinID        = 0;

        private System.ComponentModel.IContainer components;
        private GradientFilledButton cmdDetails;
        private Label lblTONumber;
        private GradientFilledButton cmdBack;
        private TextBox txtBin;
        private TextBox txtWarehouse;
        private Label lblBin;
        private Label lblWarehouse;
        private GradientFilledButton cmdClear;
        private Label lblSrcDest;
        private PictureBox picError;
        private Label lblMessage;
        private GradientFilledButton cmdAllInOneBin;
        private Timer timer;

	    public TOWarehouseBin()
	    {
            InitializeComponent();
	    }

	    private void cmdDetails_Click(object sender, System.EventArgs e)
	    {
		    try
		    {
			    Cursor.Current = Cursors.WaitCursor;
                // The order is reloaded before each showing so the details dialog lists current
                // scans.
                Globals.formTODetails.LoadTO(Globals.formTOSelect.TOID);
			    Cursor.Current = Cursors.Default;
                Globals.formTODetails.ShowDialog();
                // A Zero Out in the details can change what is left, and so the all-in-one button.
                SuggestNext();
		    }
		    catch(Exception ex)
		    {
			    Error theError = new Error();
			    Cursor.Current = Cursors.Default;
			    theError.ShowError(ex);
		    }
	    }

	    private void cmdBack_Click(object sender, System.EventArgs e)
	    {
		    this.Close();
	    }


	    private void TOWarehouseBin_Activated(object sender, System.EventArgs e)
	    {
            // Focus is set on the timer's first tick, which switches the timer off again.
            this.timer.Enabled = true;
        }

	    private void cmdClear_Click(object sender, System.EventArgs e)
	    {
		    Clear();
	    }

	    public void Clear()
	    {
		    // Header, mode caption and input boxes are rebuilt from the select form's current
		    // state; the Details button is hidden and disabled in ad-hoc mode.
		    if(Globals.formTOSelect.AdHocMode)
		    {
                this.lblTONumber.Text = "Ad-Hoc Transfer";
		    }
		    else
		    {
                this.lblTONumber.Text = "TO #" + Globals.formTOSelect.TONumber;
		    }

		    if(Globals.formTOSelect.PickUpMode)
		    {
                this.lblSrcDest.Text = "Source";
		    }
		    else
		    {
                this.lblSrcDest.Text = "Destination";
		    }



            this.cmdDetails.Visible = !(Globals.formTOSelect.AdHocMode);
            this.cmdDetails.Enabled = !(Globals.formTOSelect.AdHocMode);

            this.txtWarehouse.Text = "";
            this.txtBin.Text = "";
            this.txtWarehouse.Focus();
	    }

        public void SetMessageLabel(string sMessage)
        {
            this.lblMessage.Text = sMessage;
        }
        public void SuggestNext()
        {
            // In ad-hoc mode no server call is made. Otherwise the server is asked with warehouse
            // ID 0, and the all-in-one button appears only when it reports AllInOneBin and the
            // order is not in pick-up mode. Either way the error icon is hidden and the message
            // label is replaced.
            if (Globals.formTOSelect.AdHocMode)
            {
                this.sSuggestion = "";
                this.cmdAllInOneBin.Visible = false;
            }
            else
            {
                DALRETIX.eaCodeType TOID_ = Globals.getEaCodeType(Globals.formTOSelect.TOID);
                DALRETIX.Bool_ex pickUpMode_ = Globals.getBoolEx(Globals.formTOSelect.PickUpMode);
                DALRETIX.Int_ex warehouseID_ = Globals.getIntEx(0);

                DALRETIX.TOSuggestion suggestion = Globals.Connection.TOSuggestNext(Globals.Login, TOID_, pickUpMode_, warehouseID_);

                if(suggestion.AllInOneBin.Value && !Globals.formTOSelect.PickUpMode)
                {
                    this.iAllInOneWarehouseID = suggestion.Warehouse.ID.Value;
                    this.iAllInOneBinID = suggestion.Bin.ID.Value;

                    this.cmdAllInOneBin.Text = "Put all items in " + suggestion.Warehouse.Code.Value + "/" + suggestion.Bin.Code.Value;
                    this.cmdAllInOneBin.Visible = true;
                }
                else
                {
                    this.cmdAllInOneBin.Visible = false;
                }

                this.sSuggestion = suggestion.Suggestion.Value;
            }
		    this.picError.Hide();
		    this.lblMessage.Text = this.sSuggestion;

        }

	    private void txtWarehouse_KeyPress(object sender, KeyPressEventArgs e)
	    {
            if (((e.KeyChar == '\t') || (e.KeyChar == '\r')))
		    {
			    // An empty warehouse keeps focus in the warehouse box.
			    if(this.txtWarehouse.Text != "")
			    {
				    this.txtBin.Focus();
			    }
		    }
	    }

        private void txtBin_KeyPress(object sender, KeyPressEventArgs e)
	    {
		    try
		    {
                if (((e.KeyChar == '\t') || (e.KeyChar == '\r')))
			    {
				    // Only the warehouse must be non-empty; an empty bin code is still sent to the
				    // server.
				    if(this.txtWarehouse.Text != "")
				    {
		                DALRETIX.eaCodeType warhouseBarCode = Globals.getEaCodeType(this.txtWarehouse.Text);
                        DALRETIX.eaCodeType binBarCode = Globals.getEaCodeType(this.txtBin.Text);

                        DALRETIX.WarehouseAndBin result = null;

						if(Globals.formTOSelect.AdHocMode)
						{
                            result = Globals.Connection.getWarehouseIDAndBinID(Globals.Login, warhouseBarCode, binBarCode);
						}
						else
						{
                            DALRETIX.eaCodeType TOBarCode = Globals.getEaCodeType(Globals.formTOSelect.TOID);
                            DALRETIX.Bool_ex pickUpMode_ = Globals.getBoolEx(Globals.formTOSelect.PickUpMode);

                            result = Globals.Connection.TOGetWarehouseIDAndBinID(Globals.Login, warhouseBarCode, binBarCode, TOBarCode, pickUpMode_);
						}

						// Either ID being invalid rejects the pair: both boxes are cleared, a
						// sound plays and the suggestion is shown under the error text.
						if(!(result.Warehouse.ID.Valid) || !(result.Bin.ID.Valid))
						{
							this.picError.Show();
							Globals.PlaySound(enmSound.eExclamation);
                            this.lblMessage.Text = "Invalid Whs/Bin\r\n" + this.sSuggestion;
                            this.txtWarehouse.Text = "";
                            this.txtBin.Text = "";
                            this.txtWarehouse.Focus();
						}
						else
						{
							this.picError.Hide();
							this.lblMessage.Text = "";

                            // Boxes are cleared before the dialog so the next scan starts empty
                            // when the user returns.
                            this.txtWarehouse.Text = "";
                            this.txtBin.Text = "";

							this.iWarehouseID = result.Warehouse.ID.Value;
							this.sWarehouse = result.Warehouse.Code.Value;

							this.iBinID = result.Bin.ID.Value;
							this.sBin = result.Bin.Code.Value;

							this.bCloseMe = false;
                            // The scan form refreshes its suggestion first; ShowDialog is modal,
                            // so the bCloseMe check runs only after that form closes.
                            Globals.formTOScanItems.SuggestNext();

                            Globals.formTOScanItems.ShowDialog();

							if(this.bCloseMe)
							{
								this.Close();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Error theError = new Error();
				Cursor.Current = Cursors.Default;
				theError.ShowError(ex);
			}

	    }

        private void cmdAllInOneBin_Click(object sender, System.EventArgs e)
        {
            // Uses the IDs stored by the last SuggestNext that showed this button.
            DALRETIX.Int_ex warhouseID = Globals.getIntEx(this.iAllInOneWarehouseID);
            DALRETIX.Int_ex binID = Globals.getIntEx(this.iAllInOneBinID);
            DALRETIX.Int_ex TOID = Globals.getIntEx(Globals.formTOSelect.TOID);

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// The lock is keyed on the order ID. If the call marks it locked, its message is
				// shown and nothing is refreshed; otherwise SuggestNext reloads the suggestion and
				// the button.
				DALRETIX.LockInfo lockInfo =  Globals.getLockInfoObject(Globals.MODULE_TRANSFER_ORDER, TOID.Value);
				Globals.Connection.PutAllPickedAway(Globals.Login, TOID, warhouseID, binID, ref lockInfo);

				if (lockInfo.iLocked == 1)
				{
					MessageBox.Show(lockInfo.LockMessage, "TO In Use", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				}
				else
				{
					SuggestNext();
				}

				Cursor.Current = Cursors.Default;
			}
			catch (Exception ex)
			{
				Error theError = new Error();
				Cursor.Current = Cursors.Default;
				theError.ShowError(ex);
			}
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the tick fire once per activation.
            this.timer.Enabled = false;
            this.txtWarehouse.Focus();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TOWarehouseBin));
            this.cmdDetails = new BarCode.GradientFilledButton();
            this.lblTONumber = new System.Windows.Forms.Label();
            this.cmdBack = new BarCode.GradientFilledButton();
            this.txtBin = new System.Windows.Forms.TextBox();
            this.txtWarehouse = new System.Windows.Forms.TextBox();
            this.lblBin = new System.Windows.Forms.Label();
            this.lblWarehouse = new System.Windows.Forms.Label();
            this.cmdClear = new BarCode.GradientFilledButton();
            this.lblSrcDest = new System.Windows.Forms.Label();
            this.picError = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.cmdAllInOneBin = new BarCode.GradientFilledButton();
            this.timer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // cmdDetails
            // 
            this.cmdDetails.Location = new System.Drawing.Point(9, 101);
            this.cmdDetails.Name = "cmdDetails";
            this.cmdDetails.Size = new System.Drawing.Size(72, 20);
            this.cmdDetails.TabIndex = 2;
            this.cmdDetails.Text = "Details";
            this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
            // 
            // lblTONumber
            // 
            this.lblTONumber.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTONumber.Location = new System.Drawing.Point(1, 0);
            this.lblTONumber.Name = "lblTONumber";
            this.lblTONumber.Size = new System.Drawing.Size(231, 18);
            this.lblTONumber.Text = "TO #";
            // 
            // cmdBack
            // 
            this.cmdBack.Location = new System.Drawing.Point(87, 101);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(72, 20);
            this.cmdBack.TabIndex = 3;
            this.cmdBack.Text = "Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // txtBin
            // 
            this.txtBin.Location = new System.Drawing.Point(77, 74);
            this.txtBin.Name = "txtBin";
            this.txtBin.Size = new System.Drawing.Size(160, 21);
            this.txtBin.TabIndex = 1;
            this.txtBin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBin_KeyPress);
            // 
            // txtWarehouse
            // 
            this.txtWarehouse.Location = new System.Drawing.Point(77, 48);
            this.txtWarehouse.Name = "txtWarehouse";
            this.txtWarehouse.Size = new System.Drawing.Size(160, 21);
            this.txtWarehouse.TabIndex = 0;
            this.txtWarehouse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWarehouse_KeyPress);
            // 
            // lblBin
            // 
            this.lblBin.Location = new System.Drawing.Point(1, 74);
            this.lblBin.Name = "lblBin";
            this.lblBin.Size = new System.Drawing.Size(27, 21);
            this.lblBin.Text = "Bin:";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Location = new System.Drawing.Point(1, 48);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(70, 20);
            this.lblWarehouse.Text = "Warehouse:";
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(165, 101);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(72, 20);
            this.cmdClear.TabIndex = 4;
            this.cmdClear.Text = "Clear";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // lblSrcDest
            // 
            this.lblSrcDest.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblSrcDest.Location = new System.Drawing.Point(0, 25);
            this.lblSrcDest.Name = "lblSrcDest";
            this.lblSrcDest.Size = new System.Drawing.Size(232, 20);
            this.lblSrcDest.Text = "Source";
            // 
            // picError
            // 
            this.picError.Image = ((System.Drawing.Image)(resources.GetObject("picError.Image")));
            this.picError.Location = new System.Drawing.Point(3, 127);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(16, 16);
            this.picError.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblMessage.ForeColor = System.Drawing.Color.Firebrick;
            this.lblMessage.Location = new System.Drawing.Point(3, 146);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(234, 122);
            // 
            // cmdAllInOneBin
            // 
            this.cmdAllInOneBin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdAllInOneBin.Location = new System.Drawing.Point(3, 222);
            this.cmdAllInOneBin.Name = "cmdAllInOneBin";
            this.cmdAllInOneBin.Size = new System.Drawing.Size(234, 18);
            this.cmdAllInOneBin.TabIndex = 6;
            this.cmdAllInOneBin.Text = "Put all items in";
            this.cmdAllInOneBin.Visible = false;
            this.cmdAllInOneBin.Click += new System.EventHandler(this.cmdAllInOneBin_Click);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // TOWarehouseBin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.cmdAllInOneBin);
            this.Controls.Add(this.picError);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblSrcDest);
            this.Controls.Add(this.cmdDetails);
            this.Controls.Add(this.lblTONumber);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.txtBin);
            this.Controls.Add(this.txtWarehouse);
            this.Controls.Add(this.lblBin);
            this.Controls.Add(this.lblWarehouse);
            this.Controls.Add(this.cmdClear);
            this.Name = "TOWarehouseBin";
            this.Text = "TO Warehouse/Bin";
            this.Activated += new System.EventHandler(this.TOWarehouseBin_Activated);
            this.ResumeLayout(false);

        }
    }
}
