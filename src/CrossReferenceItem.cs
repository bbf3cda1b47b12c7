/*
 * Lets the user search for items by typed text and pick one from the results. Init sets the module
 * and record ID that every search sends to Globals.Connection.ResolveItem. Search fills the list
 * with one row per result and keeps each item's ID in the row's Tag. OK copies the selected row's
 * ID and code into the chosen fields, and Cancel clears them. After the form closes, the caller
 * reads the choice through ChosenItemID and ChosenItem. Each time the form is activated, a
 * one-shot timer puts focus back in the item box.
 */
using System;

using System.Windows.Forms;

namespace BarCode
{
    /// <summary>
    /// Summary description for CrossReferenceItem.
    /// </summary>
    public partial class CrossReferenceItem : MyForm
    {

        /// <summary>
        /// An ID of 0 and an empty string mean nothing was chosen. Cancel, OK without exactly one
        /// selected row, and Init all reset to this state.
        /// </summary>
        private int _iChosenItemID;
        private int _iModule;
        private int _iRecordID;
        private string _sChosenItem = "";
        public CrossReferenceItem()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
	        _iChosenItemID = 0;
	        _sChosenItem = "";
	        Close();
        }

        /// <summary>
        /// Clears any earlier search and choice so the form can be reused. Module and record ID
        /// are sent with every search.
        /// </summary>
        public void Init(int iModule, int iRecordID)
        {
            txtItem.Text = "";
	        lvItems.Items.Clear();
	        _iChosenItemID = 0;
	        _sChosenItem = "";

            _iModule = iModule;
            _iRecordID = iRecordID;

        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
	        if (lvItems.SelectedIndices.Count == 1)
	        {
                // The Tag holds the int item ID that cmdSearch_Click stored, so the cast only
                // holds for rows added there.
                _iChosenItemID = (int)lvItems.Items[lvItems.SelectedIndices[0]].Tag;
                _sChosenItem = lvItems.Items[lvItems.SelectedIndices[0]].Text;
            } else {
                _iChosenItemID = 0;
                _sChosenItem = "";
	        }
	        Close();
        }
        public int ChosenItemID()
        {
            return _iChosenItemID;
        }

        public string ChosenItem()
        {
            return _sChosenItem;
        }

        private void cmdSearch_Click(object sender, System.EventArgs e)
        {
            lvItems.Items.Clear();

            // Empty text clears the list without calling the server.
            if (txtItem.Text != "")
            {
                BarCode.DALRETIX.String_ex sEx_Item;
                BarCode.DALRETIX.ItemDup[] idItems;
                BarCode.DALRETIX.Int_ex iEx_Module;
                BarCode.DALRETIX.Int_ex iEx_Number;

                sEx_Item = Globals.getStringEx(txtItem.Text);
                iEx_Module = Globals.getIntEx(_iModule);
                iEx_Number = Globals.getIntEx(_iRecordID);

                try
                {
                    idItems = Globals.Connection.ResolveItem(Globals.Login, sEx_Item, iEx_Module, iEx_Number);
                }
                catch (Exception ex)
                {
                    // The error is shown and the list stays empty.
                    Error theError = new Error();
                    // The cursor is reset before the error dialog, so it doesn't stay busy while
                    // the dialog is open.
                    Cursor.Current = Cursors.Default;
                    theError.ShowError(ex);
                    return;
                }

                // GetUpperBound(0) is the last index, so 3 results give an upper bound of 2 and
                // rows 0 to 2.
                for (int i = 0; i <= idItems.GetUpperBound(0); i++)
                {
		            ListViewItem lvi;

                    lvi = new ListViewItem();
                    lvi.Tag = idItems[i].Item.ID.Value;
                    lvi.Text = idItems[i].Item.Code.Value;
                    lvi.SubItems.Add(idItems[i].Description.Value);
                    lvi.SubItems.Add(idItems[i].PrefMfgNumber.Value);
                    lvItems.Items.Add(lvi);
                }
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer is turned off first, so focus is set once for each activation and not on
            // every tick.
            timer.Enabled = false;
            txtItem.Focus();
        }

        private void CrossReferenceItem_Activated(object sender, EventArgs e)
        {
            timer.Enabled = true;
        }

        private void txtItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Tab (AcceptsTab lets it reach this handler) or Enter (char 13) runs the search
            // without pressing the button.
            if (e.KeyChar == '\t' || e.KeyChar == 13) {
                EventArgs ev = new EventArgs();
                cmdSearch_Click(sender, ev);
            }
        }
    }
}
