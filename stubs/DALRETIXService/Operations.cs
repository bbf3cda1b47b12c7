using System;
using System.Collections.Generic;
using BarCode.DALRETIX;

namespace DALRETIXStandIn
{
    /// <summary>
    /// An unposted scan: a PO receipt, an SO pick, or a transfer pick-up or put-away (OrderID 0 for
    /// an ad-hoc transfer). Line indexes the order's lines where the scan belongs to one.
    /// </summary>
    public class Scan
    {
        public int ID;
        public int Module;
        public int OrderID;
        public int Line;
        public bool PickMode;
        public string User;
        public Item Item;
        public Warehouse Warehouse;
        public Bin Bin;
        public int Quantity;
        public string Serial = "";
    }

    /// <summary>
    /// The operations the client calls, each with the proxy's own signature. A fault is thrown as
    /// an exception whose message becomes the faultstring.
    /// </summary>
    public partial class Operations
    {
        public const int MODULE_SALES_ORDER = 1;
        public const int MODULE_PURCHASE_ORDER = 2;
        public const int MODULE_TRANSFER_ORDER = 7;

        public readonly SampleData Data;
        public readonly List<Scan> Scans = new List<Scan>();
        private int _iLastScanID;
        /// <summary>The user of the call being served, set by CheckAuth.</summary>
        private string _User;

        public Operations(SampleData data)
        {
            Data = data;
        }

        public string getCurrentTimeStamp(AuthInfo Auth)
        {
            CheckAuth(Auth);
            return DateTime.Now.ToString("s");
        }

        /// <summary>
        /// Unknown user, then wrong or empty password, then a company the user may not use.
        /// </summary>
        private void CheckAuth(AuthInfo Auth)
        {
            User user = Data.Users.Find(u => Same(u.Name, Auth.User));
            if (user == null)
                throw new Exception("Web service refused authentication: unknown user '" + Auth.User + "'.");
            if (string.IsNullOrEmpty(Auth.Password) || Auth.Password != user.Password)
                throw new Exception("Incorrect user or password.");
            if (!Data.Companies.Exists(c => Same(c.ID, Auth.CompanyID)) || !Array.Exists(user.Companies, c => Same(c, Auth.CompanyID)))
                throw new Exception("Company '" + Auth.CompanyID + "' does not exist or is not accessible.");
            _User = user.Name;
        }

        /// <summary>
        /// A record is checked out by another user when the data says so or while that user has
        /// unposted scans on it. Fills the client's lock object and tells whether to stop.
        /// </summary>
        private bool IsLocked(ref LockInfo oLockInfo, string sRecord, string sCheckedOutBy, int iModule, int iRecordID)
        {
            if (oLockInfo == null)
                oLockInfo = new LockInfo();
            string other = sCheckedOutBy;
            if (string.IsNullOrEmpty(other) || Same(other, _User))
            {
                Scan scan = Scans.Find(s => s.Module == iModule && s.OrderID == iRecordID && !Same(s.User, _User));
                other = scan == null ? null : scan.User;
            }
            oLockInfo.iLocked = other == null ? 0 : 1;
            oLockInfo.UserName = other;
            oLockInfo.LockMessage = other == null ? "" : sRecord + " is checked out by " + other + ".";
            return other != null;
        }

        private Scan AddScan(int iModule, int iOrderID, int iLine, bool bPickMode, Item item, Warehouse warehouse, Bin bin, int iQuantity, string sSerial)
        {
            Scan scan = new Scan();
            scan.ID = ++_iLastScanID;
            scan.Module = iModule;
            scan.OrderID = iOrderID;
            scan.Line = iLine;
            scan.PickMode = bPickMode;
            scan.User = _User;
            scan.Item = item;
            scan.Warehouse = warehouse;
            scan.Bin = bin;
            scan.Quantity = iQuantity;
            scan.Serial = sSerial;
            Scans.Add(scan);
            return scan;
        }

        private int Total(Predicate<Scan> match)
        {
            int total = 0;
            foreach (Scan scan in Scans.FindAll(match))
                total += scan.Quantity;
            return total;
        }

        #region Orders, items, locations and stock

        private PurchaseOrder GetPO(int iID)
        {
            PurchaseOrder order = Data.PurchaseOrders.Find(o => o.ID == iID);
            if (order == null)
                throw new Exception("Purchase order " + iID + " does not exist.");
            return order;
        }

        private SalesOrder GetSO(int iID)
        {
            SalesOrder order = Data.SalesOrders.Find(o => o.ID == iID);
            if (order == null)
                throw new Exception("Sales order " + iID + " does not exist.");
            return order;
        }

        private TransferOrder GetTO(int iID)
        {
            TransferOrder order = Data.TransferOrders.Find(o => o.ID == iID);
            if (order == null)
                throw new Exception("Transfer order " + iID + " does not exist.");
            return order;
        }

        /// <summary>
        /// Null unless exactly one item matches.
        /// </summary>
        private Item FindItem(eaCodeType code)
        {
            List<Item> items = FindItems(code);
            return items.Count == 1 ? items[0] : null;
        }

        /// <summary>
        /// By ID when a valid ID is given, else by the scanned text. Item IDs start at 1: the
        /// client sends ID 0 with the text when it has no ID for the item.
        /// </summary>
        private List<Item> FindItems(eaCodeType code)
        {
            if (code.ID != null && code.ID.Valid && code.ID.Value > 0)
                return Data.Items.FindAll(i => i.ID == code.ID.Value);
            return MatchItems(Text(code.Code));
        }

        /// <summary>
        /// The item with this code, else every item with this cross-reference number.
        /// </summary>
        private List<Item> MatchItems(string sText)
        {
            List<Item> items = Data.Items.FindAll(i => Same(i.Code, sText));
            if (items.Count == 0)
                items = Data.Items.FindAll(i => Same(i.PrefMfgNumber, sText) || Array.Exists(i.CrossReferences, r => Same(r, sText)));
            return items;
        }

        private Item ItemByCode(string sCode)
        {
            return Data.Items.Find(i => Same(i.Code, sCode));
        }

        private Warehouse FindWarehouse(eaCodeType code)
        {
            if (code.ID != null && code.ID.Valid)
                return Data.Warehouses.Find(w => w.ID == code.ID.Value);
            return WarehouseByCode(code.Code.Value);
        }

        private Bin FindBin(Warehouse warehouse, eaCodeType code)
        {
            if (warehouse == null)
                return null;
            if (code.ID != null && code.ID.Valid)
                return warehouse.Bins.Find(b => b.ID == code.ID.Value);
            return warehouse.Bins.Find(b => Same(b.Code, code.Code.Value));
        }

        private Warehouse WarehouseByCode(string sCode)
        {
            return Data.Warehouses.Find(w => Same(w.Code, sCode));
        }

        private Bin BinByCode(string sWarehouse, string sBin)
        {
            Warehouse warehouse = WarehouseByCode(sWarehouse);
            return warehouse == null ? null : warehouse.Bins.Find(b => Same(b.Code, sBin));
        }

        /// <summary>
        /// IDs valid only for a warehouse that exists and a bin of that warehouse; codes as stored
        /// when found, else as asked.
        /// </summary>
        private WarehouseAndBin Location(Warehouse warehouse, Bin bin, eaCodeType askedWarehouse, eaCodeType askedBin)
        {
            WarehouseAndBin result = new WarehouseAndBin();
            result.Warehouse = warehouse == null ? NoCode(askedWarehouse.Code) : Code(warehouse.ID, warehouse.Code);
            result.Bin = bin == null ? NoCode(askedBin.Code) : Code(bin.ID, bin.Code);
            return result;
        }

        private Stock FindStock(Item item, Warehouse warehouse, Bin bin)
        {
            return Data.Stock.Find(s => Same(s.Item, item.Code) && Same(s.Warehouse, warehouse.Code) && Same(s.Bin, bin.Code));
        }

        private int OnHand(Item item, Warehouse warehouse, Bin bin)
        {
            Stock stock = FindStock(item, warehouse, bin);
            return stock == null ? 0 : stock.Quantity;
        }

        private bool InStock(Item item, Warehouse warehouse, Bin bin, string sSerial)
        {
            Stock stock = FindStock(item, warehouse, bin);
            return stock != null && Array.Exists(stock.Serials, s => Same(s, sSerial));
        }

        /// <summary>
        /// Adds (iSign 1) or takes away (iSign -1) the scan's quantity and serial at its location.
        /// </summary>
        private void MoveStock(Scan scan, int iSign)
        {
            Stock stock = FindStock(scan.Item, scan.Warehouse, scan.Bin);
            if (stock == null)
            {
                stock = new Stock();
                stock.Item = scan.Item.Code;
                stock.Warehouse = scan.Warehouse.Code;
                stock.Bin = scan.Bin.Code;
                stock.Serials = new string[0];
                Data.Stock.Add(stock);
            }
            stock.Quantity += iSign * scan.Quantity;
            if (scan.Serial != "")
            {
                List<string> serials = new List<string>(stock.Serials);
                if (iSign > 0)
                    serials.Add(scan.Serial);
                else
                    serials.RemoveAll(s => Same(s, scan.Serial));
                stock.Serials = serials.ToArray();
            }
            Console.WriteLine("  stock " + stock.Item + " " + stock.Warehouse + "/" + stock.Bin + " = " + stock.Quantity);
        }

        #endregion

        #region Wrapped values

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static bool Contains(string sText, string sPart)
        {
            return sText != null && sPart != null && sText.IndexOf(sPart, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static string Text(String_ex s)
        {
            return s == null || s.Value == null ? "" : s.Value;
        }

        private static Int_ex Int(int iValue)
        {
            Int_ex value = new Int_ex();
            value.Value = iValue;
            value.Valid = true;
            return value;
        }

        private static String_ex Str(string sValue)
        {
            String_ex value = new String_ex();
            value.Value = sValue;
            value.Valid = true;
            return value;
        }

        private static Bool_ex Bool(bool bValue)
        {
            Bool_ex value = new Bool_ex();
            value.Value = bValue;
            value.Valid = true;
            return value;
        }

        private static DateTime_ex Date(DateTime dtValue)
        {
            DateTime_ex value = new DateTime_ex();
            value.Value = dtValue;
            value.ValueAsString = Str(dtValue.ToShortDateString());
            value.Valid = true;
            return value;
        }

        private static eaCodeType Code(int iID, string sCode)
        {
            eaCodeType value = new eaCodeType();
            value.ID = Int(iID);
            value.Code = Str(sCode);
            return value;
        }

        /// <summary>
        /// No record: the ID is not valid, the code is the text asked for.
        /// </summary>
        private static eaCodeType NoCode(String_ex sCode)
        {
            eaCodeType value = new eaCodeType();
            value.ID = new Int_ex();
            value.Code = Str(Text(sCode));
            return value;
        }

        #endregion
    }
}
