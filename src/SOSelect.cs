/*
 * Picks a sales order in one of two modes. In scan mode, the default, the user types or scans the
 * number and the server checks it. In search mode, the user searches by customer and chooses from
 * the combo box. ResolveSOID turns either input into SOID and SONumber. OK, or Tab/Enter in the
 * number box, then opens the warehouse bin form with a suggested next step, and Details loads the
 * order into the details form. bRetainMessage lets a caller keep a message set through
 * SetMessageLabel past the next activation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

namespace BarCode
{
    public class SOSelect : BarCode.MyForm
    {
        private System.ComponentModel.IContainer components;

        private GradientFilledButton cmdDetails;
        private GradientFilledButton cmdOK;
        private GradientFilledButton cmdCancel;
        private System.Windows.Forms.Label lblSONumber;
        private System.Windows.Forms.ComboBox cmbSONumber;
        private GradientFilledButton cmdSearch;
        private System.Windows.Forms.TextBox txtCustomer;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.CheckBox chkScanInfo;
        private System.Windows.Forms.TextBox txtSONumber;
        private System.Windows.Forms.PictureBox picError;
        private System.Windows.Forms.Label lblMessage;

        /// <summary>
        /// Set only when ResolveSOID succeeds; on failure they keep the previous order's values.
        /// </summary>
        public int SOID;
        public string SONumber;
        /// <summary>
        /// One-shot flag: SOSelect_Activated keeps the message once while it is true, then clears
        /// the flag.
        /// </summary>
        public bool bRetainMessage;

        public SOSelect()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                GotoWarehouse();
            }
            catch (Exception ex)
            {
                Error oError = new Error();
                Cursor.Current = Cursors.Default;
                oError.ShowError(ex);
            }
        }

        /// <summary>
        /// Clears any old error before resolving. The warehouse form's flag and labels are set
        /// before ShowDialog, which blocks until that form closes. SOSuggestNext gets the code type
        /// derived from SOID.
        /// </summary>
        private void GotoWarehouse()
        {
            BarCode.DALRETIX.eaCodeType eaCode;

            lblMessage.Text = "";
            picError.Hide();

            if (ResolveSOID())
            {
                eaCode = Globals.getEaCodeType(SOID);

                Globals.formSOWarehouseBin.bRetainMessage = true;
                Globals.formSOWarehouseBin.SetMessageLabel(Globals.Connection.SOSuggestNext(Globals.Login, eaCode).Value);

                Globals.formSOWarehouseBin.SetSOLabel();
                Globals.formSOWarehouseBin.ShowDialog();
            }            
        }

        /// <summary>
        /// In scan mode, empty text returns false with no message, and a number the server rejects
        /// shows the error text, icon and sound. In search mode, no selection (index -1) returns
        /// false silently. Otherwise SOID comes from the selected ComboListData's ItemData; for
        /// example, choosing the second entry yields the SOID of Details[1] from the last search.
        /// </summary>
        private bool ResolveSOID()
        {
            ComboListData comboBoxData;
            bool bReturn = false;

            if (chkScanInfo.Checked)
            {
                if (txtSONumber.Text != "")
                {
                    BarCode.DALRETIX.eaCodeType eaSO;

                    eaSO = Globals.Connection.getSOID(Globals.Login, txtSONumber.Text);
                    if (eaSO.ID.Valid)
                    {
                        SOID = eaSO.ID.Value;
                        SONumber = txtSONumber.Text;
                        bReturn = true;
                    }
                    else
                    {
                        lblMessage.Text = "Invalid sales order number.";
                        picError.Show();
                        Globals.PlaySound(enmSound.eExclamation);
                    }
                }
            }
            else if (cmbSONumber.SelectedIndex > -1)
            {
                comboBoxData = (ComboListData)cmbSONumber.Items[cmbSONumber.SelectedIndex];
                SOID = comboBoxData.ItemData;
                SONumber = cmbSONumber.Text;
                bReturn = true;
            }

            return bReturn;
        }

        /// <summary>
        /// The combo is cleared before the call, so a failing call or a null Details array leaves
        /// it empty. The customer text is sent as typed, empty or not.
        /// </summary>
        private void cmdSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                cmbSONumber.Items.Clear();

                BarCode.DALRETIX.SONumberList eaSOList = Globals.Connection.getSONumberList(Globals.Login, txtCustomer.Text);

                if (eaSOList.Details != null)
                {
                    for (int i = 0; i <= eaSOList.Details.GetUpperBound(0); i++)
                    {
                        cmbSONumber.Items.Add(new ComboListData(eaSOList.Details[i].SONum, eaSOList.Details[i].SOID));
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

        /// <summary>
        /// The wait cursor covers only LoadSO and is reset before the details dialog opens.
        /// </summary>
        private void cmdDetails_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ResolveSOID())
                {
                    Cursor.Current = Cursors.WaitCursor;

                    Globals.formSODetails.LoadSO(SOID);

                    Cursor.Current = Cursors.Default;

                    Globals.formSODetails.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Error oError = new Error();
                Cursor.Current = Cursors.Default;
                oError.ShowError(ex);
            }
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            Clear();
            Close();
        }

        /// <summary>
        /// Switches between the scan and search modes and discards any typed number. The designer
        /// sets Checked before this handler is attached, so the initial hidden combo and disabled
        /// search controls mirror the checked state by hand.
        /// </summary>
        private void chkScanInfo_CheckStateChanged(object sender, System.EventArgs e)
        {
            txtSONumber.Visible = chkScanInfo.Checked;
            txtSONumber.Text = "";

            cmbSONumber.Visible = !chkScanInfo.Checked;
            txtCustomer.Enabled = !chkScanInfo.Checked;
            cmdSearch.Enabled = !chkScanInfo.Checked;
        }

        /// <summary>
        /// The error icon is hidden on every activation, even when the message is kept.
        /// </summary>
        private void SOSelect_Activated(object sender, System.EventArgs e)
        {
            if (!bRetainMessage)
            {
                lblMessage.Text = "";
            }
            else
            {
                bRetainMessage = !bRetainMessage;
            }

            picError.Hide();
        }

        /// <summary>
        /// Tab or Enter acts like OK, but only when a number has been entered.
        /// </summary>
        private void txtSONumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t' || e.KeyChar == '\r')
            {
                if (txtSONumber.Text != "")
                {
                    try
                    {
                        GotoWarehouse();
                    }
                    catch (Exception ex)
                    {
                        Error oError = new Error();
                        Cursor.Current = Cursors.Default;
                        oError.ShowError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Used by Exit before closing; the combo box and customer text are left as they were.
        /// </summary>
        public void Clear()
        {
            txtSONumber.Text = "";
            lblMessage.Text = "";
        }

        public void SetMessageLabel(String sMessage)
        {
            this.lblMessage.Text = sMessage;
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SOSelect));
            this.cmdDetails = new BarCode.GradientFilledButton();
            this.cmdOK = new BarCode.GradientFilledButton();
            this.cmdCancel = new BarCode.GradientFilledButton();
            this.lblSONumber = new System.Windows.Forms.Label();
            this.cmbSONumber = new System.Windows.Forms.ComboBox();
            this.cmdSearch = new BarCode.GradientFilledButton();
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.chkScanInfo = new System.Windows.Forms.CheckBox();
            this.picError = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtSONumber = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cmdDetails
            // 
            this.cmdDetails.Location = new System.Drawing.Point(9, 103);
            this.cmdDetails.Name = "cmdDetails";
            this.cmdDetails.Size = new System.Drawing.Size(72, 20);
            this.cmdDetails.TabIndex = 5;
            this.cmdDetails.Text = "Details";
            this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(165, 103);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(72, 20);
            this.cmdOK.TabIndex = 7;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(87, 103);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(72, 20);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "Exit";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // lblSONumber
            // 
            this.lblSONumber.Location = new System.Drawing.Point(3, 77);
            this.lblSONumber.Name = "lblSONumber";
            this.lblSONumber.Size = new System.Drawing.Size(72, 20);
            this.lblSONumber.Text = "SO number:";
            // 
            // cmbSONumber
            // 
            this.cmbSONumber.Location = new System.Drawing.Point(75, 75);
            this.cmbSONumber.Name = "cmbSONumber";
            this.cmbSONumber.Size = new System.Drawing.Size(162, 22);
            this.cmbSONumber.TabIndex = 14;
            this.cmbSONumber.Visible = false;
            // 
            // cmdSearch
            // 
            this.cmdSearch.Enabled = false;
            this.cmdSearch.Location = new System.Drawing.Point(165, 49);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(72, 20);
            this.cmdSearch.TabIndex = 2;
            this.cmdSearch.Text = "Search";
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // txtCustomer
            // 
            this.txtCustomer.Enabled = false;
            this.txtCustomer.Location = new System.Drawing.Point(75, 22);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Size = new System.Drawing.Size(162, 21);
            this.txtCustomer.TabIndex = 1;
            // 
            // lblCustomer
            // 
            this.lblCustomer.Location = new System.Drawing.Point(8, 22);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(61, 20);
            this.lblCustomer.Text = "Customer:";
            // 
            // chkScanInfo
            // 
            this.chkScanInfo.Checked = true;
            this.chkScanInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkScanInfo.Location = new System.Drawing.Point(3, 3);
            this.chkScanInfo.Name = "chkScanInfo";
            this.chkScanInfo.Size = new System.Drawing.Size(84, 16);
            this.chkScanInfo.TabIndex = 0;
            this.chkScanInfo.Text = "Scan";
            this.chkScanInfo.CheckStateChanged += new System.EventHandler(this.chkScanInfo_CheckStateChanged);
            // 
            // picError
            // 
            this.picError.Image = ((System.Drawing.Image)(resources.GetObject("picError.Image")));
            this.picError.Location = new System.Drawing.Point(5, 125);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(16, 16);
            this.picError.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Firebrick;
            this.lblMessage.Location = new System.Drawing.Point(27, 126);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(209, 101);
            // 
            // txtSONumber
            // 
            this.txtSONumber.Location = new System.Drawing.Point(75, 76);
            this.txtSONumber.Name = "txtSONumber";
            this.txtSONumber.Size = new System.Drawing.Size(162, 21);
            this.txtSONumber.TabIndex = 4;
            this.txtSONumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSONumber_KeyPress);
            // 
            // SOSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.picError);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.chkScanInfo);
            this.Controls.Add(this.cmdDetails);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.lblSONumber);
            this.Controls.Add(this.cmdSearch);
            this.Controls.Add(this.txtCustomer);
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.txtSONumber);
            this.Controls.Add(this.cmbSONumber);
            this.Name = "SOSelect";
            this.Text = "SO Selection";
            this.Activated += new System.EventHandler(this.SOSelect_Activated);
            this.ResumeLayout(false);
        }
    }
}
