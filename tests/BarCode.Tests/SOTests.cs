using System.Windows.Forms;
using Xunit;

namespace BarCode.Tests
{
    public class SOTests
    {
        [Fact]
        public void SOIsPickedBinByBinUntilItIsComplete()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    Ui.On<SOSelect>(select =>
                    {
                        // Checked means the order number is scanned into txtSONumber; the second
                        // test clears it and picks the order from a search list instead.
                        Ui.Field<CheckBox>(select, "chkScanInfo").Checked = true;
                        // The trailing carriage return acts as the scanner's Enter and submits the
                        // number; an unknown order keeps the select screen up with the error, so a
                        // second number can be typed.
                        Ui.Type(select, "txtSONumber", "9999\r");
                        Assert.Equal("Invalid sales order number.", Ui.Text(select, "lblMessage"));
                        Ui.Type(select, "txtSONumber", "5001\r");
                    });
                    Ui.On<SOWarehouseBin>(bin =>
                    {
                        Assert.Equal("SO #5001", Ui.Text(bin, "lblSONumber"));
                        // The screen proposes where the first line to pick is held, WIDGET in
                        // MAIN/A1.
                        Assert.Equal("Go to warehouse MAIN, bin A1.", Ui.Text(bin, "lblMessage"));
                        Ui.Type(bin, "txtWarehouse", "NORTH\r");
                        // Warehouse and bin are checked together once the bin is entered, so the
                        // wrong warehouse is only reported after this line.
                        Ui.Type(bin, "txtBin", "A1\r");
                        Assert.Equal("Invalid warehouse.", Ui.Text(bin, "lblMessage"));
                        Ui.Type(bin, "txtWarehouse", "MAIN\r");
                        Ui.Type(bin, "txtBin", "E1\r");
                        Assert.Equal("Invalid bin.", Ui.Text(bin, "lblMessage"));
                        // Lowercase a1 is accepted as A1, so the bin match ignores case.
                        Ui.Type(bin, "txtBin", "a1\r");
                    });
                    Ui.On<SOScan>(scan =>
                    {
                        Assert.Equal("Scan 5 of item WIDGET", Ui.Text(scan, "lblMessage"));
                        Ui.Type(scan, "txtQty", "2");
                        // Cross Ref opens the item search, which the next queued handler answers;
                        // picking WIDGET there scans the 2 in Qty, leaving 3 of the 5 ordered, as
                        // the message shows.
                        Ui.Click(scan, "cmdCrossRef");
                        Assert.Equal("2 of WIDGET scanned\r\nScan 3 of item WIDGET", Ui.Text(scan, "lblMessage"));
                        // An item that is not on the order is refused and nothing is scanned.
                        Ui.Type(scan, "txtItem", "PAPER\r");
                        Assert.Equal("Item PAPER not found on sales order.", Ui.Text(scan, "lblMessage"));
                        Ui.Type(scan, "txtQty", "3");
                        // Lowercase widget matches WIDGET; the last 3 finish the line in A1, so
                        // the bin screen opens again for the next line.
                        Ui.Type(scan, "txtItem", "widget\r");
                    });
                    // The search lists the order's items only.
                    Ui.On<CrossReferenceItem>(search =>
                    {
                        // E matches both item codes, and only the order's two lines are listed,
                        // WIDGET first.
                        Ui.Type(search, "txtItem", "E\r");
                        ListView found = Ui.Field<ListView>(search, "lvItems");
                        Assert.Equal("WIDGET GADGET", found.Items[0].Text + " " + found.Items[1].Text);
                        Assert.Equal(2, found.Items.Count);
                        Ui.Select(search, "lvItems", 0);
                        Ui.Click(search, "cmdOK");
                    });
                    Ui.On<SOWarehouseBin>(bin =>
                    {
                        // With WIDGET done, the next line to pick is GADGET in MAIN/A2.
                        Assert.Equal("Go to warehouse MAIN, bin A2.", Ui.Text(bin, "lblMessage"));
                        Ui.Type(bin, "txtWarehouse", "MAIN\r");
                        Ui.Type(bin, "txtBin", "A2\r");
                    });
                    Ui.On<SOScan>(scan =>
                    {
                        Assert.Equal("Scan 2 of item GADGET", Ui.Text(scan, "lblMessage"));
                        Ui.Type(scan, "txtQty", "3");
                        Ui.Type(scan, "txtItem", "GADGET\r");
                        // 3 is refused because only 2 GADGET remain for this warehouse.
                        Assert.Equal("Item GADGET, Quantity of 3 would exceed quanity ordered for this warehouse.", Ui.Text(scan, "lblMessage"));
                        Ui.Type(scan, "txtQty", "2");
                        // 2 completes the order, so the select screen comes back with the
                        // all-scanned message.
                        Ui.Type(scan, "txtItem", "GADGET\r");
                    });
                    Ui.On<SOSelect>(select =>
                    {
                        Assert.Equal("All items on sales order 5001 have been scanned.", Ui.Text(select, "lblMessage"));
                        Ui.Click(select, "cmdCancel");
                    });
                    Ui.Click(Globals.formNav, "buttonSalesOrders");
                });
                // Three scans remain: 2 and 3 of WIDGET and 2 of GADGET; refused scans add none.
                Assert.Equal(3, standIn.Operations.Scans.Count);
            }
        }

        [Fact]
        public void SerializedLinesNeedASerialOfThisBinNotScannedAndAllocated()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    Ui.On<SOSelect>(select =>
                    {
                        // Unchecked switches to choosing the order from a search result list.
                        Ui.Field<CheckBox>(select, "chkScanInfo").Checked = false;
                        // The customer text is lowercase and still finds exactly one order, so the
                        // search ignores case.
                        Ui.Type(select, "txtCustomer", "contoso");
                        Ui.Click(select, "cmdSearch");
                        ComboBox numbers = Ui.Field<ComboBox>(select, "cmbSONumber");
                        Assert.Single(numbers.Items);
                        numbers.SelectedIndex = 0;
                        Ui.Click(select, "cmdOK");
                    });
                    // ScanLocation only queues the bin screen's handler; nothing is typed until
                    // that screen opens.
                    ScanLocation("MAIN", "A1");
                    Ui.On<SOScan>(scan =>
                    {
                        Ui.Type(scan, "txtItem", "PRN-100\r");
                        // PRN-100 is serialized, so entering the item alone asks for a serial.
                        Assert.Equal("Serial number required.", Ui.Text(scan, "lblMessage"));
                        Ui.Type(scan, "txtSerial", "PRN-S004\r");
                        // A serial held in another location is refused for this bin.
                        Assert.Equal("The item with serial number PRN-S004 is not located in this warehouse and bin.", Ui.Text(scan, "lblMessage"));
                        Ui.Type(scan, "txtSerial", "PRN-S001\r");
                        Assert.Equal("Ser #PRN-S001, Item PRN-100 scanned.\r\nScan 1 of item PRN-100", Ui.Text(scan, "lblMessage"));
                        Ui.Type(scan, "txtItem", "PRN-100\r");
                        // The duplicate check ignores case: prn-s001 matches the serial already
                        // scanned.
                        Ui.Type(scan, "txtSerial", "prn-s001\r");
                        Assert.Equal("Serial number prn-s001 has already been scanned.", Ui.Text(scan, "lblMessage"));
                        // With the service out of reach, Next Bin shows the error and stays.
                        standIn.LogInUnreachable("john");
                        // The click cannot reach the service and opens the Error screen, which the
                        // Error handler queued next answers.
                        Ui.Click(scan, "cmdNextBin");
                        Assert.True(scan.Visible);
                        standIn.LogIn("john");
                        // Logged back in, Next Bin succeeds and reopens the bin screen.
                        Ui.Click(scan, "cmdNextBin");
                    });
                    Ui.On<Error>(error => Ui.Click(error, "buttonOk"));
                    Ui.On<SOWarehouseBin>(bin =>
                    {
                        // The screen still proposes MAIN/A1, but the operator goes to A2, which is
                        // accepted.
                        Assert.Equal("Go to warehouse MAIN, bin A1.", Ui.Text(bin, "lblMessage"));
                        Ui.Type(bin, "txtWarehouse", "MAIN\r");
                        Ui.Type(bin, "txtBin", "A2\r");
                    });
                    Ui.On<SOScan>(scan =>
                    {
                        Ui.Type(scan, "txtItem", "SCAN-200\r");
                        Ui.Type(scan, "txtSerial", "SC-1001\r");
                        // SC-1001 is refused because other serials are allocated on this order;
                        // the allocated SC-1002 is then accepted and the bin screen returns.
                        Assert.Equal("Serial number SC-1001 cannot be used because other serial numbers have been allocated on this sales order.", Ui.Text(scan, "lblMessage"));
                        Ui.Type(scan, "txtSerial", "SC-1002\r");
                    });
                    Ui.On<SOWarehouseBin>(bin =>
                    {
                        // A1 is proposed again for what remains there; Back returns to the select
                        // screen.
                        Assert.Equal("Go to warehouse MAIN, bin A1.", Ui.Text(bin, "lblMessage"));
                        Ui.Click(bin, "cmdBack");
                    });
                    Ui.On<SOSelect>(select => Ui.Click(select, "cmdCancel"));
                    Ui.Click(Globals.formNav, "buttonSalesOrders");
                });
                // Two scans remain: PRN-S001 and SC-1002.
                Assert.Equal(2, standIn.Operations.Scans.Count);
            }
        }

        [Fact]
        public void DetailsListTheLinesAndScansZeroOutRemovesOneAndACheckedOutSOIsInUse()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    Ui.On<SOSelect>(select =>
                    {
                        Ui.Field<CheckBox>(select, "chkScanInfo").Checked = true;
                        Ui.Type(select, "txtSONumber", "5001\r");
                    });
                    ScanLocation("MAIN", "A1");
                    Ui.On<SOScan>(scan =>
                    {
                        Ui.Type(scan, "txtQty", "2");
                        Ui.Type(scan, "txtItem", "WIDGET\r");
                        // Details opens the order's lines, including the 2 just scanned.
                        Ui.Click(scan, "cmdDetails");
                    });
                    Ui.On<SODetails>(details =>
                    {
                        Assert.Equal("Northwind Traders", Ui.Text(details, "lblCustomer"));
                        ListViewItem widget = Ui.Field<ListView>(details, "lvDetails").Items[0];
                        // The row's columns are joined with spaces so that one assert covers them.
                        Assert.Equal("WIDGET 3 2", widget.Text + " " + widget.SubItems[1].Text + " " + widget.SubItems[2].Text);
                        Ui.Select(details, "lvDetails", 0);
                        // This Details button opens the scans of the selected line.
                        Ui.Click(details, "cmdDetails");
                    });
                    Ui.On<SOItemDetails>(item =>
                    {
                        Assert.Equal("Ordered: 5", Ui.Text(item, "lblOrdered"));
                        Assert.Equal("Scanned: 2", Ui.Text(item, "lblScanned"));
                        ListViewItem scanned = Ui.Field<ListView>(item, "lvDetails").Items[0];
                        Assert.Equal("2 MAIN A1", scanned.Text + " " + scanned.SubItems[1].Text + " " + scanned.SubItems[2].Text);
                        Ui.Select(item, "lvDetails", 0);
                        // Zero Out removes the selected scan, so the list empties and the count
                        // drops from 2 to 0.
                        Ui.Click(item, "cmdZeroOut");
                        Assert.Empty(Ui.Field<ListView>(item, "lvDetails").Items);
                        Assert.Equal("Scanned: 0", Ui.Text(item, "lblScanned"));
                        Ui.Click(item, "cmdBack");
                    });
                    Ui.On<SODetails>(details =>
                    {
                        // Back on the lines list, the scanned column reflects the removed scan.
                        Assert.Equal("0", Ui.Field<ListView>(details, "lvDetails").Items[0].SubItems[2].Text);
                        Ui.Click(details, "cmdBack");
                    });
                    Ui.On<SOScan>(scan => Ui.Click(scan, "cmdNextSO"));
                    // Next SO returns to the select screen, where a second order is entered.
                    Ui.On<SOSelect>(select => Ui.Type(select, "txtSONumber", "5003\r"));
                    ScanLocation("MAIN", "A2");
                    Ui.On<SOScan>(scan =>
                    {
                        Ui.Type(scan, "txtItem", "PAPER\r");
                        // Another user has the order checked out, so the scan is refused with this
                        // message.
                        Assert.Equal("Sales order 5003 is checked out by pete.", Ui.Text(scan, "lblMessage"));
                        // Next SO shows the same checkout message in a message box, which the
                        // OnMessage handler queued next answers with OK.
                        Ui.Click(scan, "cmdNextSO");
                    });
                    Ui.OnMessage("Sales order 5003 is checked out by pete.", DialogResult.OK);
                    Ui.On<SOSelect>(select => Ui.Click(select, "cmdCancel"));
                    Ui.Click(Globals.formNav, "buttonSalesOrders");
                });
                // No scans remain: the only one was zeroed out and the scan on the checked-out
                // order was refused.
                Assert.Empty(standIn.Operations.Scans);
            }
        }

        /// <summary>
        /// Queues scanning the warehouse and bin on SOWarehouseBin.
        /// </summary>
        private static void ScanLocation(string warehouse, string bin)
        {
            // Each call queues one handler, so consecutive calls cover consecutive openings of the
            // bin screen.
            Ui.On<SOWarehouseBin>(location =>
            {
                Ui.Type(location, "txtWarehouse", warehouse + "\r");
                Ui.Type(location, "txtBin", bin + "\r");
            });
        }
    }
}
