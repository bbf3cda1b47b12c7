/*
 * Declares the data shapes exchanged with a remote XML web service: credentials, order headers and
 * lines, scan results, suggestions, record locks and physical inventory counts. Each class holds
 * only public fields, which XmlSerializer writes as elements named after the fields, in the XML
 * namespace set by the XmlType attribute. Small wrappers (Int_ex, String_ex, Bool_ex, DateTime_ex)
 * pair a value with a Valid flag, and eaCodeType pairs a numeric ID with a text code. The larger
 * records are built from these wrappers plus arrays of line or detail records. No class contains
 * logic, so every check happens in the code that fills or reads them.
 */
namespace BarCode.DALRETIX {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class AuthInfo {
        /// <summary>
        /// Credentials are sent as plain string fields. XmlSerializer by default leaves a null
        /// string out of the element rather than sending it empty.
        /// </summary>
        public string User;
        public string Password;
        public string CompanyID;
        public string Version;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class ItemDup {
        /// <summary>
        /// All three fields are wrapper objects, so any of them can be null after deserialization
        /// when its element is absent. Check the wrapper for null before reading its Value.
        /// </summary>
        public eaCodeType Item;
        public String_ex Description;
        public String_ex PrefMfgNumber;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class eaCodeType {
        /// <summary>
        /// ID and Code are wrapped separately, so a record may carry a valid ID with no valid Code,
        /// or the reverse. Code that compares items has to decide which of the two it relies on.
        /// </summary>
        public Int_ex ID;
        public String_ex Code;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class Int_ex {
        /// <summary>
        /// Value is a non-nullable int, so an unset value reads as 0. Valid is the separate flag
        /// that tells that case apart, and nothing in the class keeps the two consistent.
        /// </summary>
        public int Value;
        public bool Valid;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class String_ex {
        /// <summary>
        /// Unlike Int_ex, Value here can itself be null, so a reader may see Valid set with a null
        /// Value, or the reverse. This class prevents neither.
        /// </summary>
        public string Value;
        public bool Valid;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class TOScanResults {
        /// <summary>
        /// Has the same three fields and types as SOScanResults, but the two are distinct types, so
        /// a value of one cannot be passed where the other is expected.
        /// </summary>
        public Int_ex Results;
        public Int_ex GoBack;
        public String_ex DoNext;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class TOAdHocScannedItems {
        /// <summary>
        /// Picked and Putaway are separate arrays of the same record type. Either may be null when
        /// its element is missing from a reply, which differs from an empty array.
        /// </summary>
        public TOScannedItem[] Picked;
        public TOScannedItem[] Putaway;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class TOScannedItem {
        /// <summary>
        /// Warehouse, Bin and Item use the ID/Code pair, while QtyScanned is a wrapped int. A
        /// quantity that reads 0 should be checked against Valid before it is treated as a real
        /// count.
        /// </summary>
        public Int_ex ICQTransferID;
        public eaCodeType Warehouse;
        public eaCodeType Bin;
        public Int_ex QtyScanned;
        public String_ex SerialNumber;
        public eaCodeType Item;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class TOScannedItems {
        /// <summary>
        /// TotalScanned and TotalOrdered are carried as received. Nothing here ties TotalScanned to
        /// the sum of QtyScanned over Details, so the two can disagree.
        /// </summary>
        public Bool_ex PickMode;
        public eaCodeType Item;
        public String_ex ItemDescription;
        public Int_ex TotalScanned;
        public Int_ex TotalOrdered;
        public TOScannedItem[] Details;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class Bool_ex {
        /// <summary>
        /// Because false is also the default of a plain bool, a false PickMode or AllInOneBin
        /// cannot be told apart from an unset one without Valid.
        /// </summary>
        public bool Value;
        public bool Valid;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class TOSuggestion {
        /// <summary>
        /// Suggestion is free text carried alongside structured Warehouse, Bin and Item pairs.
        /// Nothing here keeps the text in step with those pairs.
        /// </summary>
        public String_ex Suggestion;
        public Bool_ex AllInOneBin;
        public eaCodeType Warehouse;
        public eaCodeType Bin;
        public eaCodeType Item;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class TOLineItemData {
        /// <summary>
        /// Unlike TOScannedItem, Warehouse and Bin here are plain text wrappers rather than ID/Code
        /// pairs, and a separate SrcWarehouse is kept. Matching a line to a scan therefore means
        /// comparing codes as strings.
        /// </summary>
        public eaCodeType Item;
        public Int_ex QtyRemaining;
        public String_ex SrcWarehouse;
        public String_ex Warehouse;
        public String_ex Bin;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class TOData {
        public eaCodeType TO;
        public String_ex Description;
        public DateTime_ex TODate;
        public TOLineItemData[] Details;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class DateTime_ex {
        /// <summary>
        /// Value is a non-nullable DateTime, so an unset date reads as DateTime.MinValue.
        /// ValueAsString is a second, text copy that is itself wrapped, and the class does not keep
        /// it in step with Value.
        /// </summary>
        public System.DateTime Value;
        public String_ex ValueAsString;
        public bool Valid;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class TONumber {
        /// <summary>
        /// TOID and TONum are plain int and string rather than wrappers, so there is no Valid flag
        /// and an unset TOID reads as 0.
        /// </summary>
        public int TOID;
        public string TONum;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class TONumberList {
        /// <summary>
        /// Details stays null when the reply has no list element, so iterating it without a null
        /// check throws in that case.
        /// </summary>
        public TONumber[] Details;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class SOSuggestedItem {
        /// <summary>
        /// Item is a wrapped string here, not an ID/Code pair as in most other records.
        /// </summary>
        public Int_ex Quantity;
        public String_ex Item;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class SOScanResults {
        public Int_ex Results;
        public Int_ex GoBack;
        public String_ex DoNext;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class SOLineItemDetailData {
        public Int_ex SOQID;
        public eaCodeType Item;
        public Int_ex QtyScanned;
        public String_ex Warehouse;
        public String_ex Bin;
        public String_ex SerialNumber;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class SOLineItemsDetailData {
        /// <summary>
        /// The header fields are plain types without Valid flags, while each Details entry uses
        /// wrappers. A missing Qty or Scanned therefore simply reads as 0.
        /// </summary>
        public string sItem;
        public string sDescription;
        public int Qty;
        public int Scanned;
        public SOLineItemDetailData[] Details;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class SOLineItemData {
        public eaCodeType Item;
        public Int_ex QtyRemaining;
        public String_ex Warehouse;
        public String_ex Bin;
        public String_ex SerialNumber;
        public Int_ex ScannedQty;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class SOData {
        public eaCodeType SO;
        public String_ex Description;
        public DateTime_ex SODate;
        /// <summary>
        /// CustomerName is a plain string, unlike Description, so it has no Valid flag and may just
        /// be null.
        /// </summary>
        public string CustomerName;
        public SOLineItemData[] Details;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class WarehouseAndBin {
        public eaCodeType Warehouse;
        public eaCodeType Bin;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class SONumber {
        public int SOID;
        public string SONum;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class SONumberList {
        public SONumber[] Details;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class POReceiptItemDups {
        public eaCodeType Item;
        public String_ex Description;
        public String_ex SerialNumber;
        public Bool_ex WasParsed;
        public Int_ex Quantity;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class POReceiptStatus {
        /// <summary>
        /// iMsg and sMsg are a number and text pair whose meanings are not defined here. Items may
        /// be null when no item elements are returned.
        /// </summary>
        public int iMsg;
        public string sMsg;
        public POReceiptItemDups[] Items;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class LockInfo {
        /// <summary>
        /// iLocked is an int rather than a bool, so it can carry more than two states. CheckOutDate
        /// is a plain DateTime with no Valid flag and reads as DateTime.MinValue when its element
        /// is absent.
        /// </summary>
        public int Module;
        public int RecordID;
        public string CompanyID;
        public string UserName;
        public System.DateTime CheckOutDate;
        public int iLocked;
        public string LockMessage;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class POLineItemDataDetailed {
        public int LineItemNumber;
        public string Description;
        public string Remarks;
        public string Notes;
        public Int_ex QtyRemaining;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class POLineItemsDataDetailed {
        /// <summary>
        /// Holds one Item string for the whole Details array, so every entry in Details is read
        /// against that single item.
        /// </summary>
        public string Item;
        public POLineItemDataDetailed[] Details;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class POLineItemData {
        public eaCodeType Item;
        public Int_ex QtyRemaining;
        public Int_ex QtyScanned;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class POData {
        public eaCodeType PO;
        public String_ex Description;
        public DateTime_ex PODate;
        /// <summary>
        /// VendorName is a plain string with no Valid flag, unlike the wrapped Description and
        /// PODate.
        /// </summary>
        public string VendorName;
        public POLineItemData[] Details;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class PONumber {
        public int POID;
        public string PONum;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class PONumberList {
        public PONumber[] Details;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class PhysicalInventoryCount {
        /// <summary>
        /// Count and SerialNums are independent fields. Nothing here requires SerialNums to hold
        /// Count entries when bSerialized is true, so the sender must keep them consistent.
        /// </summary>
        public string PhysicalInventoryList;
        public string Item;
        public string Bin;
        public string Warehouse;
        public int Count;
        public bool bSerialized;
        public string[] SerialNums;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class PhysicalInventoryDetail {
        public string Warehouse;
        public string Bin;
        public string Item;
        public bool Serialized;
        public string SerialNumber;
        public string Unit;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fenrara.com/WebServices/DALRETIXService")]
    public partial class PhysicalInventorySummary {
        /// <summary>
        /// CreateDate and Adjustment are held as plain text rather than wrapped values, so they
        /// pass through without being parsed.
        /// </summary>
        public string PhysicalInventoryNo;
        public string PhysicalInventoryDescription;
        public string Adjustment;
        public string CreateDate;
        public PhysicalInventoryDetail[] Details;
    }
}
