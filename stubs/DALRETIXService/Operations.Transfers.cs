using System;
using System.Collections.Generic;
using BarCode.DALRETIX;

namespace DALRETIXStandIn
{
    /// <summary>
    /// Transfer orders and ad-hoc transfers. A pick-up belongs to the line of its item that leaves
    /// from the scanned warehouse, a put-away to the line that goes to the scanned location; ad-hoc
    /// scans are the user's own and have no order. Stock moves only when a transfer is posted.
    /// </summary>
    public partial class Operations
    {
        public TONumberList getTONumberList(AuthInfo Auth)
        {
            CheckAuth(Auth);
            TONumberList list = new TONumberList();
            list.Details = Data.TransferOrders.FindAll(o => !o.Closed).ConvertAll(o =>
            {
                TONumber number = new TONumber();
                number.TOID = o.ID;
                number.TONum = o.Number;
                return number;
            }).ToArray();
            return list;
        }

        public eaCodeType getTOID(AuthInfo Auth, string sTONumber)
        {
            CheckAuth(Auth);
            TransferOrder order = Data.TransferOrders.Find(o => !o.Closed && Same(o.Number, sTONumber));
            return order == null ? NoCode(Str(sTONumber)) : Code(order.ID, order.Number);
        }

        public TOData getTOData(AuthInfo Auth, eaCodeType TOID)
        {
            CheckAuth(Auth);
            TransferOrder order = GetTO(TOID.ID.Value);
            TOData data = new TOData();
            data.TO = Code(order.ID, order.Number);
            data.Description = Str(order.Description);
            data.TODate = Date(order.Date);
            data.Details = order.Lines.ConvertAll(line =>
            {
                Item item = ItemByCode(line.Item);
                TOLineItemData row = new TOLineItemData();
                row.Item = Code(item.ID, item.Code);
                row.QtyRemaining = Int(LeftToPick(order, line));
                row.SrcWarehouse = Str(line.SrcWarehouse);
                row.Warehouse = Str(line.Warehouse);
                row.Bin = Str(line.Bin);
                return row;
            }).ToArray();
            return data;
        }

        /// <summary>
        /// The next line with something to pick up (or, not picking, to put away), from or to the
        /// given warehouse first. AllInOneBin when putting away and everything picked goes to one
        /// location.
        /// </summary>
        public TOSuggestion TOSuggestNext(AuthInfo Auth, eaCodeType TOID, Bool_ex PickMode, Int_ex WarehouseID)
        {
            CheckAuth(Auth);
            TransferOrder order = GetTO(TOID.ID.Value);
            bool bPick = PickMode.Value;
            Warehouse preferred = Data.Warehouses.Find(w => w.ID == WarehouseID.Value);
            Predicate<TOLine> open = l => (bPick ? LeftToPick(order, l) : LeftToPut(order, l)) > 0;
            TOLine line = order.Lines.Find(l => open(l) && preferred != null && Same(bPick ? l.SrcWarehouse : l.Warehouse, preferred.Code)) ?? order.Lines.Find(open);

            TOSuggestion suggestion = new TOSuggestion();
            suggestion.AllInOneBin = Bool(false);
            if (line == null)
            {
                suggestion.Suggestion = Str("Nothing left to " + (bPick ? "pick up" : "put away") + " on transfer order " + order.Number + ".");
                suggestion.Item = NoCode(Str(""));
                suggestion.Warehouse = NoCode(Str(""));
                suggestion.Bin = NoCode(Str(""));
                return suggestion;
            }
            Item item = ItemByCode(line.Item);
            Warehouse warehouse = WarehouseByCode(bPick ? line.SrcWarehouse : line.Warehouse);
            Bin bin = BinByCode(warehouse.Code, bPick ? line.SrcBin : line.Bin);
            int iQuantity = bPick ? LeftToPick(order, line) : LeftToPut(order, line);
            suggestion.Suggestion = Str((bPick ? "Pick up " : "Put away ") + iQuantity + " of " + item.Code + (bPick ? " from " : " in ") + warehouse.Code + "/" + bin.Code + ".");
            suggestion.Item = Code(item.ID, item.Code);
            suggestion.Warehouse = Code(warehouse.ID, warehouse.Code);
            suggestion.Bin = Code(bin.ID, bin.Code);
            suggestion.AllInOneBin = Bool(!bPick && order.Lines.TrueForAll(l => LeftToPut(order, l) == 0 || (Same(l.Warehouse, line.Warehouse) && Same(l.Bin, line.Bin))));
            return suggestion;
        }

        /// <summary>
        /// As getWarehouseIDAndBinID, valid only for a source (pick-up) or destination (put-away)
        /// of a line of the order.
        /// </summary>
        public WarehouseAndBin TOGetWarehouseIDAndBinID(AuthInfo Auth, eaCodeType Warehouse, eaCodeType Bin, eaCodeType TOID, Bool_ex PickMode)
        {
            CheckAuth(Auth);
            TransferOrder order = GetTO(TOID.ID.Value);
            Warehouse warehouse = FindWarehouse(Warehouse);
            Bin bin = FindBin(warehouse, Bin);
            if (bin != null && !order.Lines.Exists(l => PickMode.Value ? Same(l.SrcWarehouse, warehouse.Code) && Same(l.SrcBin, bin.Code) : Same(l.Warehouse, warehouse.Code) && Same(l.Bin, bin.Code)))
                warehouse = null;
            return Location(warehouse, warehouse == null ? null : bin, Warehouse, Bin);
        }

        /// <summary>
        /// Results 0 saved; 1 item not on the order for this warehouse or no quantity; 2 more than
        /// left to pick; 3 serial needed; 4 serial not in this warehouse/bin; 5 not picked up yet;
        /// 6 all picked already put away; 7 more than is to go into this warehouse/bin; 8 serial
        /// already scanned; 9 stock would go negative.
        /// </summary>
        public TOScanResults SaveTOScan(AuthInfo Auth, Int_ex TOID, Bool_ex bPickMode, Int_ex WarehouseID, Int_ex BinID, String_ex Item, Int_ex Quantity, String_ex SerialNumber, ref LockInfo oLockInfo)
        {
            CheckAuth(Auth);
            TransferOrder order = GetTO(TOID.Value);
            TOScanResults results = new TOScanResults();
            results.GoBack = Int(0);
            results.DoNext = Str("");
            results.Results = Int(1);
            if (IsLocked(ref oLockInfo, "Transfer order " + order.Number, order.CheckedOutBy, MODULE_TRANSFER_ORDER, order.ID))
                return results;

            bool bPick = bPickMode.Value;
            Warehouse warehouse = Data.Warehouses.Find(w => w.ID == WarehouseID.Value);
            Bin bin = warehouse.Bins.Find(b => b.ID == BinID.Value);
            Item item = MatchItems(Text(Item)).Find(i => order.Lines.Exists(l => Same(l.Item, i.Code)));
            string sSerial = Text(SerialNumber);
            int iQuantity = Quantity.Value;
            List<TOLine> lines = order.Lines.FindAll(l => item != null && Same(l.Item, item.Code) && Same(bPick ? l.SrcWarehouse : l.Warehouse, warehouse.Code));
            if (lines.Count == 0 || iQuantity <= 0)
                return results;

            int iCode;
            TOLine line;
            Predicate<Scan> mine = s => s.Module == MODULE_TRANSFER_ORDER && s.OrderID == order.ID && s.Item == item;
            if (bPick)
            {
                int iLeft = 0;
                lines.ForEach(l => iLeft += LeftToPick(order, l));
                line = lines.Find(l => Same(l.SrcBin, bin.Code) && LeftToPick(order, l) > 0) ?? lines.Find(l => LeftToPick(order, l) > 0);
                iCode = iQuantity > iLeft ? 2 : CheckPickUp(item, warehouse, bin, iQuantity, sSerial);
            }
            else
            {
                int iPicked = Total(s => mine(s) && s.PickMode);
                int iToPut = 0;
                lines.FindAll(l => Same(l.Bin, bin.Code)).ForEach(l => iToPut += LeftToPut(order, l));
                line = lines.Find(l => Same(l.Bin, bin.Code) && LeftToPut(order, l) > 0);
                iCode = CheckPutAway(iPicked, iPicked - Total(s => mine(s) && !s.PickMode), iToPut, iQuantity, item, sSerial, mine);
            }
            if (iCode == 0)
                AddScan(MODULE_TRANSFER_ORDER, order.ID, order.Lines.IndexOf(line), bPick, item, warehouse, bin, iQuantity, sSerial);
            results.Results = Int(iCode);
            return results;
        }

        /// <summary>
        /// The item's ordered total on the order, its scanned total for the mode and the scans.
        /// </summary>
        public TOScannedItems getTOScannedItems(AuthInfo Auth, eaCodeType TOID, eaCodeType Item, Bool_ex PickMode)
        {
            CheckAuth(Auth);
            TransferOrder order = GetTO(TOID.ID.Value);
            Item item = FindItem(Item);
            if (item == null)
                throw new Exception("Item " + Text(Item.Code) + " does not exist.");
            TOScannedItems data = new TOScannedItems();
            data.PickMode = Bool(PickMode.Value);
            data.Item = Code(item.ID, item.Code);
            data.ItemDescription = Str(item.Description);
            int iOrdered = 0;
            order.Lines.FindAll(l => Same(l.Item, item.Code)).ForEach(l => iOrdered += l.Quantity);
            data.TotalOrdered = Int(iOrdered);
            List<Scan> scans = Scans.FindAll(s => s.Module == MODULE_TRANSFER_ORDER && s.OrderID == order.ID && s.Item == item && s.PickMode == PickMode.Value);
            data.Details = scans.ConvertAll(ScannedItem).ToArray();
            data.TotalScanned = Int(Total(s => scans.Contains(s)));
            return data;
        }

        /// <summary>
        /// "" when the scan is removed, else the reason: a pick-up whose items are already put
        /// away stays.
        /// </summary>
        public String_ex ClearTOScan(AuthInfo Auth, Int_ex TOQID, Bool_ex bPickMode, ref LockInfo oLockInfo)
        {
            CheckAuth(Auth);
            Scan scan = Scans.Find(s => s.Module == MODULE_TRANSFER_ORDER && s.ID == TOQID.Value && (s.OrderID != 0 || Same(s.User, _User)));
            if (scan == null)
                return Str("This scan no longer exists.");
            if (scan.OrderID != 0)
            {
                TransferOrder order = GetTO(scan.OrderID);
                if (IsLocked(ref oLockInfo, "Transfer order " + order.Number, order.CheckedOutBy, MODULE_TRANSFER_ORDER, order.ID))
                    return Str(oLockInfo.LockMessage);
            }
            Predicate<Scan> same = s => s.Module == MODULE_TRANSFER_ORDER && s.OrderID == scan.OrderID && s.Line == scan.Line && s.Item == scan.Item && Same(s.User, scan.User);
            if (scan.PickMode && (Total(s => same(s) && s.PickMode) - scan.Quantity < Total(s => same(s) && !s.PickMode) || (scan.Serial != "" && Scans.Exists(s => same(s) && !s.PickMode && Same(s.Serial, scan.Serial)))))
                return Str("The items of this pick-up have already been put away.  Zero out the put-away first.");
            Scans.Remove(scan);
            return Str("");
        }

        /// <summary>
        /// Puts everything picked up and not yet put away into the location.
        /// </summary>
        public void PutAllPickedAway(AuthInfo Auth, Int_ex TOID, Int_ex WarehouseID, Int_ex BinID, ref LockInfo oLockInfo)
        {
            CheckAuth(Auth);
            TransferOrder order = GetTO(TOID.Value);
            if (IsLocked(ref oLockInfo, "Transfer order " + order.Number, order.CheckedOutBy, MODULE_TRANSFER_ORDER, order.ID))
                return;
            Warehouse warehouse = Data.Warehouses.Find(w => w.ID == WarehouseID.Value);
            Bin bin = warehouse.Bins.Find(b => b.ID == BinID.Value);
            foreach (Scan pick in Scans.FindAll(s => s.Module == MODULE_TRANSFER_ORDER && s.OrderID == order.ID && s.PickMode))
            {
                int iLine = pick.Line;
                if (pick.Serial != "" && !Scans.Exists(s => s.OrderID == order.ID && s.Line == iLine && !s.PickMode && Same(s.Serial, pick.Serial)))
                    AddScan(MODULE_TRANSFER_ORDER, order.ID, iLine, false, pick.Item, warehouse, bin, 1, pick.Serial);
                else if (pick.Serial == "" && LeftToPut(order, order.Lines[iLine]) > 0)
                    AddScan(MODULE_TRANSFER_ORDER, order.ID, iLine, false, pick.Item, warehouse, bin, LeftToPut(order, order.Lines[iLine]), "");
            }
        }

        /// <summary>
        /// "" when posted: the picked stock leaves its bins, the put-away stock arrives, the scans
        /// are cleared and a fully moved order closes. Else the reason.
        /// </summary>
        public String_ex PostTransferOrder(AuthInfo Auth, Int_ex TOID, ref LockInfo oLockInfo)
        {
            CheckAuth(Auth);
            TransferOrder order = GetTO(TOID.Value);
            if (IsLocked(ref oLockInfo, "Transfer order " + order.Number, order.CheckedOutBy, MODULE_TRANSFER_ORDER, order.ID))
                return Str(oLockInfo.LockMessage);
            List<Scan> scans = Scans.FindAll(s => s.Module == MODULE_TRANSFER_ORDER && s.OrderID == order.ID);
            if (scans.Count == 0)
                return Str("Nothing has been scanned on this transfer order.");
            if (order.Lines.Exists(l => LeftToPut(order, l) > 0))
                return Str("Not all items picked up have been put away.");
            foreach (Scan scan in scans)
            {
                MoveStock(scan, scan.PickMode ? -1 : 1);
                if (!scan.PickMode)
                    order.Lines[scan.Line].Transferred += scan.Quantity;
                Scans.Remove(scan);
            }
            order.Closed = order.Lines.TrueForAll(l => l.Transferred >= l.Quantity);
            return Str("");
        }

        /// <summary>
        /// Results 0 scanned; 1 not a valid item; 2 not picked up; 3 serial required; 4 serial not
        /// in this warehouse/bin; 5 not enough picked up; 6 all put away; 8 already scanned; 9
        /// stock would go negative.
        /// </summary>
        public Int_ex SaveAdHocTransferScan(AuthInfo Auth, Bool_ex bPickMode, Int_ex WarehouseID, Int_ex BinID, String_ex Item, Int_ex Quantity, String_ex SerialNumber)
        {
            CheckAuth(Auth);
            Warehouse warehouse = Data.Warehouses.Find(w => w.ID == WarehouseID.Value);
            Bin bin = warehouse.Bins.Find(b => b.ID == BinID.Value);
            List<Item> items = MatchItems(Text(Item));
            string sSerial = Text(SerialNumber);
            int iQuantity = Quantity.Value;
            if (items.Count != 1 || iQuantity <= 0)
                return Int(1);

            Predicate<Scan> mine = s => s.Module == MODULE_TRANSFER_ORDER && s.OrderID == 0 && Same(s.User, _User) && s.Item == items[0];
            int iCode;
            if (bPickMode.Value)
                iCode = CheckPickUp(items[0], warehouse, bin, iQuantity, sSerial);
            else
            {
                int iLeft = Total(s => mine(s) && s.PickMode) - Total(s => mine(s) && !s.PickMode);
                iCode = CheckPutAway(Total(s => mine(s) && s.PickMode), iLeft, iLeft, iQuantity, items[0], sSerial, mine);
                // Ad-hoc codes: nothing picked up is 2 and not enough is 5.
                iCode = iCode == 5 ? 2 : iCode == 7 ? 5 : iCode;
            }
            if (iCode == 0)
                AddScan(MODULE_TRANSFER_ORDER, 0, 0, bPickMode.Value, items[0], warehouse, bin, iQuantity, sSerial);
            return Int(iCode);
        }

        public TOAdHocScannedItems getAdHocScannedItems(AuthInfo Auth)
        {
            CheckAuth(Auth);
            List<Scan> scans = Scans.FindAll(s => s.Module == MODULE_TRANSFER_ORDER && s.OrderID == 0 && Same(s.User, _User));
            TOAdHocScannedItems data = new TOAdHocScannedItems();
            data.Picked = scans.FindAll(s => s.PickMode).ConvertAll(ScannedItem).ToArray();
            data.Putaway = scans.FindAll(s => !s.PickMode).ConvertAll(ScannedItem).ToArray();
            return data;
        }

        public void ClearAllAdHocScans(AuthInfo Auth)
        {
            CheckAuth(Auth);
            Scans.RemoveAll(s => s.Module == MODULE_TRANSFER_ORDER && s.OrderID == 0 && Same(s.User, _User));
        }

        /// <summary>
        /// 0 posted, 1 nothing scanned, 2 not everything picked up was put away, 3 stock would go
        /// negative, with the reason in Results.
        /// </summary>
        public Int_ex PostAdHocTransfer(AuthInfo Auth, String_ex Description, ref String_ex Results)
        {
            CheckAuth(Auth);
            List<Scan> scans = Scans.FindAll(s => s.Module == MODULE_TRANSFER_ORDER && s.OrderID == 0 && Same(s.User, _User));
            Results = Str("");
            if (scans.Count == 0)
                return Int(1);
            foreach (Scan scan in scans)
            {
                Predicate<Scan> same = s => scans.Contains(s) && s.Item == scan.Item;
                if (Total(s => same(s) && s.PickMode) != Total(s => same(s) && !s.PickMode))
                    return Int(2);
                if (scan.PickMode && OnHand(scan.Item, scan.Warehouse, scan.Bin) < Total(s => same(s) && s.PickMode && s.Warehouse == scan.Warehouse && s.Bin == scan.Bin))
                {
                    Results = Str("Only " + OnHand(scan.Item, scan.Warehouse, scan.Bin) + " of " + scan.Item.Code + " are left in " + scan.Warehouse.Code + "/" + scan.Bin.Code + ".");
                    return Int(3);
                }
            }
            foreach (Scan scan in scans)
            {
                MoveStock(scan, scan.PickMode ? -1 : 1);
                Scans.Remove(scan);
            }
            return Int(0);
        }

        /// <summary>
        /// 0, or 3 serial needed, 4 serial not in this warehouse/bin, 8 serial already picked up,
        /// 9 stock would go negative. Stock picked up by any unposted transfer is taken.
        /// </summary>
        private int CheckPickUp(Item item, Warehouse warehouse, Bin bin, int iQuantity, string sSerial)
        {
            Predicate<Scan> picked = s => s.Module == MODULE_TRANSFER_ORDER && s.PickMode && s.Item == item;
            if (item.Serialized && sSerial == "")
                return 3;
            if (item.Serialized && !InStock(item, warehouse, bin, sSerial))
                return 4;
            if (item.Serialized && Scans.Exists(s => picked(s) && Same(s.Serial, sSerial)))
                return 8;
            if (iQuantity > OnHand(item, warehouse, bin) - Total(s => picked(s) && s.Warehouse == warehouse && s.Bin == bin))
                return 9;
            return 0;
        }

        /// <summary>
        /// 0, or 5 nothing picked up (or not this serial), 6 all picked up already put away, 7
        /// more than may go here, 3 serial needed, 8 serial already put away.
        /// </summary>
        private int CheckPutAway(int iPicked, int iNotPut, int iRoom, int iQuantity, Item item, string sSerial, Predicate<Scan> mine)
        {
            if (iPicked == 0)
                return 5;
            if (iNotPut == 0)
                return 6;
            if (iQuantity > Math.Min(iRoom, iNotPut))
                return 7;
            if (item.Serialized && sSerial == "")
                return 3;
            if (item.Serialized && !Scans.Exists(s => mine(s) && s.PickMode && Same(s.Serial, sSerial)))
                return 5;
            if (item.Serialized && Scans.Exists(s => mine(s) && !s.PickMode && Same(s.Serial, sSerial)))
                return 8;
            return 0;
        }

        private int LeftToPick(TransferOrder order, TOLine line)
        {
            int i = order.Lines.IndexOf(line);
            return line.Quantity - line.Transferred - Total(s => s.Module == MODULE_TRANSFER_ORDER && s.OrderID == order.ID && s.Line == i && s.PickMode);
        }

        private int LeftToPut(TransferOrder order, TOLine line)
        {
            int i = order.Lines.IndexOf(line);
            Predicate<Scan> scans = s => s.Module == MODULE_TRANSFER_ORDER && s.OrderID == order.ID && s.Line == i;
            return Total(s => scans(s) && s.PickMode) - Total(s => scans(s) && !s.PickMode);
        }

        private TOScannedItem ScannedItem(Scan scan)
        {
            TOScannedItem row = new TOScannedItem();
            row.ICQTransferID = Int(scan.ID);
            row.Item = Code(scan.Item.ID, scan.Item.Code);
            row.Warehouse = Code(scan.Warehouse.ID, scan.Warehouse.Code);
            row.Bin = Code(scan.Bin.ID, scan.Bin.Code);
            row.QtyScanned = Int(scan.Quantity);
            row.SerialNumber = Str(scan.Serial);
            return row;
        }
    }
}
