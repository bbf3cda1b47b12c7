/*
 * Shows one sales order on a reusable screen: LoadSO blanks the header labels and the list, then
 * for a positive id fetches the order through Globals.Connection.getSOData and fills the header
 * and one list row per order line. Each row shows the item code, remaining quantity and scanned
 * quantity, and keeps the item ID in its Tag. Details passes the stored order id and the selected
 * row's item code to the shared item details screen, waits for it to close and then calls LoadSO
 * again.
 */
namespace BarCode
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows one sales order's header and its lines with remaining and scanned quantities. _SOID
    /// keeps the order last passed to LoadSO, and Details uses it.
    /// </summary>
    public class SODetails : MyForm
    {
        private int _SOID;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private GradientFilledButton cmdBack;
        private System.Windows.Forms.ListView lvDetails;
        private System.Windows.Forms.ColumnHeader colItem;
        private System.Windows.Forms.ColumnHeader colRemain;
        private System.Windows.Forms.ColumnHeader colScanned;
        private System.Windows.Forms.Label lblSONumber;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblCustomer;
        private GradientFilledButton cmdDetails;
        public SODetails()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Closing leaves the list empty; LoadSO fills it again.
        /// </summary>
        private void cmdBack_Click(object sender, System.EventArgs e)
        {
            this.lvDetails.Items.Clear();
            this.Close();
        }

        /// <summary>
        /// Blanks every field first, so a SOID of zero or less leaves an empty form and makes no
        /// service call.
        /// </summary>
        public void LoadSO(int SOID)
        {
            // _SOID is stored even for zero or less; Details cannot use it then, because the list
            // stays empty and no row can be selected.
            _SOID = SOID;
            this.lvDetails.Items.Clear();
            this.lblSONumber.Text = "";
            this.lblDate.Text = "";
            this.lblDescription.Text = "";
            this.lblCustomer.Text = "";
            if (SOID > 0)
            {
                BarCode.DALRETIX.eaCodeType soDoc = Globals.getEaCodeType(SOID);
                BarCode.DALRETIX.SOData sod = Globals.Connection.getSOData(Globals.Login, soDoc);
                this.lblSONumber.Text = sod.SO.Code.Value;
                // ToShortDateString formats by the device's current culture.
                this.lblDate.Text = sod.SODate.Value.ToShortDateString();
                this.lblDescription.Text = sod.Description.Value;
                this.lblCustomer.Text = sod.CustomerName;

                int i = 0;

                if (sod.Details != null)
                {
                    // Every detail line becomes one row; a null Details array gives an order
                    // header with an empty list.
                    for (; i <= sod.Details.GetUpperBound(0); i++)
                    {
                        BarCode.DALRETIX.SOLineItemData details;
                        ListViewItem lvi = new ListViewItem();
                        details = sod.Details[i];
                        // The Tag keeps the numeric item ID, while Details passes the item code
                        // from Text.
                        lvi.Tag = details.Item.ID.Value;
                        lvi.Text = details.Item.Code.Value;
                        lvi.SubItems.Add(details.QtyRemaining.Value.ToString());
                        lvi.SubItems.Add(details.ScannedQty.Value.ToString());
                        this.lvDetails.Items.Add(lvi);
                    }
                }
            }
        }

        private void cmdDetails_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Exactly one selected row is required; with none the button does nothing.
                if (this.lvDetails.SelectedIndices.Count == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The wait cursor spans only the item load and is reset before the dialog
                    // opens.
                    Globals.formSOItemDetails.LoadItemDetails(_SOID, this.lvDetails.Items[this.lvDetails.SelectedIndices[0]].Text);
                    Cursor.Current = Cursors.Default;
                    Globals.formSOItemDetails.ShowDialog();
                    // Zero Out there changes the order, so its figures are read again.
                    LoadSO(_SOID);
                }
            }
            catch (Exception exc)
            {
                Error error = new Error();
                Cursor.Current = Cursors.Default;
                error.ShowError(exc);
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

        /// <summary>
        /// The column widths 90, 60 and 60 total 210, inside the 240-wide list.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmdBack = new BarCode.GradientFilledButton();
            this.lvDetails = new System.Windows.Forms.ListView();
            this.colItem = new System.Windows.Forms.ColumnHeader();
            this.colRemain = new System.Windows.Forms.ColumnHeader();
            this.colScanned = new System.Windows.Forms.ColumnHeader();
            this.lblSONumber = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.cmdDetails = new BarCode.GradientFilledButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 15);
            this.label1.Text = "SO number:";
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
            this.label4.Text = "Customer:";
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
            // lblSONumber
            // 
            this.lblSONumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblSONumber.Location = new System.Drawing.Point(72, 0);
            this.lblSONumber.Name = "lblSONumber";
            this.lblSONumber.Size = new System.Drawing.Size(165, 15);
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
            // lblCustomer
            // 
            this.lblCustomer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblCustomer.Location = new System.Drawing.Point(72, 47);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(165, 15);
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
            // SODetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.cmdDetails);
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblSONumber);
            this.Controls.Add(this.lvDetails);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SODetails";
            this.Text = "SO Details";
            this.ResumeLayout(false);

        }
    }
}
