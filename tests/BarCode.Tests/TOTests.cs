extern alias standin;

using System.Windows.Forms;
using Xunit;
using Operations = standin::DALRETIXStandIn.Operations;

namespace BarCode.Tests
{
    public class TOTests
    {
        [Fact]
        public void TOIsPickedUpPutAwayAndPosted()
        {
            // The number box takes a scan as soon as the screen first opens.
            Assert.True(Ui.Field<TextBox>(new TOSelect(), "txtTONumber").Enabled);
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    Ui.On<TOSelect>(select =>
                    {
                        UseOrder(select, true);
                        // An unknown number keeps the select screen up with the error, so a second
                        // number can be typed.
                        Ui.Type(select, "txtTONumber", "7999\r");
                        Assert.Equal("Invalid transfer order number.", Ui.Text(select, "lblMessage"));
                        Ui.Type(select, "txtTONumber", "7002\r");
                    });
                    // The menu offers pick-up, put-away and post; pick-up comes first.
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdPickUp"));
                    Ui.On<TOWarehouseBin>(bin =>
                    {
                        // The location screen proposes the first pick: 4 of GADGET from MAIN/A2.
                        Assert.Equal("Pick up 4 of GADGET from MAIN/A2.", Ui.Text(bin, "lblMessage"));
                        Ui.Type(bin, "txtWarehouse", "MAIN\r");
                        Ui.Type(bin, "txtBin", "B1\r");
                        // A wrong bin puts the error above the instruction, which remains.
                        Assert.Equal("Invalid Whs/Bin\r\nPick up 4 of GADGET from MAIN/A2.", Ui.Text(bin, "lblMessage"));
                        Ui.Type(bin, "txtWarehouse", "MAIN\r");
                        Ui.Type(bin, "txtBin", "A2\r");
                    });
                    Ui.On<TOScanItems>(scan =>
                    {
                        Assert.Equal("Pick from: MAIN/A2", Ui.Text(scan, "lblWhsBin"));
                        Ui.Type(scan, "txtQty", "4");
                        // Picking all 4 finishes GADGET, so the location screen opens again for
                        // the next item.
                        Ui.Type(scan, "txtItem", "GADGET\r");
                    });
                    // The next item waits in another bin: back to the location screen.
                    Ui.On<TOWarehouseBin>(bin =>
                    {
                        // WIDGET is held in a different warehouse, EAST/E1.
                        Assert.Equal("Pick up 3 of WIDGET from EAST/E1.", Ui.Text(bin, "lblMessage"));
                        Ui.Type(bin, "txtWarehouse", "EAST\r");
                        Ui.Type(bin, "txtBin", "E1\r");
                    });
                    Ui.On<TOScanItems>(scan =>
                    {
                        Ui.Type(scan, "txtQty", "3");
                        Ui.Type(scan, "txtItem", "WIDGET\r");
                    });
                    Ui.On<TOWarehouseBin>(bin =>
                    {
                        // With both lines picked, the location screen reports that nothing is left
                        // to pick.
                        Assert.Equal("Nothing left to pick up on transfer order 7002.", Ui.Text(bin, "lblMessage"));
                        Ui.Click(bin, "cmdBack");
                    });
                    Ui.On<TOPickPut>(menu =>
                    {
                        Assert.Equal("TO #7002", Ui.Text(menu, "lblTONumber"));
                        Ui.Click(menu, "cmdPutAway");
                    });
                    Ui.On<TOWarehouseBin>(bin =>
                    {
                        // In put-away mode the label reads Destination, and the all-in-one button
                        // names the order's destination bin.
                        Assert.Equal("Destination", Ui.Text(bin, "lblSrcDest"));
                        Assert.Equal("Put all items in MAIN/B1", Ui.Text(bin, "cmdAllInOneBin"));
                        Ui.Click(bin, "cmdBack");
                    });
                    // An ad-hoc transfer opened meanwhile offers no order's all-in-one button.
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdBack"));
                    Ui.On<TOSelect>(select =>
                    {
                        // Ad-hoc mode opens the menu without an order.
                        Ui.Field<RadioButton>(select, "optAdHoc").Checked = true;
                        Ui.Click(select, "cmdOK");
                    });
                    Ui.On<TOPickPut>(menu =>
                    {
                        // No order is chosen, so TOID is 0 while the ad-hoc transfer is open.
                        Assert.Equal(0, Globals.formTOSelect.TOID);
                        Ui.Click(menu, "cmdPutAway");
                    });
                    Ui.On<TOWarehouseBin>(bin =>
                    {
                        // Without an order there is no single destination, so the all-in-one
                        // button is hidden.
                        Assert.False(Ui.Field<Control>(bin, "cmdAllInOneBin").Visible);
                        Ui.Click(bin, "cmdBack");
                    });
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdBack"));
                    Ui.On<TOSelect>(select =>
                    {
                        // Reopening 7002 continues from the picks already made, since the put-away
                        // below uses them.
                        UseOrder(select, true);
                        Ui.Type(select, "txtTONumber", "7002\r");
                    });
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdPutAway"));
                    Ui.On<TOWarehouseBin>(bin =>
                    {
                        Ui.Type(bin, "txtWarehouse", "MAIN\r");
                        Ui.Type(bin, "txtBin", "B1\r");
                    });
                    Ui.On<TOScanItems>(scan =>
                    {
                        Assert.Equal("Put in: MAIN/B1", Ui.Text(scan, "lblWhsBin"));
                        Ui.Type(scan, "txtQty", "2");
                        Ui.Type(scan, "txtItem", "GADGET\r");
                        // Of the 4 GADGET picked, 2 are now put away, so the instruction asks for
                        // the remaining 2.
                        Assert.Equal("2 of GADGET scanned.\r\nPut away 2 of GADGET in MAIN/B1.", Ui.Text(scan, "lblMessage"));
                        // With the service out of reach, Pick/Put and Next Bin show the error and stay.
                        standIn.LogInUnreachable("john");
                        // Each failing click opens its own Error screen, hence the two Error
                        // handlers queued next; the screen stays open and stays in put-away mode.
                        Ui.Click(scan, "cmdPickPut");
                        Ui.Click(scan, "cmdNextBin");
                        Assert.True(scan.Visible);
                        Assert.False(Globals.formTOSelect.PickUpMode);
                        standIn.LogIn("john");
                        // Logged back in, Next Bin reaches the location screen.
                        Ui.Click(scan, "cmdNextBin");
                    });
                    Ui.On<Error>(error => Ui.Click(error, "buttonOk"));
                    Ui.On<Error>(error => Ui.Click(error, "buttonOk"));
                    Ui.On<TOWarehouseBin>(bin =>
                    {
                        standIn.LogInUnreachable("john");
                        // This failure's Error screen is answered by the Error handler queued
                        // after this one.
                        Ui.Click(bin, "cmdAllInOneBin");
                        standIn.LogIn("john");
                        // The button puts everything that is left, 2 GADGET and 3 WIDGET, into
                        // MAIN/B1, so nothing remains to put away.
                        Ui.Click(bin, "cmdAllInOneBin");
                        Assert.Equal("Nothing left to put away on transfer order 7002.", Ui.Text(bin, "lblMessage"));
                        Ui.Click(bin, "cmdBack");
                    });
                    Ui.On<Error>(error => Ui.Click(error, "buttonOk"));
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdPost"));
                    // Post asks for confirmation; Yes posts, a second box reports success, and the
                    // select screen returns.
                    Ui.OnMessage("Are you sure you want to post the scanned items for transfer order #7002?", DialogResult.Yes);
                    Ui.OnMessage("Items scanned on transfer order #7002 have been posted.", DialogResult.OK);
                    Ui.On<TOSelect>(select => Ui.Click(select, "cmdCancel"));
                    Ui.Click(Globals.formNav, "buttonTransfers");
                });
                Operations operations = standIn.Operations;
                // Posting closes the order stored at index 1 of the sample data.
                Assert.True(operations.Data.TransferOrders[1].Closed);
                // The 4 GADGET moved from A2 to B1, 2 by scan and 2 by the all-in-one button, and
                // the 3 WIDGET moved from E1 to B1.
                Assert.Equal(26, operations.Data.Stock.Find(s => s.Item == "GADGET" && s.Bin == "A2").Quantity);
                Assert.Equal(4, operations.Data.Stock.Find(s => s.Item == "GADGET" && s.Bin == "B1").Quantity);
                Assert.Equal(7, operations.Data.Stock.Find(s => s.Item == "WIDGET" && s.Bin == "E1").Quantity);
                // The ad-hoc test moves 2 WIDGET and ends B1 at 22, so both tests start B1 at 20:
                // 20 + 3 = 23.
                Assert.Equal(23, operations.Data.Stock.Find(s => s.Item == "WIDGET" && s.Bin == "B1").Quantity);
            }
        }

        [Fact]
        public void DetailsShowTheScansZeroOutRemovesOnePostNeedsEverythingPutAwayAndACheckedOutTOIsInUse()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    Ui.On<TOSelect>(select =>
                    {
                        // Unchecked, the order comes from the search list instead of a scanned
                        // number.
                        UseOrder(select, false);
                        Ui.Click(select, "cmdSearch");
                        ComboBox numbers = Ui.Field<ComboBox>(select, "cmbTONumber");
                        // The search lists three orders; the first is 7001, as the later post
                        // message shows.
                        Assert.Equal(3, numbers.Items.Count);
                        numbers.SelectedIndex = 0;
                        Ui.Click(select, "cmdOK");
                    });
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdPickUp"));
                    ScanLocation("MAIN", "A1");
                    Ui.On<TOScanItems>(scan =>
                    {
                        Ui.Type(scan, "txtQty", "2");
                        Ui.Type(scan, "txtItem", "WIDGET\r");
                        // The search, handled next, picks TONER-C. Qty is back at 1 after the
                        // WIDGET scan, and 1 would take the bin negative, so nothing is scanned
                        // and the WIDGET instruction follows.
                        Ui.Click(scan, "cmdCrossRef");
                        Assert.Equal("Scanning a qty of 1 of TONER-C from this whs/bin would cause inventory to go negative, which e-automate is set to not allow.\r\nPick up 3 of WIDGET from MAIN/A1.", Ui.Text(scan, "lblMessage"));
                        // Details opens after the search closes, so its handler is queued after
                        // the search's handler.
                        Ui.Click(scan, "cmdDetails");
                    });
                    // The search lists the order's items only.
                    Ui.On<CrossReferenceItem>(search =>
                    {
                        // Among the order's lines, toner matches only TONER-C.
                        Ui.Type(search, "txtItem", "toner\r");
                        Assert.Single(Ui.Field<ListView>(search, "lvItems").Items);
                        Ui.Select(search, "lvItems", 0);
                        Ui.Click(search, "cmdOK");
                    });
                    Ui.On<TODetails>(details =>
                    {
                        ListViewItem widget = Ui.Field<ListView>(details, "lvDetails").Items[0];
                        // The row's columns are joined with spaces so that one assert covers them.
                        Assert.Equal("WIDGET 3 MAIN EAST E1", widget.Text + " " + widget.SubItems[1].Text + " " + widget.SubItems[2].Text + " " + widget.SubItems[3].Text + " " + widget.SubItems[4].Text);
                        Ui.Select(details, "lvDetails", 0);
                        // Picked opens the line's pick scans, handled next, before Back closes the
                        // details.
                        Ui.Click(details, "cmdPicked");
                        Ui.Click(details, "cmdBack");
                    });
                    Ui.On<TODetailScans>(scans =>
                    {
                        Assert.Equal("Picked: 2", Ui.Text(scans, "lblScanned"));
                        ListViewItem picked = Ui.Field<ListView>(scans, "lvDetails").Items[0];
                        Assert.Equal("2 MAIN A1", picked.Text + " " + picked.SubItems[1].Text + " " + picked.SubItems[2].Text);
                        Ui.Select(scans, "lvDetails", 0);
                        // Zero Out removes the 2 picked, so the count drops to 0.
                        Ui.Click(scans, "cmdZeroOut");
                        Assert.Empty(Ui.Field<ListView>(scans, "lvDetails").Items);
                        Assert.Equal("Picked: 0", Ui.Text(scans, "lblScanned"));
                        Ui.Click(scans, "cmdBack");
                    });
                    Ui.On<TOScanItems>(scan =>
                    {
                        // This pick is never put away, which is why the post below is refused.
                        Ui.Type(scan, "txtItem", "WIDGET\r");
                        Ui.Click(scan, "cmdNextBin");
                    });
                    Ui.On<TOWarehouseBin>(bin => Ui.Click(bin, "cmdBack"));
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdPost"));
                    // Only part of the prompt is given, so OnMessage matches without the whole
                    // text.
                    Ui.OnMessage("post the scanned items for transfer order #7001?", DialogResult.Yes);
                    Ui.OnMessage("Transfer order #7001 could not be posted.  Not all items picked up have been put away.", DialogResult.OK);
                    // A Zero Out from the location screen's Details takes away its all-in-one button.
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdPutAway"));
                    Ui.On<TOWarehouseBin>(bin =>
                    {
                        // The button offers the order's destination, EAST/E1.
                        Assert.Equal("Put all items in EAST/E1", Ui.Text(bin, "cmdAllInOneBin"));
                        // The Details opened here zero out the remaining pick through the two
                        // handlers queued next, and once they close the button is hidden.
                        Ui.Click(bin, "cmdDetails");
                        Assert.False(Ui.Field<Control>(bin, "cmdAllInOneBin").Visible);
                        Ui.Click(bin, "cmdBack");
                    });
                    Ui.On<TODetails>(details =>
                    {
                        Ui.Select(details, "lvDetails", 0);
                        Ui.Click(details, "cmdPicked");
                        Ui.Click(details, "cmdBack");
                    });
                    Ui.On<TODetailScans>(scans =>
                    {
                        Ui.Select(scans, "lvDetails", 0);
                        Ui.Click(scans, "cmdZeroOut");
                        Ui.Click(scans, "cmdBack");
                    });
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdBack"));
                    Ui.On<TOSelect>(select =>
                    {
                        // Another user has 7003 checked out; the scan at E2 is refused, and Next
                        // TO reports the checkout in a message box.
                        UseOrder(select, true);
                        Ui.Type(select, "txtTONumber", "7003\r");
                    });
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdPickUp"));
                    ScanLocation("EAST", "E2");
                    Ui.On<TOScanItems>(scan =>
                    {
                        Ui.Type(scan, "txtItem", "PAPER\r");
                        Ui.Click(scan, "cmdNextTO");
                    });
                    Ui.OnMessage("Transfer order 7003 is checked out by pete.", DialogResult.OK);
                    Ui.On<TOSelect>(select => Ui.Click(select, "cmdCancel"));
                    Ui.Click(Globals.formNav, "buttonTransfers");
                });
                // No scans remain: both WIDGET picks were zeroed out and the scan on 7003 was
                // refused.
                Assert.Empty(standIn.Operations.Scans);
            }
        }

        [Fact]
        public void PickUpAndPutAwayAnswerEachResultWithItsMessage()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    Ui.On<TOSelect>(select =>
                    {
                        UseOrder(select, true);
                        Ui.Type(select, "txtTONumber", "7001\r");
                    });
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdPickUp"));
                    ScanLocation("MAIN", "A1");
                    Ui.On<TOScanItems>(scan =>
                    {
                        // StartsWith is used because an instruction line can follow the result
                        // message.
                        Assert.StartsWith("Item GADGET is not found on this transfer order for this warehouse.", Scan(scan, "1", "GADGET"));
                        // 6 is more than the WIDGET still to pick from this warehouse.
                        Assert.StartsWith("Item WIDGET, Quantity of 6 would exceed quanity remaining to be scanned from this warehouse.", Scan(scan, "6", "WIDGET"));
                        Assert.StartsWith("Scanning a qty of 9 of TONER-C", Scan(scan, "9", "TONER-C"));
                        Assert.StartsWith("Serial number required.", Scan(scan, "1", "PRN-100"));
                        Assert.StartsWith("Item PRN-100, Serial Number PRN-S004 does not exist in this whs/bin.", Serial(scan, "PRN-S004"));
                        Assert.StartsWith("Ser #PRN-S001, Item PRN-100 scanned.", Serial(scan, "PRN-S001"));
                        // A serial follows its item, so PRN-100 is entered again before each
                        // serial.
                        Scan(scan, "1", "PRN-100");
                        Assert.StartsWith("Item PRN-100, Serial Number PRN-S001 has already been scanned.", Serial(scan, "PRN-S001"));
                        Serial(scan, "PRN-S002");
                        Scan(scan, "2", "WIDGET");
                        // Pick/Put switches to put-away at the location queued next.
                        Ui.Click(scan, "cmdPickPut");
                    });
                    ScanLocation("EAST", "E1");
                    Ui.On<TOScanItems>(scan =>
                    {
                        Assert.StartsWith("Item PAPER has not been picked up.", Scan(scan, "1", "PAPER"));
                        // 3 is more than is destined for EAST/E1.
                        Assert.StartsWith("Cannot put away 3 of WIDGET.  This would exceed the quantity destined for this whs/bin.", Scan(scan, "3", "WIDGET"));
                        Assert.StartsWith("2 of WIDGET scanned.", Scan(scan, "2", "WIDGET"));
                        // 2 WIDGET were picked and 2 are now put away, so a further one is refused
                        // with this message.
                        Assert.StartsWith("All picked up items, WIDGET, have been put away.", Scan(scan, "1", "WIDGET"));
                        Scan(scan, "1", "PRN-100");
                        // PRN-S003 was never picked, so it cannot be put away.
                        Assert.StartsWith("Item PRN-100, Serial Number PRN-S003 has not been picked up.", Serial(scan, "PRN-S003"));
                        Scan(scan, "1", "PRN-100");
                        Assert.StartsWith("Ser #PRN-S001, Item PRN-100 scanned.", Serial(scan, "PRN-S001"));
                        Scan(scan, "1", "PRN-100");
                        Assert.StartsWith("Item PRN-100, Serial Number PRN-S001 has already been scanned.", Serial(scan, "PRN-S001"));
                        Ui.Click(scan, "cmdNextTO");
                    });
                    Ui.On<TOSelect>(select => Ui.Click(select, "cmdCancel"));
                    Ui.Click(Globals.formNav, "buttonTransfers");
                });
            }
        }

        [Fact]
        public void AdHocTransferIsPickedUpPutAwayListedAndPosted()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("mary");
                Ui.Run(() =>
                {
                    Ui.On<TOSelect>(select =>
                    {
                        Ui.Field<RadioButton>(select, "optAdHoc").Checked = true;
                        Ui.Click(select, "cmdOK");
                    });
                    // Posting with nothing scanned is refused, and the menu stays open.
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdPost"));
                    Ui.OnMessage("Are you sure you want to post the scanned items for the ad-hoc transfer?", DialogResult.Yes);
                    Ui.OnMessage("Ad-hoc transfer could not be posted.  Nothing has been scanned for ad-hoc transfer.", DialogResult.OK);
                    Ui.On<TOPickPut>(menu =>
                    {
                        Assert.Equal("Ad-Hoc Transfer", Ui.Text(menu, "lblTONumber"));
                        Ui.Click(menu, "cmdPickUp");
                    });
                    ScanLocation("MAIN", "A1");
                    Ui.On<TOScanItems>(scan =>
                    {
                        // No instruction follows an ad-hoc scan, so the message is compared whole.
                        Assert.Equal("2 of WIDGET scanned.", Scan(scan, "2", "WIDGET"));
                        Ui.Click(scan, "cmdPickPut");
                    });
                    ScanLocation("MAIN", "B1");
                    Ui.On<TOScanItems>(scan =>
                    {
                        Assert.Equal("Put in: MAIN/B1", Ui.Text(scan, "lblWhsBin"));
                        Assert.Equal("2 of WIDGET scanned.", Scan(scan, "2", "WIDGET"));
                        Ui.Click(scan, "cmdDetails");
                    });
                    Ui.On<TOAdHocDetailScans>(scans =>
                    {
                        ListViewItem picked = Ui.Field<ListView>(scans, "lvPickedUp").Items[0];
                        // Both lists are compared on the same columns, skipping SubItems[1].
                        Assert.Equal("WIDGET 2 MAIN A1", picked.Text + " " + picked.SubItems[2].Text + " " + picked.SubItems[3].Text + " " + picked.SubItems[4].Text);
                        ListViewItem put = Ui.Field<ListView>(scans, "lvPutAway").Items[0];
                        Assert.Equal("WIDGET 2 MAIN B1", put.Text + " " + put.SubItems[2].Text + " " + put.SubItems[3].Text + " " + put.SubItems[4].Text);
                        Ui.Click(scans, "cmdBack");
                    });
                    Ui.On<TOScanItems>(scan => Ui.Click(scan, "cmdNextBin"));
                    Ui.On<TOWarehouseBin>(bin => Ui.Click(bin, "cmdBack"));
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdPost"));
                    Ui.OnMessage("Are you sure you want to post the scanned items for the ad-hoc transfer?", DialogResult.Yes);
                    Ui.OnMessage("Items scanned on the ad-hoc transfer have been posted.", DialogResult.OK);
                    Ui.On<TOSelect>(select => Ui.Click(select, "cmdCancel"));
                    Ui.Click(Globals.formNav, "buttonTransfers");
                });
                // A1 held 50 WIDGET (51 would go negative in the next test), so moving 2 leaves
                // 48, and B1 goes from 20 to 22.
                Assert.Equal(48, standIn.Operations.Data.Stock.Find(s => s.Item == "WIDGET" && s.Bin == "A1").Quantity);
                Assert.Equal(22, standIn.Operations.Data.Stock.Find(s => s.Item == "WIDGET" && s.Bin == "B1").Quantity);
            }
        }

        [Fact]
        public void AdHocScansAnswerEachResultAndCanBeZeroedOutOrClearedAndMustAllBePutAway()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("pete");
                Ui.Run(() =>
                {
                    Ui.On<TOSelect>(select =>
                    {
                        Ui.Field<RadioButton>(select, "optAdHoc").Checked = true;
                        Ui.Click(select, "cmdOK");
                    });
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdPickUp"));
                    ScanLocation("MAIN", "A1");
                    Ui.On<TOScanItems>(scan =>
                    {
                        // Ad-hoc pick-up takes any valid item, so only an unknown item is refused
                        // here.
                        Assert.Equal("Item LAMP is not a valid item.", Scan(scan, "1", "LAMP"));
                        // 51 is one more than the 50 WIDGET that MAIN/A1 holds in the sample data.
                        Assert.StartsWith("Scanning a qty of 51 of WIDGET", Scan(scan, "51", "WIDGET"));
                        Assert.Equal("Serial number required.", Scan(scan, "1", "PRN-100"));
                        Assert.Equal("Item PRN-100, Serial Number PRN-S004 does not exist in this whs/bin.", Serial(scan, "PRN-S004"));
                        Serial(scan, "PRN-S001");
                        Scan(scan, "1", "PRN-100");
                        Assert.Equal("Item PRN-100, Serial Number PRN-S001 has already been scanned.", Serial(scan, "PRN-S001"));
                        // With PRN-S001 and 3 WIDGET picked, the pick list has two rows.
                        Scan(scan, "3", "WIDGET");
                        Ui.Click(scan, "cmdPickPut");
                    });
                    ScanLocation("MAIN", "B1");
                    Ui.On<TOScanItems>(scan =>
                    {
                        Assert.Equal("Item GADGET has not been picked up.", Scan(scan, "1", "GADGET"));
                        // 4 is more than the 3 WIDGET picked.
                        Assert.Equal("Not enough of item WIDGET has been picked up to put away this quantity.", Scan(scan, "4", "WIDGET"));
                        Scan(scan, "3", "WIDGET");
                        // All 3 are put away, so a further one is refused.
                        Assert.Equal("All picked up items, WIDGET, have been put away.", Scan(scan, "1", "WIDGET"));
                        Ui.Click(scan, "cmdDetails");
                    });
                    Ui.On<TOAdHocDetailScans>(scans =>
                    {
                        // A pick-up already put away stays; the put-away can go.
                        Ui.Select(scans, "lvPickedUp", 1);
                        // The pick at row 1 is already put away, so it is refused; the message box
                        // is answered by the OnMessage handler queued below.
                        Ui.Click(scans, "cmdZeroOut");
                        // The put-away list is on the second tab.
                        Ui.Field<TabControl>(scans, "tabControl1").SelectedIndex = 1;
                        Ui.Select(scans, "lvPutAway", 0);
                        // Zeroing the put-away leaves 3 WIDGET picked with nothing put away.
                        Ui.Click(scans, "cmdZeroOut");
                        Assert.Empty(Ui.Field<ListView>(scans, "lvPutAway").Items);
                        Ui.Click(scans, "cmdBack");
                    });
                    Ui.OnMessage("Zero out the put-away first.", DialogResult.OK);
                    Ui.On<TOScanItems>(scan => Ui.Click(scan, "cmdNextBin"));
                    Ui.On<TOWarehouseBin>(bin => Ui.Click(bin, "cmdBack"));
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdPost"));
                    Ui.OnMessage("Are you sure you want to post", DialogResult.Yes);
                    // Post is refused because the picked WIDGET has no put-away.
                    Ui.OnMessage("Ad-hoc transfer could not be posted.  Not all items picked up have been put away.", DialogResult.OK);
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdDetails"));
                    Ui.On<TOAdHocDetailScans>(scans =>
                    {
                        // Clear All asks for confirmation; the first answer queued is No, so both
                        // picks stay.
                        Ui.Click(scans, "cmdClearAll");
                        Assert.Equal(2, Ui.Field<ListView>(scans, "lvPickedUp").Items.Count);
                        // With the service out of reach, the error is shown.
                        standIn.LogInUnreachable("pete");
                        // The answer is Yes but the service is unreachable, so the Error screen
                        // shows and the list stays.
                        Ui.Click(scans, "cmdClearAll");
                        standIn.LogIn("pete");
                        // Yes again, with the service back, clears every pick.
                        Ui.Click(scans, "cmdClearAll");
                        Assert.Empty(Ui.Field<ListView>(scans, "lvPickedUp").Items);
                        Ui.Click(scans, "cmdBack");
                    });
                    Ui.OnMessage("Are you sure you want to clear all ad-hoc scans?", DialogResult.No);
                    Ui.OnMessage("Are you sure you want to clear all ad-hoc scans?", DialogResult.Yes);
                    Ui.On<Error>(error => Ui.Click(error, "buttonOk"));
                    Ui.OnMessage("Are you sure you want to clear all ad-hoc scans?", DialogResult.Yes);
                    Ui.On<TOPickPut>(menu => Ui.Click(menu, "cmdBack"));
                    Ui.On<TOSelect>(select => Ui.Click(select, "cmdCancel"));
                    Ui.Click(Globals.formNav, "buttonTransfers");
                });
                // After the zero-out and the clear, no scans remain on the service.
                Assert.Empty(standIn.Operations.Scans);
            }
        }

        /// <summary>
        /// Chooses "Use transfer order", by scanned number or from the list.
        /// </summary>
        private static void UseOrder(TOSelect select, bool bScan)
        {
            // bScan true means the number is scanned into txtTONumber; false means it is picked
            // from the search list.
            Ui.Field<RadioButton>(select, "optUseTO").Checked = true;
            Ui.Field<CheckBox>(select, "chkScanInfo").Checked = bScan;
        }

        /// <summary>
        /// The quantity is typed first because the item's carriage return submits the scan with
        /// whatever Qty holds.
        /// </summary>
        private static string Scan(TOScanItems scan, string quantity, string item)
        {
            Ui.Type(scan, "txtQty", quantity);
            Ui.Type(scan, "txtItem", item + "\r");
            // The message label holds the scan's answer, and an instruction may follow it on a new
            // line.
            return Ui.Text(scan, "lblMessage");
        }

        /// <summary>
        /// Used after an item that asked for a serial; the serial's carriage return completes the
        /// scan.
        /// </summary>
        private static string Serial(TOScanItems scan, string serial)
        {
            Ui.Type(scan, "txtSerial", serial + "\r");
            return Ui.Text(scan, "lblMessage");
        }

        /// <summary>
        /// Queues scanning the warehouse and bin on TOWarehouseBin.
        /// </summary>
        private static void ScanLocation(string warehouse, string bin)
        {
            // Queues one handler for the next opening of the location screen; nothing is typed
            // until that screen opens.
            Ui.On<TOWarehouseBin>(location =>
            {
                Ui.Type(location, "txtWarehouse", warehouse + "\r");
                Ui.Type(location, "txtBin", bin + "\r");
            });
        }
    }
}
