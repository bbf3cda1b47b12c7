using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace DALRETIXStandIn
{
    /// <summary>
    /// The stand-in's whole state: the sample data file as loaded, changed in memory by the calls
    /// that save, clear and post scans.
    /// </summary>
    public class SampleData
    {
        [XmlElement("Company")] public List<Company> Companies = new List<Company>();
        [XmlElement("User")] public List<User> Users = new List<User>();
        [XmlElement("Warehouse")] public List<Warehouse> Warehouses = new List<Warehouse>();
        [XmlElement("Item")] public List<Item> Items = new List<Item>();
        [XmlElement("Stock")] public List<Stock> Stock = new List<Stock>();
        [XmlElement("PurchaseOrder")] public List<PurchaseOrder> PurchaseOrders = new List<PurchaseOrder>();
        [XmlElement("SalesOrder")] public List<SalesOrder> SalesOrders = new List<SalesOrder>();
        [XmlElement("TransferOrder")] public List<TransferOrder> TransferOrders = new List<TransferOrder>();
        [XmlElement("CountSheet")] public List<CountSheet> CountSheets = new List<CountSheet>();

        public static SampleData Load(string path)
        {
            SampleData data;
            using (Stream stream = File.OpenRead(path))
            {
                data = (SampleData)new XmlSerializer(typeof(SampleData)).Deserialize(stream);
            }
            // A list attribute missing from the file is read as null.
            data.Users.ForEach(u => u.Companies = u.Companies ?? new string[0]);
            data.Items.ForEach(i => i.CrossReferences = i.CrossReferences ?? new string[0]);
            data.Stock.ForEach(s => s.Serials = s.Serials ?? new string[0]);
            data.SalesOrders.ForEach(o => o.Lines.ForEach(l => l.Serials = l.Serials ?? new string[0]));
            return data;
        }
    }

    public class Company
    {
        [XmlAttribute] public string ID;
        [XmlAttribute] public string Name;
    }

    public class User
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public string Password;
        /// <summary>The companies this user may log in to.</summary>
        [XmlAttribute] public string[] Companies;
    }

    public class Warehouse
    {
        [XmlAttribute] public int ID;
        [XmlAttribute] public string Code;
        [XmlElement("Bin")] public List<Bin> Bins = new List<Bin>();
    }

    public class Bin
    {
        [XmlAttribute] public int ID;
        [XmlAttribute] public string Code;
    }

    public class Item
    {
        [XmlAttribute] public int ID;
        [XmlAttribute] public string Code;
        [XmlAttribute] public string Description = "";
        [XmlAttribute] public string PrefMfgNumber = "";
        /// <summary>Manufacturer and vendor numbers and barcodes that also name this item.</summary>
        [XmlAttribute] public string[] CrossReferences;
        [XmlAttribute] public string Unit = "";
        [XmlAttribute] public bool Serialized;
    }

    /// <summary>
    /// Quantity on hand of an item in a warehouse/bin; for a serialized item, one per serial.
    /// </summary>
    public class Stock
    {
        [XmlAttribute] public string Item;
        [XmlAttribute] public string Warehouse;
        [XmlAttribute] public string Bin;
        [XmlAttribute] public int Quantity;
        [XmlAttribute] public string[] Serials;
    }

    /// <summary>
    /// Orders name their checkout by another user in CheckedOutBy; empty when free.
    /// </summary>
    public class PurchaseOrder
    {
        [XmlAttribute] public int ID;
        [XmlAttribute] public string Number;
        [XmlAttribute] public string Vendor;
        [XmlAttribute] public DateTime Date;
        [XmlAttribute] public string Description = "";
        /// <summary>Where received items are put.</summary>
        [XmlAttribute] public string Warehouse;
        [XmlAttribute] public string Bin;
        [XmlAttribute] public string CheckedOutBy = "";
        [XmlElement("Line")] public List<POLine> Lines = new List<POLine>();
    }

    public class POLine
    {
        [XmlAttribute] public int Number;
        [XmlAttribute] public string Item;
        [XmlAttribute] public int Ordered;
        [XmlAttribute] public int Received;
        [XmlAttribute] public string Remarks = "";
        [XmlAttribute] public string Notes = "";
    }

    public class SalesOrder
    {
        [XmlAttribute] public int ID;
        [XmlAttribute] public string Number;
        [XmlAttribute] public string Customer;
        [XmlAttribute] public DateTime Date;
        [XmlAttribute] public string Description = "";
        [XmlAttribute] public string CheckedOutBy = "";
        [XmlElement("Line")] public List<SOLine> Lines = new List<SOLine>();
    }

    public class SOLine
    {
        [XmlAttribute] public string Item;
        [XmlAttribute] public int Ordered;
        /// <summary>Where this line picks from.</summary>
        [XmlAttribute] public string Warehouse;
        [XmlAttribute] public string Bin;
        /// <summary>Serials already allocated to this line; only these may be picked for it.</summary>
        [XmlAttribute] public string[] Serials;
    }

    public class TransferOrder
    {
        [XmlAttribute] public int ID;
        [XmlAttribute] public string Number;
        [XmlAttribute] public DateTime Date;
        [XmlAttribute] public string Description = "";
        [XmlAttribute] public string CheckedOutBy = "";
        [XmlAttribute] public bool Closed;
        [XmlElement("Line")] public List<TOLine> Lines = new List<TOLine>();
    }

    public class TOLine
    {
        [XmlAttribute] public string Item;
        [XmlAttribute] public int Quantity;
        /// <summary>Quantity already moved by earlier posts.</summary>
        [XmlAttribute] public int Transferred;
        [XmlAttribute] public string SrcWarehouse;
        [XmlAttribute] public string SrcBin;
        [XmlAttribute] public string Warehouse;
        [XmlAttribute] public string Bin;
    }

    public class CountSheet
    {
        [XmlAttribute] public string Number;
        [XmlAttribute] public string Description = "";
        [XmlAttribute] public string Adjustment = "";
        [XmlAttribute] public string CreateDate = "";
        [XmlElement("Row")] public List<CountRow> Rows = new List<CountRow>();
    }

    /// <summary>
    /// An expected item in a warehouse/bin; serialized items have one row per serial.
    /// </summary>
    public class CountRow
    {
        [XmlAttribute] public string Item;
        [XmlAttribute] public string Warehouse;
        [XmlAttribute] public string Bin;
        [XmlAttribute] public string Serial = "";
    }
}
