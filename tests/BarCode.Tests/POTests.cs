extern alias standin;

using System.Windows.Forms;
using Xunit;
using Scan = standin::DALRETIXStandIn.Scan;

namespace BarCode.Tests
{
    public class POTests
    {
        [Fact]
        public void ChosenPOReceivesAQuantityShownInItsDetails()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    Ui.On<POSelect>(select =>
                    {
                        // The lower-case vendor text is expected to match exactly two POs, with
                        // 1003 second, so index 0 below is PO 1001.
                        Ui.Type(select, "txtVendor", "acme");
                        Ui.Click(select, "cmdSearch");
                        ComboBox numbers = Ui.Field<ComboBox>(select, "cmbPONumber");
                        Assert.Equal(2, numbers.Items.Count);
                        Assert.Equal("1003", numbers.Items[1].ToString());
                        // Index 0 is PO 1001, which the scan screen then shows in its header.
                        numbers.SelectedIndex = 0;
                        Ui.Click(select, "cmdOK");
                    });
                    Ui.On<POReceiptScan>(scan =>
                    {
                        Assert.Equal("PO #1001", Ui.Text(scan, "lblPONumber"));
                        // The quantity is typed first; the Enter in txtItem submits the scan with
                        // that quantity.
                        Ui.Type(scan, "txtQty", "2");
                        Ui.Type(scan, "txtItem", "WIDGET\r");
                        Assert.Equal("2 of WIDGET scanned", Ui.Text(scan, "lblMessage"));
                        Ui.Click(scan, "cmdDetails");
                    });
                    Ui.On<PODetails>(details =>
                    {
                        ListViewItem widget = Ui.Field<ListView>(details, "lvDetails").Items[0];
                        // Item code, subitem 1 and subitem 2 are joined by spaces. The middle
                        // value, 24, comes from the sample data; the last is the 2 just scanned.
                        Assert.Equal("WIDGET 24 2", widget.Text + " " + widget.SubItems[1].Text + " " + widget.SubItems[2].Text);
                        Assert.Equal("Acme Supply", Ui.Text(details, "lblVendor"));
                        Ui.Select(details, "lvDetails", 0);
                        // With the service out of reach, the error is shown.
                        standIn.LogInUnreachable("john");
                        Ui.Click(details, "cmdDetails");
                        standIn.LogIn("john");
                        Ui.Click(details, "cmdDetails");
                    });
                    Ui.On<Error>(error => Ui.Click(error, "buttonOk"));
                    Ui.On<POItemDetails>(item =>
                    {
                        Assert.Equal("1 of 2 (Line Item 1)", Ui.Text(item, "lblLineItem"));
                        Assert.Equal("Qty remaining: 18", Ui.Text(item, "lblQtyRemaining"));
                        Assert.Equal("Remarks: Rush order", Ui.Text(item, "txtRemarks"));
                        // picRight is clicked twice but the view stops at 2 of 2, so moving past
                        // the last line item neither wraps nor fails.
                        Ui.Click(item, "picRight");
                        Ui.Click(item, "picRight");
                        Assert.Equal("2 of 2 (Line Item 2)", Ui.Text(item, "lblLineItem"));
                        // The second line item shows a remainder of 6 and a Notes label where the
                        // first showed Remarks.
                        Assert.Equal("Qty remaining: 6", Ui.Text(item, "lblQtyRemaining"));
                        Assert.Equal("Notes: Rest back-ordered", Ui.Text(item, "txtRemarks"));
                        Ui.Click(item, "picLeft");
                        Assert.Equal("1 of 2 (Line Item 1)", Ui.Text(item, "lblLineItem"));
                        // cmdBack on each screen walks back through PODetails, POReceiptScan and
                        // POSelect, whose handlers are queued next.
                        Ui.Click(item, "cmdBack");
                    });
                    Ui.On<PODetails>(details => Ui.Click(details, "cmdBack"));
                    Ui.On<POReceiptScan>(scan => Ui.Click(scan, "cmdDone"));
                    Ui.On<POSelect>(select => Ui.Click(select, "cmdCancel"));
                    // All the handlers above are queued first; this click opens POSelect and
                    // starts the chain.
                    Ui.Click(Globals.formNav, "buttonReceivables");
                });
            }
        }

        [Fact]
        public void ReceivingRefusesBadQuantitiesAndItemsWithTheirMessages()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    // Opens the first PO of the unfiltered search, 1001, as the messages below
                    // name it.
                    OpenPO(0);
                    Ui.On<POReceiptScan>(scan =>
                    {
                        // A quantity that is not a number is refused with Invalid Qty.
                        Ui.Type(scan, "txtQty", "2x");
                        Ui.Type(scan, "txtItem", "WIDGET\r");
                        Assert.Equal("Invalid Qty", Ui.Text(scan, "lblMessage"));
                        Ui.Type(scan, "txtQty", "27");
                        Ui.Type(scan, "txtItem", "WIDGET\r");
                        // The refusal names the remainder: 27 asked for against the 26 still open
                        // on PO 1001.
                        Assert.Equal("WIDGET: Quantity of 27 is more than the 26 remaining on this purchase order.", Ui.Text(scan, "lblMessage"));
                        Ui.Type(scan, "txtItem", "PAPER\r");
                        Assert.Equal("PAPER: Item is not on purchase order 1001.", Ui.Text(scan, "lblMessage"));
                        // This scan reports 1 even though 27 was the last quantity typed and
                        // refused.
                        Ui.Type(scan, "txtItem", "012345000011\r");
                        Assert.Equal("1 of 012345000011 scanned", Ui.Text(scan, "lblMessage"));
                        Ui.Click(scan, "cmdDone");
                    });
                    Ui.On<POSelect>(select => Ui.Click(select, "cmdCancel"));
                    Ui.Click(Globals.formNav, "buttonReceivables");
                });
                // The barcode scan is the only one kept after the refusals, and it is saved under
                // item code WIDGET.
                Assert.Equal("WIDGET", standIn.Operations.Scans[0].Item.Code);
            }
        }

        [Fact]
        public void AmbiguousScanIsSavedWithTheItemChosenOnPOResolveItem()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    OpenPO(0);
                    Ui.On<POReceiptScan>(scan =>
                    {
                        // The retry with the chosen item can be refused too.
                        Ui.Type(scan, "txtQty", "0");
                        // T-100 matches more than one item, so each Enter opens POResolveItem. The
                        // first choice, index 0, is then refused for the zero quantity, and
                        // nothing is saved.
                        Ui.Type(scan, "txtItem", "T-100\r");
                        Assert.Equal("T-100: Quantity must be more than zero.", Ui.Text(scan, "lblMessage"));
                        Ui.Type(scan, "txtItem", "T-100\r");
                        // This scan reports quantity 1 although 0 was typed earlier. The second
                        // POResolveItem handler then picks the other item.
                        Assert.Equal("1 of T-100 scanned", Ui.Text(scan, "lblMessage"));
                        Ui.Click(scan, "cmdDone");
                    });
                    Ui.On<POResolveItem>(resolve =>
                    {
                        Ui.Select(resolve, "lvItems", 0);
                        Ui.Click(resolve, "cmdOK");
                    });
                    Ui.On<POResolveItem>(resolve =>
                    {
                        ListView items = Ui.Field<ListView>(resolve, "lvItems");
                        // The choices list TONER-K, then TONER-C. Index 1, TONER-C, is the item
                        // the saved scan must carry.
                        Assert.Equal("TONER-K TONER-C", items.Items[0].Text + " " + items.Items[1].Text);
                        Ui.Select(resolve, "lvItems", 1);
                        Ui.Click(resolve, "cmdOK");
                    });
                    Ui.On<POSelect>(select => Ui.Click(select, "cmdCancel"));
                    Ui.Click(Globals.formNav, "buttonReceivables");
                });
                Scan saved = standIn.Operations.Scans[0];
                // A single stored scan with quantity 1 shows that the refused first attempt left
                // nothing behind.
                Assert.Equal("TONER-C 1", saved.Item.Code + " " + saved.Quantity);
            }
        }

        [Fact]
        public void SerializedItemAsksForASerialRefusesOneAlreadyReceivedAndPosts()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    OpenPO(1);
                    Ui.On<POReceiptScan>(scan =>
                    {
                        // OpenPO(1) opens PO 1002. PRN-100 is serialized, so Enter in txtItem only
                        // reveals txtSerial, and the scan is made by the Enter in the serial box.
                        Ui.Type(scan, "txtItem", "PRN-100\r");
                        Assert.Equal("Item PRN-100 is serialized.  Scan the serial number.", Ui.Text(scan, "lblMessage"));
                        Assert.True(Ui.Field<TextBox>(scan, "txtSerial").Visible);
                        Ui.Type(scan, "txtSerial", "PRN-S010\r");
                        Assert.Equal("Ser #PRN-S010, Item PRN-100 scanned", Ui.Text(scan, "lblMessage"));
                        Ui.Type(scan, "txtItem", "PRN-100\r");
                        // The same serial in lower case is refused as already received, so serials
                        // are compared without regard to case. PRN-S001 is refused although it was
                        // not scanned in this test.
                        Ui.Type(scan, "txtSerial", "prn-s010\r");
                        Assert.Equal("prn-s010: This serial number has already been received.", Ui.Text(scan, "lblMessage"));
                        Ui.Type(scan, "txtSerial", "PRN-S001\r");
                        Assert.Equal("PRN-S001: This serial number has already been received.", Ui.Text(scan, "lblMessage"));
                        Ui.Click(scan, "cmdDone");
                    });
                    // With one accepted scan on 1002, posting is confirmed and then reported; the
                    // next POSelect handler cancels back to Nav.
                    Ui.On<POSelect>(select => Ui.Click(select, "cmdPost"));
                    Ui.OnMessage("post the scanned items for purchase order #1002?", DialogResult.Yes);
                    Ui.OnMessage("Items scanned on purchase order #1002 have been posted.", DialogResult.OK);
                    Ui.On<POSelect>(select => Ui.Click(select, "cmdCancel"));
                    Ui.Click(Globals.formNav, "buttonReceivables");
                });
                // Posting empties the scan list and puts the one received serial into the RECV
                // stock entry for PRN-100.
                Assert.Empty(standIn.Operations.Scans);
                Assert.Equal(new[] { "PRN-S010" }, standIn.Operations.Data.Stock.Find(s => s.Item == "PRN-100" && s.Bin == "RECV").Serials);
            }
        }

        [Fact]
        public void ZeroOutRemovesScansPostReceivesAndACheckedOutPOIsInUse()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    OpenPO(0);
                    Ui.On<POReceiptScan>(scan =>
                    {
                        // Two scans at the default quantity, one of each item, give the details
                        // list two rows with a scanned count of 1 each.
                        Ui.Type(scan, "txtItem", "WIDGET\r");
                        Ui.Type(scan, "txtItem", "GADGET\r");
                        Ui.Click(scan, "cmdDetails");
                    });
                    Ui.On<PODetails>(details =>
                    {
                        Ui.Select(details, "lvDetails", 0);
                        // Zeroing out row 0 sets its scanned count to 0 while row 1 keeps its 1.
                        // The prompt to remove all WIDGET scans is queued after this handler and
                        // answered Yes.
                        Ui.Click(details, "cmdZeroOut");
                        Assert.Equal("0", Ui.Field<ListView>(details, "lvDetails").Items[0].SubItems[2].Text);
                        Assert.Equal("1", Ui.Field<ListView>(details, "lvDetails").Items[1].SubItems[2].Text);
                        Ui.Click(details, "cmdBack");
                    });
                    Ui.OnMessage("Are you sure you want to remove all scans of item WIDGET?", DialogResult.Yes);
                    Ui.On<POReceiptScan>(scan => Ui.Click(scan, "cmdDone"));
                    Ui.On<POSelect>(select => Ui.Click(select, "cmdPost"));
                    Ui.OnMessage("post the scanned items for purchase order #1001?", DialogResult.Yes);
                    Ui.OnMessage("Items scanned on purchase order #1001 have been posted.", DialogResult.OK);
                    Ui.On<POSelect>(select =>
                    {
                        // After posting, PO 1001 is still expected at index 0. Posting it again
                        // with nothing scanned is refused with its own message.
                        Ui.Field<ComboBox>(select, "cmbPONumber").SelectedIndex = 0;
                        Ui.Click(select, "cmdPost");
                    });
                    Ui.OnMessage("post the scanned items for purchase order #1001?", DialogResult.Yes);
                    Ui.OnMessage("Purchase order #1001 could not be posted.  Nothing has been scanned on this purchase order.", DialogResult.OK);
                    Ui.On<POSelect>(select =>
                    {
                        // Index 2 is PO 1003, which the sample data has checked out by another
                        // user, so posting it is refused and the message names that user.
                        Ui.Field<ComboBox>(select, "cmbPONumber").SelectedIndex = 2;
                        Ui.Click(select, "cmdPost");
                    });
                    Ui.OnMessage("post the scanned items for purchase order #1003?", DialogResult.Yes);
                    Ui.OnMessage("Purchase order 1003 is checked out by pete.", DialogResult.OK);
                    Ui.On<POSelect>(select => Ui.Click(select, "cmdCancel"));
                    Ui.Click(Globals.formNav, "buttonReceivables");
                });
                Assert.Empty(standIn.Operations.Scans);
                // Only the GADGET scan survived the zero-out. The third line of PO 1001 therefore
                // records 1 received, and the RECV stock for GADGET is 1.
                Assert.Equal(1, standIn.Operations.Data.PurchaseOrders[0].Lines[2].Received);
                Assert.Equal(1, standIn.Operations.Data.Stock.Find(s => s.Item == "GADGET" && s.Bin == "RECV").Quantity);
            }
        }

        [Fact]
        public void AnotherUsersUnpostedScansPutThePOInUse()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("mary");
                Ui.Run(() =>
                {
                    OpenPO(1);
                    Ui.On<POReceiptScan>(scan =>
                    {
                        // The first PAPER scan is made as mary. Switching the StandIn's login to
                        // john makes the second scan fail, because mary's scan on 1002 is still
                        // unposted.
                        Ui.Type(scan, "txtItem", "PAPER\r");
                        standIn.LogIn("john");
                        Ui.Type(scan, "txtItem", "PAPER\r");
                        Assert.Equal("Purchase order 1002 is checked out by mary.", Ui.Text(scan, "lblMessage"));
                        Ui.Click(scan, "cmdDone");
                    });
                    // cmdDone shows the same checked-out text again, this time as a message box.
                    Ui.OnMessage("Purchase order 1002 is checked out by mary.", DialogResult.OK);
                    Ui.On<POSelect>(select => Ui.Click(select, "cmdCancel"));
                    Ui.Click(Globals.formNav, "buttonReceivables");
                });
                // Only mary's scan is stored; john's was refused.
                Assert.Single(standIn.Operations.Scans);
            }
        }

        /// <summary>
        /// Queues searching every open PO on POSelect and opening the one at that place.
        /// </summary>
        private static void OpenPO(int index)
        {
            // Both filters are cleared so that the search lists every open PO, and index picks the
            // PO by its place in that list.
            Ui.On<POSelect>(select =>
            {
                Ui.Type(select, "txtVendor", "");
                Ui.Type(select, "txtItem", "");
                Ui.Click(select, "cmdSearch");
                Ui.Field<ComboBox>(select, "cmbPONumber").SelectedIndex = index;
                Ui.Click(select, "cmdOK");
            });
        }
    }
}
