extern alias standin;

using System.Drawing;
using System.Windows.Forms;
using Xunit;
using CountTotal = standin::DALRETIXStandIn.CountTotal;

namespace BarCode.Tests
{
    public class PhysicalTests
    {
        [Fact]
        public void SyncListsTheSheetsAndUploadsTheCounts()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    // Sync runs before any sheet is opened; the handler it queues answers the
                    // Transfer successful box.
                    Sync();
                    ListView sheets = Ui.Field<ListView>(Globals.formPhysical, "listViewPhysical");
                    Assert.Equal(2, sheets.Items.Count);
                    Assert.Equal("PI-0001", sheets.Items[0].Text);
                    Assert.Equal("Main warehouse", sheets.Items[0].SubItems[1].Text);

                    // Sheet 0 is PI-0001, and MAIN/A2 is one of its bins.
                    OpenSheet(0, "MAIN", "A2");
                    Ui.On<PhysicalScan>(scan =>
                    {
                        Ui.Type(scan, "textQty", "7");
                        // Lower-case paper is matched to the sheet's PAPER item, whose unit, CS,
                        // follows the count.
                        Ui.Type(scan, "textItem", "paper\r");
                        Assert.Equal("Count = 7   CS", Ui.Text(scan, "labelProgress"));
                        Ui.Click(scan, "buttonExit");
                    });
                    Ui.Click(Globals.formNav, "buttonPhysical");
                    // This sync uploads the count of 7. The next one runs with the service out of
                    // reach and opens Error instead of the success box.
                    Sync();
                    // A failure shows the Error dialog.
                    standIn.LogInUnreachable("john");
                    Ui.On<Error>(error => Ui.Click(error, "buttonOk"));
                    Ui.Click(Globals.formNav, "buttonSynchronize");
                });
                CountTotal total = standIn.Operations.Counted.Find(t => t.Item == "PAPER");
                // The uploaded total keeps the sheet, warehouse, bin and count: PI-0001, MAIN/A2
                // and 7.
                Assert.Equal("PI-0001 MAIN/A2 7", total.Sheet + " " + total.Warehouse + "/" + total.Bin + " " + total.Count);
            }
        }

        [Fact]
        public void CountingAddsUpUndoesAndRejectsABadQuantity()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    Sync();
                    Ui.On<Physical>(sheets =>
                    {
                        // No row chosen (Mono's list may focus one by itself).
                        ListView list = Ui.Field<ListView>(sheets, "listViewPhysical");
                        // Clearing the focus leaves no sheet chosen, so buttonSelect turns
                        // labelSelect Firebrick. Physical stays up for the next queued handler,
                        // which cancels.
                        if (list.FocusedItem != null)
                            list.FocusedItem.Focused = false;
                        Ui.Click(sheets, "buttonSelect");
                        Assert.Equal(Color.Firebrick, Ui.Field<Label>(sheets, "labelSelect").ForeColor);
                    });
                    Ui.On<Physical>(sheets => Ui.Click(sheets, "buttonCancel"));
                    Ui.Click(Globals.formNav, "buttonPhysical");

                    OpenSheet(0, "MAIN", "A1");
                    Ui.On<PhysicalScan>(scan =>
                    {
                        Assert.False(Ui.Field<Control>(scan, "buttonUndo").Enabled);
                        Ui.Type(scan, "textQty", "3");
                        Ui.Type(scan, "textItem", "WIDGET\r");
                        Ui.Type(scan, "textQty", "2");
                        Ui.Type(scan, "textItem", "WIDGET\r");
                        // WIDGET counts of 3 and then 2 add up to 5. Undo takes back the last 2,
                        // leaving 3, and disables itself, so only one step can be undone.
                        Assert.Equal("Count = 5   EA", Ui.Text(scan, "labelProgress"));
                        Ui.Click(scan, "buttonUndo");
                        Assert.Equal("Undid last scan.   Count = 3", Ui.Text(scan, "labelProgress"));
                        Assert.False(Ui.Field<Control>(scan, "buttonUndo").Enabled);
                        Ui.Type(scan, "textQty", "two");
                        Ui.Type(scan, "textItem", "WIDGET\r");
                        // The quantity that is not a number is refused with this label, trailing
                        // newline included.
                        Assert.Equal("Invalid Qty!\n", Ui.Text(scan, "labelProgress"));
                        Ui.Type(scan, "textQty", "2");
                        Ui.Type(scan, "textItem", "GIZMO\r");
                        // GIZMO at 2 is not on the sheet. Answering No to the serialized prompt
                        // counts it in A1 with 2, as the final totals show. buttonNew then opens
                        // WarehouseBin to choose another bin.
                        Ui.Click(scan, "buttonNew");
                    });
                    Ui.OnMessage("Item not in count.  Is this item serialized?", DialogResult.No);
                    // A pair that is not on the sheet is refused.
                    Ui.On<WarehouseBin>(bin =>
                    {
                        Ui.Type(bin, "textBoxWarehouse", "MAIN\r");
                        // MAIN/E1 is not on the sheet, so No Match Found is shown and WarehouseBin
                        // waits for the next handler, which enters B1.
                        Ui.Type(bin, "textBoxBin", "E1\r");
                    });
                    Ui.OnMessage("No Match Found!", DialogResult.OK);
                    Ui.On<WarehouseBin>(bin =>
                    {
                        Ui.Type(bin, "textBoxWarehouse", "MAIN\r");
                        Ui.Type(bin, "textBoxBin", "B1\r");
                    });
                    Ui.On<PhysicalScan>(scan =>
                    {
                        Assert.Equal("B1", Ui.Text(scan, "labelBin"));
                        // WIDGET in B1 starts a separate total of 1, because counts are kept per
                        // bin.
                        Ui.Type(scan, "textItem", "WIDGET\r");
                        Assert.Equal("Count = 1   EA", Ui.Text(scan, "labelProgress"));
                        // Undo of an added item here keeps its count in the first bin.
                        Ui.Type(scan, "textQty", "5");
                        Ui.Type(scan, "textItem", "GIZMO\r");
                        Ui.Click(scan, "buttonUndo");
                        // Exit without syncing. The sync after Physical reopens uploads WIDGET 3
                        // in A1, WIDGET 1 in B1 and GIZMO 2 in A1, the values asserted below.
                        Ui.Click(scan, "buttonExit");
                    });
                    Ui.Click(Globals.formNav, "buttonPhysical");
                    Sync();
                });
                Assert.Equal(3, standIn.Operations.Counted.Find(t => t.Item == "WIDGET" && t.Bin == "A1").Count);
                Assert.Equal(1, standIn.Operations.Counted.Find(t => t.Item == "WIDGET" && t.Bin == "B1").Count);
                Assert.Equal(2, standIn.Operations.Counted.Find(t => t.Item == "GIZMO" && t.Bin == "A1").Count);
            }
        }

        [Fact]
        public void SerialsAreCountedOnceAndUnknownItemsAndSerialsAreAsked()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    Sync();
                    OpenSheet(0, "MAIN", "A1");
                    Ui.On<PhysicalScan>(scan =>
                    {
                        Ui.Type(scan, "textItem", "PRN-100\r");
                        // PRN-100 is serialized on the sheet, so Enter only asks for the serial.
                        // buttonClear hides the serial box and enables the item box again.
                        Assert.Equal("Scan the serial number", Ui.Text(scan, "labelProgress"));
                        Ui.Click(scan, "buttonClear");
                        Assert.False(Ui.Field<TextBox>(scan, "textSerial").Visible);
                        Assert.True(Ui.Field<TextBox>(scan, "textItem").Enabled);
                        Ui.Type(scan, "textItem", "PRN-100\r");
                        Ui.Type(scan, "textSerial", "prn-s001\r");
                        // The serial matches the sheet's PRN-S001 without regard to case, and the
                        // label echoes it as typed.
                        Assert.Equal("#prn-s001   EA", Ui.Text(scan, "labelProgress"));
                        Ui.Type(scan, "textItem", "PRN-100\r");
                        // Scanning PRN-S001 again raises the already-scanned box, the first queued
                        // answer. PRN-S999 is not on the sheet and is added after the Yes answer.
                        Ui.Type(scan, "textSerial", "PRN-S001\r");
                        Ui.Type(scan, "textItem", "PRN-100\r");
                        Ui.Type(scan, "textSerial", "PRN-S999\r");
                        Assert.Equal("Added   #PRN-S999", Ui.Text(scan, "labelProgress"));
                        // Undo of an added item's only serial, with its serial step open again.
                        Ui.Type(scan, "textItem", "fan\r");
                        // fan is not on the sheet. Yes to the serialized prompt and Yes to adding
                        // the serial count F1.
                        Ui.Type(scan, "textSerial", "F1\r");
                        Ui.Type(scan, "textItem", "FAN\r");
                        // FAN was typed again, which opens its serial step; undo removes F1 and
                        // closes that step.
                        Ui.Click(scan, "buttonUndo");
                        Assert.False(Ui.Field<TextBox>(scan, "textSerial").Visible);
                        // LAMP, answered No to the serialized prompt, is added as a plain item
                        // with a count of 1.
                        Ui.Type(scan, "textItem", "LAMP\r");
                        Assert.Equal("Added to count sheet", Ui.Text(scan, "labelProgress"));
                        // DESK is answered Cancel, so nothing is counted for it, as the final Null
                        // check confirms.
                        Ui.Type(scan, "textItem", "DESK\r");
                        Ui.Click(scan, "buttonExit");
                    });
                    // These answers are used in the order their boxes appear during the
                    // PhysicalScan handler above.
                    Ui.OnMessage("You have already scanned this item!", DialogResult.OK);
                    Ui.OnMessage("Serial number not in count.  Would you like to add?", DialogResult.Yes);
                    Ui.OnMessage("Item not in count.  Is this item serialized?", DialogResult.Yes);
                    Ui.OnMessage("Serial number not in count.  Would you like to add?", DialogResult.Yes);
                    Ui.OnMessage("Item not in count.  Is this item serialized?", DialogResult.No);
                    Ui.OnMessage("Item not in count.  Is this item serialized?", DialogResult.Cancel);
                    Ui.Click(Globals.formNav, "buttonPhysical");
                    Sync();
                });
                CountTotal printers = standIn.Operations.Counted.Find(t => t.Item == "PRN-100");
                Assert.Equal(2, printers.Count);
                // PRN-100 totals 2: the sheet serial is counted once despite two scans, plus the
                // added PRN-S999, in that order.
                Assert.Equal(new[] { "PRN-S001", "PRN-S999" }, printers.Serials.ToArray());
                Assert.Equal(1, standIn.Operations.Counted.Find(t => t.Item == "LAMP").Count);
                Assert.Null(standIn.Operations.Counted.Find(t => t.Item == "DESK"));
            }
        }

        [Fact]
        public void CrossReferenceSearchEntersTheChosenItem()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    Sync();
                    OpenSheet(0, "MAIN", "A1");
                    Ui.On<PhysicalScan>(scan => Ui.Click(scan, "cmdCrossRef"));
                    Ui.On<CrossReferenceItem>(search =>
                    {
                        // With the service out of reach, the error is shown.
                        standIn.LogInUnreachable("john");
                        // Enter in txtItem runs the search. The unreachable attempt opens Error,
                        // whose handler is queued after this one; the search after logging in
                        // again lists two toner items.
                        Ui.Type(search, "txtItem", "toner\r");
                        standIn.LogIn("john");
                        Ui.Type(search, "txtItem", "toner\r");
                        ListView found = Ui.Field<ListView>(search, "lvItems");
                        Assert.Equal(2, found.Items.Count);
                        Assert.Equal("TONER-C", found.Items[1].Text);
                        Assert.Equal("TC-1", found.Items[1].SubItems[2].Text);
                        Ui.Select(search, "lvItems", 1);
                        // Choosing TONER-C enters it on PhysicalScan. It is not on the sheet, so a
                        // not-in-count box follows, answered No.
                        Ui.Click(search, "cmdOK");
                    });
                    Ui.On<Error>(error => Ui.Click(error, "buttonOk"));
                    Ui.OnMessage("Item not in count.", DialogResult.No);
                    Ui.On<PhysicalScan>(scan =>
                    {
                        Assert.Equal("TONER-C", Ui.Text(scan, "labelProgressAbove"));
                        string counted = Ui.Text(scan, "labelProgress");
                        // Closed without a choice, the search enters nothing, not the last item.
                        Ui.Click(scan, "cmdCrossRef");
                        Assert.Equal(counted, Ui.Text(scan, "labelProgress"));
                        Ui.Click(scan, "buttonExit");
                    });
                    // Closes the second search window, opened by cmdCrossRef above, without making
                    // a choice.
                    Ui.On<CrossReferenceItem>(search => search.Close());
                    Ui.Click(Globals.formNav, "buttonPhysical");
                });
            }
        }

        private static void Sync()
        {
            // The success-box handler is queued before the click, so it is waiting when the sync
            // finishes.
            Ui.OnMessage("Transfer successful", DialogResult.OK);
            Ui.Click(Globals.formNav, "buttonSynchronize");
        }

        /// <summary>
        /// Queues choosing the sheet on Physical and the warehouse/bin on WarehouseBin.
        /// </summary>
        private static void OpenSheet(int sheet, string warehouse, string bin)
        {
            Ui.On<Physical>(sheets =>
            {
                // Ui.Select chooses the row by index before buttonSelect, which needs a sheet to
                // be chosen.
                Ui.Select(sheets, "listViewPhysical", sheet);
                Ui.Click(sheets, "buttonSelect");
            });
            Ui.On<WarehouseBin>(picker =>
            {
                // Each box gets its value followed by Enter, which submits it and moves on.
                Ui.Type(picker, "textBoxWarehouse", warehouse + "\r");
                Ui.Type(picker, "textBoxBin", bin + "\r");
            });
        }
    }
}
