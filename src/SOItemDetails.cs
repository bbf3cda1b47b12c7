/*
 * Shows one sales-order item: item and description, ordered and scanned totals, and one row per
 * scan with its warehouse, bin and serial. LoadItemDetails must come first, because
 * RefreshItemDetails reads the stored SO ID and item. Zero Out clears the selected scan on the
 * server and passes lock info for the order. When the order is locked, a message is shown.
 * Otherwise the view is reloaded from the server.
 */
using System;
using System.Windows.Forms;
using BarCode.DALRETIX;

namespace BarCode
{
    /// <summary>
    /// Summary description for SOItemDetails.
    /// </summary>
    public partial class SOItemDetails : MyForm
    {
        private int _SOID;
        private string _Item;

        public SOItemDetails()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public void LoadItemDetails(int iSOID, string sItem)
        {
            _SOID = iSOID;
            _Item = sItem;
            RefreshItemDetails();
        }

        private void RefreshItemDetails()
        {
            BarCode.DALRETIX.SOLineItemsDetailData soLIDD;
            eaCodeType ectSO;
            eaCodeType ectItem;
            ListViewItem lvi;
            SOLineItemDetailData soLID;

            ectSO = Globals.getEaCodeType(_SOID);
            ectItem = Globals.getEaCodeType(_Item);

            // Nothing here catches a failure. When this is reached from cmdZeroOut_Click, that
            // method's catch shows the error.
            soLIDD = Globals.Connection.getSOLineItemsDetailData(Globals.Login, ectSO, ectItem);
            lvDetails.Items.Clear();

            lblItem.Text = soLIDD.sItem + "\r\n" + soLIDD.sDescription;
            lblOrdered.Text = "Ordered: " + soLIDD.Qty.ToString();
            lblScanned.Text = "Scanned: " + soLIDD.Scanned.ToString();

            // A null Details leaves the list empty, but the labels are still filled.
            if (soLIDD.Details != null)
            {
                for (int i = 0; i <= soLIDD.Details.GetUpperBound(0); i++)
                {
                    lvi = new ListViewItem();
                    soLID = soLIDD.Details[i];
                    // The SOQID kept in the Tag is what Zero Out sends to identify the scan.
                    lvi.Tag = soLID.SOQID.Value;
                    lvi.Text = soLID.QtyScanned.Value.ToString();
                    lvi.SubItems.Add(soLID.Warehouse.Value);
                    lvi.SubItems.Add(soLID.Bin.Value);
                    lvi.SubItems.Add(soLID.SerialNumber.Value);
                    lvDetails.Items.Add(lvi);
                }
            }
        }

        private void cmdBack_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void cmdZeroOut_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no row or several rows selected, nothing happens.
                if (lvDetails.SelectedIndices.Count == 1)
                {
                    BarCode.DALRETIX.Int_ex SOQID;
                    BarCode.DALRETIX.LockInfo liLock;

                    Cursor.Current = Cursors.WaitCursor;

                    SOQID = Globals.getIntEx((int)lvDetails.Items[lvDetails.SelectedIndices[0]].Tag);
                    liLock = Globals.getLockInfoObject(Globals.MODULE_SALES_ORDER, _SOID);
                    // liLock is passed by ref, and its iLocked and LockMessage are read back after
                    // the call.
                    Globals.Connection.ClearSOScan(Globals.Login, SOQID, ref liLock);

                    // When iLocked is 1, the lock message is shown and the list is not reloaded.
                    if (liLock.iLocked == 1)
                    {
                        System.Windows.Forms.MessageBox.Show(liLock.LockMessage, "SO In Use", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        RefreshItemDetails();
                    }


                    // The catch also resets the cursor, so it goes back to normal after success, a
                    // lock, or a failure.
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Error dlgError = new Error();

                Cursor.Current = Cursors.Default;
                dlgError.ShowError(ex);
            }
        }
    }
}
