using System;
using System.Collections.Generic;
using BarCode.DALRETIX;

namespace DALRETIXStandIn
{
    /// <summary>
    /// What the server keeps of the uploaded physical counts: the counted total and the serials
    /// of an item in a warehouse/bin on a count sheet.
    /// </summary>
    public class CountTotal
    {
        public string Sheet;
        public string Item;
        public string Warehouse;
        public string Bin;
        public int Count;
        public List<string> Serials = new List<string>();
    }

    public partial class Operations
    {
        public readonly List<CountTotal> Counted = new List<CountTotal>();

        /// <summary>
        /// Every open count sheet with its expected rows; unit and serialized come from the item.
        /// </summary>
        public PhysicalInventorySummary[] getOpenPhysicalInventorySummary(AuthInfo Auth)
        {
            CheckAuth(Auth);
            List<PhysicalInventorySummary> sheets = new List<PhysicalInventorySummary>();
            foreach (CountSheet sheet in Data.CountSheets)
            {
                PhysicalInventorySummary summary = new PhysicalInventorySummary();
                summary.PhysicalInventoryNo = sheet.Number;
                summary.PhysicalInventoryDescription = sheet.Description;
                summary.Adjustment = sheet.Adjustment;
                summary.CreateDate = sheet.CreateDate;
                summary.Details = sheet.Rows.ConvertAll(row =>
                {
                    Item item = ItemByCode(row.Item);
                    PhysicalInventoryDetail detail = new PhysicalInventoryDetail();
                    detail.Item = item.Code;
                    detail.Warehouse = row.Warehouse;
                    detail.Bin = row.Bin;
                    detail.Serialized = item.Serialized;
                    detail.SerialNumber = row.Serial;
                    detail.Unit = item.Unit;
                    return detail;
                }).ToArray();
                sheets.Add(summary);
            }
            return sheets.ToArray();
        }

        /// <summary>
        /// Adds each count to the counted total of its sheet, item and location; items and serials
        /// that are not on the sheet are kept as well.
        /// </summary>
        public void setPhysicalInventoryCounts(AuthInfo Auth, PhysicalInventoryCount[] Counts)
        {
            CheckAuth(Auth);
            foreach (PhysicalInventoryCount count in Counts ?? new PhysicalInventoryCount[0])
            {
                CountTotal total = Counted.Find(t => Same(t.Sheet, count.PhysicalInventoryList) && Same(t.Item, count.Item) && Same(t.Warehouse, count.Warehouse) && Same(t.Bin, count.Bin));
                if (total == null)
                {
                    total = new CountTotal();
                    total.Sheet = count.PhysicalInventoryList;
                    total.Item = count.Item;
                    total.Warehouse = count.Warehouse;
                    total.Bin = count.Bin;
                    Counted.Add(total);
                }
                total.Count += count.Count;
                total.Serials.AddRange(count.SerialNums ?? new string[0]);
                Console.WriteLine("  counted " + total.Sheet + " " + total.Item + " " + total.Warehouse + "/" + total.Bin + " = " + total.Count + " " + string.Join(" ", total.Serials));
            }
        }

        /// <summary>
        /// Items whose code, description or cross-reference numbers contain the text; module 1
        /// keeps the items on sales order iRecordID, module 2 those on transfer order iRecordID.
        /// </summary>
        public ItemDup[] ResolveItem(AuthInfo Auth, String_ex sSearch, Int_ex iModule, Int_ex iRecordID)
        {
            CheckAuth(Auth);
            List<string> onOrder = null;
            if (iModule.Value == MODULE_SALES_ORDER)
                onOrder = GetSO(iRecordID.Value).Lines.ConvertAll(l => l.Item);
            else if (iModule.Value == 2) // sent by the transfer screens
                onOrder = GetTO(iRecordID.Value).Lines.ConvertAll(l => l.Item);

            string search = Text(sSearch);
            List<ItemDup> found = new List<ItemDup>();
            foreach (Item item in Data.Items)
            {
                bool bMatch = Contains(item.Code, search) || Contains(item.Description, search) || Array.Exists(item.CrossReferences, r => Contains(r, search));
                if (bMatch && (onOrder == null || onOrder.Exists(c => Same(c, item.Code))))
                {
                    ItemDup dup = new ItemDup();
                    dup.Item = Code(item.ID, item.Code);
                    dup.Description = Str(item.Description);
                    dup.PrefMfgNumber = Str(item.PrefMfgNumber);
                    found.Add(dup);
                }
            }
            return found.ToArray();
        }
    }
}
