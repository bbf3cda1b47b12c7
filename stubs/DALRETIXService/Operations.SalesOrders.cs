using System;
using System.Collections.Generic;
using BarCode.DALRETIX;

namespace DALRETIXStandIn
{
    /// <summary>
    /// SO picking: each scan belongs to the order line of its item that picks from the scanned
    /// warehouse, the scanned bin first.
    /// </summary>
    public partial class Operations
    {
        public SONumberList getSONumberList(AuthInfo Auth, string sCustomer)
        {
            CheckAuth(Auth);
            List<SONumber> found = new List<SONumber>();
            foreach (SalesOrder order in Data.SalesOrders)
            {
                if (!string.IsNullOrEmpty(sCustomer) && !Contains(order.Customer, sCustomer))
                    continue;
                SONumber number = new SONumber();
                number.SOID = order.ID;
                number.SONum = order.Number;
                found.Add(number);
            }
            SONumberList list = new SONumberList();
            list.Details = found.ToArray();
            return list;
        }

        public eaCodeType getSOID(AuthInfo Auth, string sSONumber)
        {
            CheckAuth(Auth);
            SalesOrder order = Data.SalesOrders.Find(o => Same(o.Number, sSONumber));
            return order == null ? NoCode(Str(sSONumber)) : Code(order.ID, order.Number);
        }

        public WarehouseAndBin getWarehouseIDAndBinID(AuthInfo Auth, eaCodeType Warehouse, eaCodeType Bin)
        {
            CheckAuth(Auth);
            Warehouse warehouse = FindWarehouse(Warehouse);
            return Location(warehouse, FindBin(warehouse, Bin), Warehouse, Bin);
        }

        public String_ex SOSuggestNext(AuthInfo Auth, eaCodeType SOID)
        {
            CheckAuth(Auth);
            return Str(SuggestNextBin(GetSO(SOID.ID.Value)));
        }

        /// <summary>
        /// What is left to pick of the first line that picks from the warehouse/bin; 0 if none.
        /// </summary>
        public SOSuggestedItem SOSuggestNextItem(AuthInfo Auth, eaCodeType SOID, eaCodeType WarehouseID, eaCodeType BinID)
        {
            CheckAuth(Auth);
            SalesOrder order = GetSO(SOID.ID.Value);
            Warehouse warehouse = FindWarehouse(WarehouseID);
            Bin bin = FindBin(warehouse, BinID);
            SOSuggestedItem suggested = new SOSuggestedItem();
            int i = bin == null ? -1 : order.Lines.FindIndex(l => Same(l.Warehouse, warehouse.Code) && Same(l.Bin, bin.Code) && LeftToPick(order, l) > 0);
            suggested.Quantity = Int(i < 0 ? 0 : LeftToPick(order, order.Lines[i]));
            suggested.Item = Str(i < 0 ? "" : order.Lines[i].Item);
            return suggested;
        }

        public SOData getSOData(AuthInfo Auth, eaCodeType SOID)
        {
            CheckAuth(Auth);
            SalesOrder order = GetSO(SOID.ID.Value);
            SOData data = new SOData();
            data.SO = Code(order.ID, order.Number);
            data.Description = Str(order.Description);
            data.SODate = Date(order.Date);
            data.CustomerName = order.Customer;
            data.Details = order.Lines.ConvertAll(line =>
            {
                Item item = ItemByCode(line.Item);
                SOLineItemData row = new SOLineItemData();
                row.Item = Code(item.ID, item.Code);
                row.QtyRemaining = Int(LeftToPick(order, line));
                row.ScannedQty = Int(line.Ordered - LeftToPick(order, line));
                row.Warehouse = Str(line.Warehouse);
                row.Bin = Str(line.Bin);
                row.SerialNumber = Str(string.Join(" ", line.Serials));
                return row;
            }).ToArray();
            return data;
        }

        /// <summary>
        /// The item's ordered and scanned totals on the order and one row per scan.
        /// </summary>
        public SOLineItemsDetailData getSOLineItemsDetailData(AuthInfo Auth, eaCodeType SOID, eaCodeType Item)
        {
            CheckAuth(Auth);
            SalesOrder order = GetSO(SOID.ID.Value);
            Item item = FindItem(Item);
            if (item == null)
                throw new Exception("Item " + Text(Item.Code) + " does not exist.");
            SOLineItemsDetailData data = new SOLineItemsDetailData();
            data.sItem = item.Code;
            data.sDescription = item.Description;
            foreach (SOLine line in order.Lines.FindAll(l => Same(l.Item, item.Code)))
                data.Qty += line.Ordered;
            List<Scan> scans = Scans.FindAll(s => s.Module == MODULE_SALES_ORDER && s.OrderID == order.ID && s.Item == item);
            data.Details = scans.ConvertAll(scan =>
            {
                data.Scanned += scan.Quantity;
                SOLineItemDetailData row = new SOLineItemDetailData();
                row.SOQID = Int(scan.ID);
                row.Item = Code(item.ID, item.Code);
                row.QtyScanned = Int(scan.Quantity);
                row.Warehouse = Str(scan.Warehouse.Code);
                row.Bin = Str(scan.Bin.Code);
                row.SerialNumber = Str(scan.Serial);
                return row;
            }).ToArray();
            return data;
        }

        /// <summary>
        /// Results 0 saved, 1 item not on the order or no quantity, 3 more than ordered from this
        /// warehouse, 4 serial needed, 5 serial already scanned, 6 other serials allocated to the
        /// line, 7 serial not in this warehouse/bin. After a save GoBack is 0 while more is to be
        /// picked here, 1 when this bin is done and 2 when the order is.
        /// </summary>
        public SOScanResults SaveSOScan(AuthInfo Auth, eaCodeType SOID, Int_ex WarehouseID, Int_ex BinID, String_ex Item, Int_ex Quantity, String_ex SerialNumber, ref LockInfo oLockInfo)
        {
            CheckAuth(Auth);
            SalesOrder order = GetSO(SOID.ID.Value);
            SOScanResults results = new SOScanResults();
            results.GoBack = Int(0);
            results.DoNext = Str("");
            results.Results = Int(1);
            if (IsLocked(ref oLockInfo, "Sales order " + order.Number, order.CheckedOutBy, MODULE_SALES_ORDER, order.ID))
                return results;

            Warehouse warehouse = Data.Warehouses.Find(w => w.ID == WarehouseID.Value);
            Bin bin = warehouse.Bins.Find(b => b.ID == BinID.Value);
            Item item = MatchItems(Text(Item)).Find(i => order.Lines.Exists(l => Same(l.Item, i.Code)));
            string sSerial = Text(SerialNumber);
            if (item == null || Quantity.Value <= 0)
                return results;

            List<SOLine> lines = order.Lines.FindAll(l => Same(l.Item, item.Code) && Same(l.Warehouse, warehouse.Code));
            int iLeft = 0;
            foreach (SOLine l in lines)
                iLeft += LeftToPick(order, l);
            SOLine line = lines.Find(l => Same(l.Bin, bin.Code) && LeftToPick(order, l) > 0) ?? lines.Find(l => LeftToPick(order, l) > 0);
            if (Quantity.Value > iLeft)
                results.Results = Int(3);
            else if (item.Serialized && sSerial == "")
                results.Results = Int(4);
            else if (item.Serialized && Scans.Exists(s => s.Module == MODULE_SALES_ORDER && s.OrderID == order.ID && s.Item == item && Same(s.Serial, sSerial)))
                results.Results = Int(5);
            else if (item.Serialized && line.Serials.Length > 0 && !Array.Exists(line.Serials, s => Same(s, sSerial)))
                results.Results = Int(6);
            else if (item.Serialized && !InStock(item, warehouse, bin, sSerial))
                results.Results = Int(7);
            else
            {
                AddScan(MODULE_SALES_ORDER, order.ID, order.Lines.IndexOf(line), false, item, warehouse, bin, Quantity.Value, sSerial);
                results.Results = Int(0);
                int iNext = order.Lines.FindIndex(l => Same(l.Warehouse, warehouse.Code) && Same(l.Bin, bin.Code) && LeftToPick(order, l) > 0);
                if (iNext >= 0)
                    results.DoNext = Str("Scan " + LeftToPick(order, order.Lines[iNext]) + " of item " + order.Lines[iNext].Item);
                else
                {
                    results.GoBack = Int(order.Lines.Exists(l => LeftToPick(order, l) > 0) ? 1 : 2);
                    results.DoNext = Str(SuggestNextBin(order));
                }
            }
            return results;
        }

        public void ClearSOScan(AuthInfo Auth, Int_ex SOQID, ref LockInfo oLockInfo)
        {
            CheckAuth(Auth);
            Scan scan = Scans.Find(s => s.Module == MODULE_SALES_ORDER && s.ID == SOQID.Value);
            if (scan == null)
                throw new Exception("Scan " + SOQID.Value + " does not exist.");
            SalesOrder order = GetSO(scan.OrderID);
            if (!IsLocked(ref oLockInfo, "Sales order " + order.Number, order.CheckedOutBy, MODULE_SALES_ORDER, order.ID))
                Scans.Remove(scan);
        }

        private int LeftToPick(SalesOrder order, SOLine line)
        {
            int i = order.Lines.IndexOf(line);
            return line.Ordered - Total(s => s.Module == MODULE_SALES_ORDER && s.OrderID == order.ID && s.Line == i);
        }

        private string SuggestNextBin(SalesOrder order)
        {
            SOLine line = order.Lines.Find(l => LeftToPick(order, l) > 0);
            if (line == null)
                return "All items on sales order " + order.Number + " have been scanned.";
            return "Go to warehouse " + line.Warehouse + ", bin " + line.Bin + ".";
        }
    }
}
