using System;
using System.Collections.Generic;
using BarCode.DALRETIX;

namespace DALRETIXStandIn
{
    /// <summary>
    /// PO receiving: scans wait unposted, per PO and item, until the receipt is posted.
    /// </summary>
    public partial class Operations
    {
        /// <summary>
        /// Open orders: something is left to receive. Each filter is ignored when empty.
        /// </summary>
        public PONumberList getPONumberList(AuthInfo Auth, string sVendor, string sItem)
        {
            CheckAuth(Auth);
            List<Item> items = string.IsNullOrEmpty(sItem) ? null : MatchItems(sItem);
            List<PONumber> found = new List<PONumber>();
            foreach (PurchaseOrder order in Data.PurchaseOrders)
            {
                if (!order.Lines.Exists(l => l.Received < l.Ordered))
                    continue;
                if (!string.IsNullOrEmpty(sVendor) && !Contains(order.Vendor, sVendor))
                    continue;
                if (items != null && !order.Lines.Exists(l => items.Exists(i => Same(i.Code, l.Item))))
                    continue;
                PONumber number = new PONumber();
                number.POID = order.ID;
                number.PONum = order.Number;
                found.Add(number);
            }
            PONumberList list = new PONumberList();
            list.Details = found.ToArray();
            return list;
        }

        /// <summary>
        /// One row per item: remaining is ordered less received less scanned.
        /// </summary>
        public POData getPOData(AuthInfo Auth, eaCodeType POID)
        {
            CheckAuth(Auth);
            PurchaseOrder order = GetPO(POID.ID.Value);
            POData data = new POData();
            data.PO = Code(order.ID, order.Number);
            data.Description = Str(order.Description);
            data.PODate = Date(order.Date);
            data.VendorName = order.Vendor;
            List<POLineItemData> rows = new List<POLineItemData>();
            foreach (POLine line in order.Lines)
            {
                Item item = ItemByCode(line.Item);
                if (rows.Exists(r => r.Item.ID.Value == item.ID))
                    continue;
                POLineItemData row = new POLineItemData();
                row.Item = Code(item.ID, item.Code);
                row.QtyRemaining = Int(Remaining(order, item));
                row.QtyScanned = Int(Scanned(order, item));
                rows.Add(row);
            }
            data.Details = rows.ToArray();
            return data;
        }

        /// <summary>
        /// Every line of the item on the order; scanned quantities fill the lines in order.
        /// </summary>
        public POLineItemsDataDetailed getPOItemsDetails(AuthInfo Auth, eaCodeType POID, eaCodeType Item)
        {
            CheckAuth(Auth);
            PurchaseOrder order = GetPO(POID.ID.Value);
            Item item = FindItem(Item);
            if (item == null)
                throw new Exception("Item " + Text(Item.Code) + " does not exist.");
            POLineItemsDataDetailed data = new POLineItemsDataDetailed();
            data.Item = item.Code + " - " + item.Description;
            int iScanned = Scanned(order, item);
            List<POLineItemDataDetailed> rows = new List<POLineItemDataDetailed>();
            foreach (POLine line in order.Lines.FindAll(l => Same(l.Item, item.Code)))
            {
                int iOpen = line.Ordered - line.Received;
                int iFilled = Math.Min(iScanned, iOpen);
                iScanned -= iFilled;
                POLineItemDataDetailed row = new POLineItemDataDetailed();
                row.LineItemNumber = line.Number;
                row.Description = item.Description;
                row.Remarks = line.Remarks;
                row.Notes = line.Notes;
                row.QtyRemaining = Int(iOpen - iFilled);
                rows.Add(row);
            }
            data.Details = rows.ToArray();
            return data;
        }

        /// <summary>
        /// iMsg 0 saved, 1 item not on the PO or no quantity, 2 several items match, 3 more than
        /// remains, 4 serial needed, 5 serial already received.
        /// </summary>
        public POReceiptStatus SavePOReceiptDetail(AuthInfo Auth, eaCodeType POID, eaCodeType Item, Int_ex Quantity, String_ex Serial, ref LockInfo oLockInfo)
        {
            CheckAuth(Auth);
            PurchaseOrder order = GetPO(POID.ID.Value);
            POReceiptStatus status = new POReceiptStatus();
            status.Items = new POReceiptItemDups[0];
            if (IsLocked(ref oLockInfo, "Purchase order " + order.Number, order.CheckedOutBy, MODULE_PURCHASE_ORDER, order.ID))
            {
                status.iMsg = 1;
                status.sMsg = oLockInfo.LockMessage;
                return status;
            }

            List<Item> items = FindItems(Item);
            string sSerial = Text(Serial);
            if (items.Count > 1)
            {
                status.iMsg = 2;
                status.sMsg = "Several items match " + Text(Item.Code) + ".";
                status.Items = items.ConvertAll(i => ReceiptItem(i, "", 0)).ToArray();
            }
            else if (items.Count == 0 || !order.Lines.Exists(l => Same(l.Item, items[0].Code)))
            {
                status.iMsg = 1;
                status.sMsg = "Item is not on purchase order " + order.Number + ".";
            }
            else if (Quantity.Value <= 0)
            {
                status.iMsg = 1;
                status.sMsg = "Quantity must be more than zero.";
            }
            else if (Quantity.Value > Remaining(order, items[0]))
            {
                status.iMsg = 3;
                status.sMsg = "Quantity of " + Quantity.Value + " is more than the " + Remaining(order, items[0]) + " remaining on this purchase order.";
            }
            else if (items[0].Serialized && sSerial == "")
            {
                status.iMsg = 4;
                status.sMsg = "Item " + items[0].Code + " is serialized.  Scan the serial number.";
            }
            else if (items[0].Serialized && (Scans.Exists(s => s.Module == MODULE_PURCHASE_ORDER && s.Item == items[0] && Same(s.Serial, sSerial)) || Data.Stock.Exists(s => Same(s.Item, items[0].Code) && Array.Exists(s.Serials, n => Same(n, sSerial)))))
            {
                status.iMsg = 5;
                status.sMsg = "This serial number has already been received.";
                status.Items = new POReceiptItemDups[] { ReceiptItem(items[0], sSerial, 1) };
            }
            else
            {
                Scan scan = AddScan(MODULE_PURCHASE_ORDER, order.ID, 0, false, items[0], WarehouseByCode(order.Warehouse), BinByCode(order.Warehouse, order.Bin), Quantity.Value, sSerial);
                status.iMsg = 0;
                status.sMsg = "";
                status.Items = new POReceiptItemDups[] { ReceiptItem(scan.Item, sSerial, scan.Quantity) };
            }
            return status;
        }

        /// <summary>
        /// Removes the unposted scans of the item on the order.
        /// </summary>
        public void ClearPOReceiptDetail(AuthInfo Auth, eaCodeType POID, int ItemID, ref LockInfo oLockInfo)
        {
            CheckAuth(Auth);
            PurchaseOrder order = GetPO(POID.ID.Value);
            if (!IsLocked(ref oLockInfo, "Purchase order " + order.Number, order.CheckedOutBy, MODULE_PURCHASE_ORDER, order.ID))
                Scans.RemoveAll(s => s.Module == MODULE_PURCHASE_ORDER && s.OrderID == order.ID && s.Item.ID == ItemID);
        }

        /// <summary>
        /// Turns the scans into received quantity, line by line, and into stock where the order
        /// receives; "" when posted, else the reason.
        /// </summary>
        public String_ex PostPOReceipt(AuthInfo Auth, Int_ex POID, ref LockInfo oLockInfo)
        {
            CheckAuth(Auth);
            PurchaseOrder order = GetPO(POID.Value);
            if (IsLocked(ref oLockInfo, "Purchase order " + order.Number, order.CheckedOutBy, MODULE_PURCHASE_ORDER, order.ID))
                return Str(oLockInfo.LockMessage);
            List<Scan> scans = Scans.FindAll(s => s.Module == MODULE_PURCHASE_ORDER && s.OrderID == order.ID);
            if (scans.Count == 0)
                return Str("Nothing has been scanned on this purchase order.");
            foreach (Scan scan in scans)
            {
                int iLeft = scan.Quantity;
                foreach (POLine line in order.Lines.FindAll(l => Same(l.Item, scan.Item.Code)))
                {
                    int iReceived = Math.Min(iLeft, line.Ordered - line.Received);
                    line.Received += iReceived;
                    iLeft -= iReceived;
                }
                MoveStock(scan, 1);
                Scans.Remove(scan);
            }
            return Str("");
        }

        private int Scanned(PurchaseOrder order, Item item)
        {
            return Total(s => s.Module == MODULE_PURCHASE_ORDER && s.OrderID == order.ID && s.Item == item);
        }

        private int Remaining(PurchaseOrder order, Item item)
        {
            int iOpen = 0;
            foreach (POLine line in order.Lines.FindAll(l => Same(l.Item, item.Code)))
                iOpen += line.Ordered - line.Received;
            return iOpen - Scanned(order, item);
        }

        private static POReceiptItemDups ReceiptItem(Item item, string sSerial, int iQuantity)
        {
            POReceiptItemDups dup = new POReceiptItemDups();
            dup.Item = Code(item.ID, item.Code);
            dup.Description = Str(item.Description);
            dup.SerialNumber = Str(sSerial);
            dup.WasParsed = Bool(false);
            dup.Quantity = Int(iQuantity);
            return dup;
        }
    }
}
