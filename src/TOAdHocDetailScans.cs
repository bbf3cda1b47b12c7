/*
 * Lists the ad-hoc transfer scans for Globals.Login on two tabs, Picked Up and Put Away, and lets
 * the user clear one scan or all of them. The constructor only builds the layout; rows appear once
 * a caller runs LoadLists, which fetches both lists from Globals.Connection and rebuilds them,
 * tagging each row with its ICQTransferID. Zero Out sends the selected row's ID to ClearTOScan
 * with a pickup flag chosen by the visible tab. Both clear actions call LoadLists afterwards so
 * the tabs match the server.
 */
namespace BarCode
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class TOAdHocDetailScans : MyForm
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView lvPickedUp;
        private System.Windows.Forms.ColumnHeader colItem;
        private System.Windows.Forms.ColumnHeader colSerialNumber;
        private System.Windows.Forms.ColumnHeader colQty;
        private System.Windows.Forms.ColumnHeader colWarehouse;
        private System.Windows.Forms.ColumnHeader colBin;
        private System.Windows.Forms.ListView lvPutAway;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private GradientFilledButton cmdZeroOut;
        private GradientFilledButton cmdBack;
        private GradientFilledButton cmdClearAll;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Page 1 holds lvPickedUp and page 2 holds lvPutAway; this order is what lets
        /// cmdZeroOut_Click map SelectedIndex 0 and 1 to those lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lvPickedUp = new System.Windows.Forms.ListView();
            this.colItem = new System.Windows.Forms.ColumnHeader();
            this.colSerialNumber = new System.Windows.Forms.ColumnHeader();
            this.colQty = new System.Windows.Forms.ColumnHeader();
            this.colWarehouse = new System.Windows.Forms.ColumnHeader();
            this.colBin = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lvPutAway = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.cmdZeroOut = new BarCode.GradientFilledButton();
            this.cmdBack = new BarCode.GradientFilledButton();
            this.cmdClearAll = new BarCode.GradientFilledButton();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 16);
            this.label1.Text = "Ad-Hoc Transfer";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.None;
            this.tabControl1.Location = new System.Drawing.Point(0, 16);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(240, 226);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lvPickedUp);
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(240, 203);
            this.tabPage1.Text = "Picked Up";
            // 
            // lvPickedUp
            // 
            this.lvPickedUp.Columns.Add(this.colItem);
            this.lvPickedUp.Columns.Add(this.colSerialNumber);
            this.lvPickedUp.Columns.Add(this.colQty);
            this.lvPickedUp.Columns.Add(this.colWarehouse);
            this.lvPickedUp.Columns.Add(this.colBin);
            this.lvPickedUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPickedUp.FullRowSelect = true;
            this.lvPickedUp.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvPickedUp.Location = new System.Drawing.Point(0, 0);
            this.lvPickedUp.Name = "lvPickedUp";
            this.lvPickedUp.Size = new System.Drawing.Size(240, 203);
            this.lvPickedUp.TabIndex = 0;
            this.lvPickedUp.View = System.Windows.Forms.View.Details;
            // 
            // colItem
            // 
            this.colItem.Text = "Item";
            this.colItem.Width = 37;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.Text = "Serial number";
            this.colSerialNumber.Width = 60;
            // 
            // colQty
            // 
            this.colQty.Text = "Qty";
            this.colQty.Width = 41;
            // 
            // colWarehouse
            // 
            this.colWarehouse.Text = "Whs";
            this.colWarehouse.Width = 36;
            // 
            // colBin
            // 
            this.colBin.Text = "Bin";
            this.colBin.Width = 28;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lvPutAway);
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(240, 203);
            this.tabPage2.Text = "Put Away";
            // 
            // lvPutAway
            // 
            this.lvPutAway.Columns.Add(this.columnHeader1);
            this.lvPutAway.Columns.Add(this.columnHeader2);
            this.lvPutAway.Columns.Add(this.columnHeader3);
            this.lvPutAway.Columns.Add(this.columnHeader4);
            this.lvPutAway.Columns.Add(this.columnHeader5);
            this.lvPutAway.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPutAway.FullRowSelect = true;
            this.lvPutAway.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvPutAway.Location = new System.Drawing.Point(0, 0);
            this.lvPutAway.Name = "lvPutAway";
            this.lvPutAway.Size = new System.Drawing.Size(240, 203);
            this.lvPutAway.TabIndex = 0;
            this.lvPutAway.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Item";
            this.columnHeader1.Width = 37;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Serial number";
            this.columnHeader2.Width = 60;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Qty";
            this.columnHeader3.Width = 41;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Whs";
            this.columnHeader4.Width = 36;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Bin";
            this.columnHeader5.Width = 28;
            // 
            // cmdZeroOut
            // 
            this.cmdZeroOut.Location = new System.Drawing.Point(5, 247);
            this.cmdZeroOut.Name = "cmdZeroOut";
            this.cmdZeroOut.Size = new System.Drawing.Size(72, 20);
            this.cmdZeroOut.TabIndex = 1;
            this.cmdZeroOut.Text = "Zero Out";
            this.cmdZeroOut.Click += new System.EventHandler(this.cmdZeroOut_Click);
            // 
            // cmdBack
            // 
            this.cmdBack.Location = new System.Drawing.Point(165, 247);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(72, 20);
            this.cmdBack.TabIndex = 3;
            this.cmdBack.Text = "Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // cmdClearAll
            // 
            this.cmdClearAll.Location = new System.Drawing.Point(85, 247);
            this.cmdClearAll.Name = "cmdClearAll";
            this.cmdClearAll.Size = new System.Drawing.Size(72, 20);
            this.cmdClearAll.TabIndex = 2;
            this.cmdClearAll.Text = "Clear All";
            this.cmdClearAll.Click += new System.EventHandler(this.cmdClearAll_Click);
            // 
            // TOAdHocDetailScans
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.cmdClearAll);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdZeroOut);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label1);
            this.Name = "TOAdHocDetailScans";
            this.Text = "TOAdHocDetailScans";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public TOAdHocDetailScans()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both lists are cleared before filling, so when the server returns no scans both tabs end
        /// up empty.
        /// </summary>
        public void LoadLists()
        {
            BarCode.DALRETIX.TOAdHocScannedItems Scans = Globals.Connection.getAdHocScannedItems(Globals.Login);
            lvPickedUp.Items.Clear();
            lvPutAway.Items.Clear();
            int i = 0;
            // Either list can come back without the other.
            if (Scans.Picked != null || Scans.Putaway != null)
            {
                BarCode.DALRETIX.TOScannedItem Scan;
                ListViewItem lvi;
                if (Scans.Picked != null)
                {
                    // Inclusive upper bound: a Picked array of 3 gives rows for indexes 0 to 2.
                    for (; i <= Scans.Picked.GetUpperBound(0); i++)
                    {
                        lvi = new ListViewItem();
                        Scan = Scans.Picked[i];
                        lvi.Tag = Scan.ICQTransferID.Value;
                        lvi.Text = Scan.Item.Code.Value;
                        lvi.SubItems.Add(Scan.SerialNumber.Value);
                        lvi.SubItems.Add(Scan.QtyScanned.Value.ToString());
                        lvi.SubItems.Add(Scan.Warehouse.Code.Value);
                        lvi.SubItems.Add(Scan.Bin.Code.Value);
                        lvPickedUp.Items.Add(lvi);
                    }
                }

                if (Scans.Putaway != null)
                {
                    // The counter is shared with the Picked loop and is left at that array's
                    // length, say 3; without this reset the Put Away loop would skip its first 3
                    // entries.
                    i = 0;
                    for (; i <= Scans.Putaway.GetUpperBound(0); i++)
                    {
                        lvi = new ListViewItem();
                        Scan = Scans.Putaway[i];
                        lvi.Tag = Scan.ICQTransferID.Value;
                        lvi.Text = Scan.Item.Code.Value;
                        lvi.SubItems.Add(Scan.SerialNumber.Value);
                        lvi.SubItems.Add(Scan.QtyScanned.Value.ToString());
                        lvi.SubItems.Add(Scan.Warehouse.Code.Value);
                        lvi.SubItems.Add(Scan.Bin.Code.Value);
                        lvPutAway.Items.Add(lvi);
                    }
                }
            }
        }

        private void cmdBack_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clears only the single selected row on the visible tab; with no rows or several rows
        /// selected, no server call is made.
        /// </summary>
        private void cmdZeroOut_Click(object sender, System.EventArgs e)
        {
            try
            {
                BarCode.DALRETIX.String_ex Result = new BarCode.DALRETIX.String_ex();
                // ClearTOScan takes lock info by reference, so one is built here with module and
                // ID zero.
                BarCode.DALRETIX.LockInfo li = Globals.getLockInfoObject(0, 0);
                BarCode.DALRETIX.Bool_ex IsPickup = null;
                if (this.tabControl1.SelectedIndex == 0)
                {
                    if (this.lvPickedUp.SelectedIndices.Count == 1)
                    {
                        // True marks the scan as a pickup; the Put Away branch passes false.
                        IsPickup = Globals.getBoolEx(true);
                        Cursor.Current = Cursors.WaitCursor;
                        // The unboxing cast requires the Tag set in LoadLists to be a boxed int.
                        BarCode.DALRETIX.Int_ex ICQTransferID = Globals.getIntEx((int)this.lvPickedUp.Items[this.lvPickedUp.SelectedIndices[0]].Tag);
                        Result = Globals.Connection.ClearTOScan(Globals.Login, ICQTransferID, IsPickup, ref li);
                    }
                }
                else if (this.tabControl1.SelectedIndex == 1)
                {
                    if (this.lvPutAway.SelectedIndices.Count == 1)
                    {
                        IsPickup = Globals.getBoolEx(false);
                        Cursor.Current = Cursors.WaitCursor;
                        BarCode.DALRETIX.Int_ex ICQTransferID = Globals.getIntEx((int)this.lvPutAway.Items[this.lvPutAway.SelectedIndices[0]].Tag);
                        Result = Globals.Connection.ClearTOScan(Globals.Login, ICQTransferID, IsPickup, ref li);
                    }
                }
                // Only an empty Value reloads the lists; any other returned text is shown in a
                // Cannot Delete warning.
                if (Result.Value == "")
                {
                    LoadLists();
                }
                else
                {
                    MessageBox.Show(Result.Value, "Cannot Delete", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception exc)
            {
                Error error = new Error();
                // The cursor is reset before the error dialog appears; finally resets it again on
                // every path.
                Cursor.Current = Cursors.Default;
                error.ShowError(exc);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdClearAll_Click(object sender, System.EventArgs e)
        {
            // No (Button2) is the default button, so accepting the dialog without choosing keeps
            // the scans.
            if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Are you sure you want to clear all ad-hoc scans?", "Confirm", MessageBoxButtons.YesNo,
                   MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                try
                {
                    Globals.Connection.ClearAllAdHocScans(Globals.Login);
                    // The lists are reloaded straight after the call so the tabs show whichever
                    // scans remain on the server.
                    LoadLists();
                }
                catch (Exception exc)
                {
                    Error error = new Error();
                    Cursor.Current = Cursors.Default;
                    error.ShowError(exc);
                }
            }
        }
    }
}
