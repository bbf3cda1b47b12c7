/*
 * Holds the app's shared state in static members, so there is only one copy of each part: the
 * on-screen keyboard, the web-service connection, the login details, one instance of each form,
 * and the physical-inventory lookup tables. A caller fills PhysicalList, then CreateTable turns it
 * into one hash table per inventory number, keyed by upper-cased item, and drops the list. Table
 * returns the table for the inventory number shown on the Physical form. CreateInventoryCountData
 * flattens every counted location back into PhysicalInventoryCount records. SetLogin turns a typed
 * server name into the service URL and fills Login, which getLockInfoObject later reads for the
 * company.
 */
using System;
using System.Collections; 
using System.Collections.Generic; 
using System.Collections.Specialized; 
using System.Linq;
using System.Windows.Forms;

using System.Media;
using System.IO;
using System.Reflection;
using System.Net;

using Microsoft.WindowsCE.Forms;

using BarCode.DALRETIX;

namespace BarCode
{
	/// <summary>
	/// The private constructor keeps the class from being instantiated, so all access goes through
	/// its static members.
	/// </summary>
	public class Globals
	{
		public const string AppName = "MiraRel";
		// These are the list of module identifiers that are used 
		// when retrieving locked status/user information via DG4 API:
		public const int MODULE_SALES_ORDER = 1;
		public const int MODULE_PURCHASE_ORDER = 2;
		public const int MODULE_WORK_ORDER = 3;
		public const int MODULE_CONTRACT = 4;
		public const int MODULE_ITEM = 5;
		public const int MODULE_EQUIPMENT = 6;
		public const int MODULE_TRANSFER_ORDER = 7;

		/// <summary>
		/// This is the input to CreateTable. It must be assigned before each CreateTable call,
		/// because that method sets it back to null when it finishes.
		/// </summary>
		public static PhysicalInventorySummary[] PhysicalList = null;
		/// <summary>
		/// Maps each physical inventory number to a Hashtable. That table maps an upper-cased item
		/// code to its ProductVal.
		/// </summary>
		private static ListDictionary _oList;
		private static Stack _oZorder;

		private static InputPanel _oKeyboard;
		private static DALRETIXService _oConnection;
		private static AuthInfo _oLogin;

        /// <summary>
        /// Each form field stays null until its property below first reads it. After that, the same
        /// form instance is reused for the rest of the run.
        /// </summary>
        private static Nav _formNav = null;
        private static Physical _formPhysical = null;
        private static PhysicalScan _formPhysicalScan = null;
        private static WarehouseBin _formWarehouseBin = null;
		private static PODetails _formPODetails = null;
		private static POReceiptScan _formPOReceiptScan = null;
        private static POSelect _formPOSelect = null;
        private static POItemDetails _formPOItemDetails = null;
        private static POResolveItem _formPOResolveItem = null;
		private static SOSelect _formSOSelect = null;
		private static SOWarehouseBin _formSOWarehouseBin = null;
		private static SOScan _formSOScan = null;
		private static SODetails _formSODetails = null;
		private static SOItemDetails _formSOItemDetails = null;
		private static SOShip _formSOShip = null;
		private static TOSelect				_formTOSelect					= null;
		private static TODetails			_formTODetails					= null;
		private static TOWarehouseBin		_formTOWarehouseBin				= null;
		private static TOPickPut			_formTOPickPut					= null;
		private static TOScanItems			_formTOScanItems				= null;
		private static TODetailScans		_formTODetailScans				= null;
		private static TOAdHocDetailScans	_formTOAdHocDetailScans			= null;
		private static CrossReferenceItem	_formCrossReferenceItem			= null;

		private Globals() { }

        /// <summary>
        /// Builds a lock request for one record of one module, such as MODULE_ITEM. The company
        /// comes from Login, so SetLogin should run first. The message starts empty and iLocked
        /// starts at 0, ready for the service to fill in.
        /// </summary>
        public static LockInfo getLockInfoObject(int iModule, int iRecordID)
        {
            LockInfo oRetVal = new LockInfo();
 
            oRetVal.Module = iModule;
            oRetVal.RecordID = iRecordID;
            oRetVal.CompanyID = Login.CompanyID;
            oRetVal.LockMessage = "";
            oRetVal.iLocked = 0;

            return oRetVal;
        }

		/// <summary>
		/// Needs both CreateTable and formPhysical to have run. Otherwise _oList or _formPhysical
		/// is null and this getter throws. A number with no table gets a new empty one, which is
		/// stored so later reads return the same table.
		/// </summary>
		public static Hashtable Table
		{
			get
			{
				Hashtable oRetVal = (Hashtable) _oList[_formPhysical.PhysicalInventoryNo];
				
				if( oRetVal == null )
				{
					// Initial capacity 10 with load factor 0.5, which is smaller than the
					// 2000-entry tables CreateTable builds for listed inventories.
					oRetVal = new Hashtable(10, (float).5);
					_oList[_formPhysical.PhysicalInventoryNo] = oRetVal;
				}
				
				return oRetVal;
			}
		}
	
		public static Stack Zorder
		{
			get	
			{
				if( _oZorder == null ) _oZorder = new Stack();
				return _oZorder;
			}
		}

		/// <summary>
		/// Rebuilds all lookup tables from PhysicalList and throws away any earlier tables and
		/// counts. PhysicalList must not be null. ListDictionary.Add throws if the same inventory
		/// number appears twice.
		/// </summary>
		public static void CreateTable()
		{
			if( _oList == null ) _oList = new ListDictionary();
			_oList.Clear();
            for( int i=0; i< PhysicalList.Length; i++ )
			{	
				Hashtable oTable = new Hashtable(2000, (float).5);
			
				//make table
				_oList.Add( PhysicalList[i].PhysicalInventoryNo, oTable );
				for( int j=0; j< PhysicalList[i].Details.Length; j++ )
				{
					// Item codes are upper-cased. So "abc1" and "ABC1" merge into one ProductVal,
					// and the first detail seen sets its Serialized flag and Unit.
					ProductVal oVal = (ProductVal) oTable[PhysicalList[i].Details[j].Item.ToUpper()];
					if( oVal == null )
					{
						oVal = new ProductVal();
                        oVal.bSerialized = PhysicalList[i].Details[j].Serialized;
                        oVal.Unit = PhysicalList[i].Details[j].Unit;
						oTable.Add( PhysicalList[i].Details[j].Item.ToUpper(), oVal );
					}
					// Each detail line adds its warehouse/bin pair to the item, including lines
					// for an item that was already entered.
					oVal.AddLocation(PhysicalList[i].Details[j].Warehouse, PhysicalList[i].Details[j].Bin);
					// serialized
					if (PhysicalList[i].Details[j].Serialized)
					{
                        // An ArgumentException from Add, which the message treats as the same
                        // serial being listed twice, is shown as a warning. Loading then goes on
                        // with the next detail.
                        try
						{
							oVal.SerialNumber.Add(PhysicalList[i].Details[j].SerialNumber.ToUpper(), "");
						}
						catch(ArgumentException)
						{
							MessageBox.Show("Database thinks " + PhysicalList[i].Details[j].Item + " S#" + PhysicalList[i].Details[j].SerialNumber + " exists in two different places!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
						}
					}
				}
					
			}
			// Calling CreateTable again without assigning a new PhysicalList fails at
			// PhysicalList.Length.
			PhysicalList = null; // not needed anymore
		}

		/// <summary>
		/// Walks three levels: inventory number, then item, then location. It emits one record per
		/// location whose count is above zero. It returns an empty array when CreateTable has never
		/// run or nothing has been counted.
		/// </summary>
		public static PhysicalInventoryCount[] CreateInventoryCountData()
		{
			ArrayList oList = new ArrayList();
			if (_oList != null)
			{
				IDictionaryEnumerator oEnumPhysList = _oList.GetEnumerator();
				while(oEnumPhysList.MoveNext())
				{
					Hashtable oTable = (Hashtable) oEnumPhysList.Value;
					IDictionaryEnumerator oEnumTable = oTable.GetEnumerator();
					while(oEnumTable.MoveNext()) 
					{
						ProductVal oValTable = (ProductVal) oEnumTable.Value;
						IDictionaryEnumerator oEnumLocation = oValTable.BinWarehouse.GetEnumerator();
						while(oEnumLocation.MoveNext())
						{			
							BinWarehouseVal oValLocation = (BinWarehouseVal) oEnumLocation.Value;
							if (oValLocation.count > 0)
							{ 
								PhysicalInventoryCount oVal = new PhysicalInventoryCount();
								string sKey = (string) oEnumLocation.Key;
								// The location key holds the bin first and the warehouse second,
								// split on character 1. A key with parts "B7" and "MAIN" gives Bin
								// "B7" and Warehouse "MAIN".
								string[] sList = sKey.Split(new char[]{(char)1});
							
								oVal.PhysicalInventoryList = (string) oEnumPhysList.Key;
								oVal.Item = (string) oEnumTable.Key;
								oVal.Bin = sList[0]; 
								oVal.Warehouse = sList[1];
                                oVal.bSerialized = oValTable.bSerialized;
								oVal.Count = oValLocation.count;

								ArrayList oSerialNumbers = new ArrayList();
								// Non-serialized items still get an empty SerialNums array, not
								// null.
								if (oVal.bSerialized)
								{	// Serialized
									IDictionaryEnumerator oSNs = oValLocation.SerialNumbers.GetEnumerator();
									while(oSNs.MoveNext())
									{
										oSerialNumbers.Add((string) oSNs.Key);
									}
								}
                                // Serial numbers are taken from the keys of the location's
                                // SerialNumbers collection, not from its values.
                                oVal.SerialNums = (string[])oSerialNumbers.ToArray(typeof(string));
 
								oList.Add(oVal);
							}
						}
					}
				}
			}

			return (PhysicalInventoryCount[]) oList.ToArray(typeof(PhysicalInventoryCount));
		}
		
		public static InputPanel Keyboard 
		{
			get
			{
				if( _oKeyboard == null ) _oKeyboard = new InputPanel();
				return _oKeyboard;
			}
		}

		public static DALRETIXService Connection
		{
			get
			{
				// The proxy is built once, with Timeout set to 10000. SetLogin later changes only
				// its Url.
				if( _oConnection == null ) 
				{
					_oConnection = new DALRETIXService();
					_oConnection.Timeout = 10000;
				}
				return _oConnection;
			}
		}

		public static AuthInfo Login
		{
			get
			{
				if( _oLogin == null ) _oLogin = new AuthInfo();
				return _oLogin;
			}
		}

		public static void SetLogin(string Server, string Company, string UserName, string Password, bool bAddDirectory, bool bResolveHost)
		{
			Connection.Url = FormatServerText(Server, bAddDirectory, bResolveHost);
			Login.CompanyID = Company;
			Login.User = UserName;
			Login.Password = Password;
			Login.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
		}

		private static string FormatServerText(string sServer, bool bAddDirectory, bool bResolveHost)
		{
			const string Page = "dgapiservice.asmx";
			const string Directory = "RAP/";

            // Holds the host part only, with no scheme and no path, for the DNS lookup below.
            string sHost = sServer;

			// Fix the server format
			sServer = sServer.Replace('\\', '/').ToLower();
			int i;

			// strip off 'http(s)://' if found; a host name that only begins with "http" is no scheme
			if (System.Text.RegularExpressions.Regex.IsMatch(sServer, "^https?[:/]"))
			{
				i = 4;
				if (sServer[i] == 's') i++;
				if (sServer[i++] != ':') sServer = sServer.Insert(i - 1, ":");
				if (sServer[i++] != '/') sServer = sServer.Insert(i - 1, "/");
				if (sServer[i++] != '/') sServer = sServer.Insert(i - 1, "/");
			}
			else
			{
				sServer = "http://" + sServer;
				i = 7;
			}
			
			// get host by itself
			i = sServer.IndexOf('/', i);
			if (i != -1)
			{
                sHost = sServer.Substring(0, i).Replace("http://", "").Replace("https://", "");
				
				// dont add directory in if server has something other than '/'
				if (sServer.Length != i + 1)
					bAddDirectory = false;
			}
			else
			{
                sHost = sServer.Replace("http://", "").Replace("https://", "");
				// With no path at all, a slash is added so Directory or Page can follow directly.
				sServer += '/';
			}
			
			// append directory
			if (bAddDirectory)
				sServer += Directory;

			// Page is added only when the URL does not already end with it, so entering the full
			// service address leaves it unchanged.
			if(false == sServer.EndsWith(Page))
			{
				if(!sServer.EndsWith("/"))
				{
					sServer += '/';
				}
				sServer += Page;
			}			

			// "host:8080" is cut to "host" for the lookup. A failed lookup is ignored and the URL
			// keeps the name. Otherwise the host text in the URL is replaced by the first address
			// returned.
			if(bResolveHost)
			{
                // make sure we remove the port
				int p = sHost.IndexOf( ":" );
				// Requiring p > 0 skips cutting when the colon is the first character.
				if( p > 0 )
				{
                    sHost = sHost.Substring( 0, p );
				}

				IPHostEntry ipEntry = null;
				try
				{
                    ipEntry = Dns.GetHostEntry( sHost );
				}
				catch
				{
					ipEntry = null;
				}
				if( null != ipEntry )
				{
                    sServer = sServer.Replace( sHost, ipEntry.AddressList[0].ToString() );
				}
			}

			return sServer;

		}

		/// <summary>
		/// The form properties all follow one pattern: the form is created on first read and the
		/// same instance is returned every time after.
		/// </summary>
		public static Nav formNav
		{
			get
			{
				if( _formNav == null ) _formNav = new Nav();
				return _formNav;
			}
		}

		public static Physical formPhysical
		{
			get
			{
				if( _formPhysical == null ) _formPhysical = new Physical();
				return _formPhysical;
			}
		}

		public static PhysicalScan formPhysicalScan
		{
			get
			{
				if( _formPhysicalScan == null ) _formPhysicalScan = new PhysicalScan();
				return _formPhysicalScan;
			}
		}

		public static WarehouseBin formWarehouseBin
		{
			get
			{
				if( _formWarehouseBin == null ) _formWarehouseBin = new WarehouseBin();
				return _formWarehouseBin;
			}
		}

		public static PODetails formPOdetails
		{
			get
			{
				if( _formPODetails == null ) _formPODetails = new PODetails();
				return _formPODetails;
			}
		}

		public static POReceiptScan formPOReceiptScan
		{
			get
			{
				if( _formPOReceiptScan == null ) _formPOReceiptScan = new POReceiptScan();
				return _formPOReceiptScan;
			}
		}

		public static POSelect formPOSelect
		{
			get
			{
				if( _formPOSelect == null ) _formPOSelect = new POSelect();
				return _formPOSelect;
			}
		}

		public static POItemDetails formPOItemdetails
		{
			get
			{
                if (_formPOItemDetails == null) _formPOItemDetails = new POItemDetails();
				return _formPOItemDetails;
			}
		}

        public static POResolveItem formPOResolveItem
        {
            get
            {
                if (_formPOResolveItem == null) _formPOResolveItem = new POResolveItem();
                return _formPOResolveItem;
            }
        }

		public static SOSelect formSOSelect
		{
			get
			{
				if( _formSOSelect == null ) _formSOSelect = new SOSelect();
				return _formSOSelect;
			}
		}

		public static SOWarehouseBin formSOWarehouseBin
		{
			get
			{
				if (_formSOWarehouseBin == null) _formSOWarehouseBin = new SOWarehouseBin();
				return _formSOWarehouseBin;
			}
		}

		public static SOScan formSOScan
		{
			get
			{
				if( _formSOScan == null ) _formSOScan = new SOScan();
				return _formSOScan;
			}
		}

		public static SODetails formSODetails
		{
			get
			{
				if (_formSODetails == null) _formSODetails = new SODetails();
				return _formSODetails;
			}
		}

		public static SOItemDetails formSOItemDetails
		{
			get
			{
				if( _formSOItemDetails == null ) _formSOItemDetails = new SOItemDetails();
				return _formSOItemDetails;
			}
		}

		public static SOShip formSOShip
		{
			get
			{
				if( _formSOShip == null ) _formSOShip = new SOShip();
				return _formSOShip;
			}
		}

		public static TOSelect formTOSelect
		{
			get
			{
				if( _formTOSelect == null ) _formTOSelect = new TOSelect();
				return _formTOSelect;
			}
		}

		public static TODetails	formTODetails
		{
			get
			{
				if( _formTODetails == null ) _formTODetails = new TODetails();
				return _formTODetails;
			}
		}

		public static TOAdHocDetailScans	formTOAdHocDetailScans
		{
			get
			{
				if( _formTOAdHocDetailScans == null ) _formTOAdHocDetailScans = new TOAdHocDetailScans();
				return _formTOAdHocDetailScans;
			}
		}

		public static TOWarehouseBin	formTOWarehouseBin 
		{
			get
			{
				if( _formTOWarehouseBin == null ) _formTOWarehouseBin = new TOWarehouseBin();
				return _formTOWarehouseBin;
			}
		}

		public static TOPickPut	formTOPickPut
		{
			get
			{
				if( _formTOPickPut == null ) _formTOPickPut = new TOPickPut();
				return _formTOPickPut;
			}
		}

		public static TOScanItems	formTOScanItems
		{
			get
			{
				if( _formTOScanItems == null ) _formTOScanItems = new TOScanItems();
				return _formTOScanItems;
			}
		}

		public static TODetailScans formTODetailScans
		{
			get
			{
				if( _formTODetailScans == null ) _formTODetailScans = new TODetailScans();
				return _formTODetailScans;
			}
		}
		public static CrossReferenceItem formCrossReferenceItem
		{
			get
			{
				if( _formCrossReferenceItem == null ) _formCrossReferenceItem = new CrossReferenceItem();
				return _formCrossReferenceItem;
			}
		}
		/// <summary>
		/// The eaCodeType overloads fill only the parts they are given. Each filled part is marked
		/// Valid, while parts left out stay at their defaults.
		/// </summary>
		public static eaCodeType getEaCodeType(string sVal)
		{
			eaCodeType val = new eaCodeType();
			val.Code = getStringEx(sVal);
			return val;
		}
		public static eaCodeType getEaCodeType(int iID)
		{
			eaCodeType val = new eaCodeType();
			val.ID=getIntEx(iID);
			return val;
		}
		public static eaCodeType getEaCodeType(int iID, string sVal)
		{
			eaCodeType val = new eaCodeType();
			val.ID=getIntEx(iID);
			val.Code = getStringEx(sVal);
			return val;
		}
		public static String_ex getStringEx(string sVal)
		{
			String_ex val = new String_ex();
			setStringEx(val, sVal);
			return val;
		}
		/// <summary>
		/// Sets the value and marks it Valid. The get methods use this on a new instance they have
		/// just created.
		/// </summary>
		public static void setStringEx(String_ex s, string sVal)
		{
			if (s == null)
				s = new String_ex();

			s.Value = sVal;
			s.Valid = true;
		}
		public static Int_ex getIntEx(int iVal)
		{
			Int_ex val = new Int_ex();
			setIntEx(val, iVal);
			return val;
		}
		public static void setIntEx(Int_ex i, int iVal)
		{
			if (i == null)
				i = new Int_ex();

			i.Value = iVal;
			i.Valid = true;
		}
		public static Bool_ex getBoolEx(bool bVal)
		{
			Bool_ex val = new Bool_ex();
			setBoolEx(val, bVal);
			return val;
		}
		public static void setBoolEx(Bool_ex b, bool bVal)
		{
			if (b == null)
				b = new Bool_ex();

			b.Value = bVal;
			b.Valid = true;
		}
		public static DateTime_ex getDateTimeEx(System.DateTime dtVal)
		{
			DateTime_ex val = new DateTime_ex();
			setDateTimeEx(val, dtVal);
			return val;
		}
		public static void setDateTimeEx(DateTime_ex dt, System.DateTime dtVal)
		{
			if (dt == null)
				dt = new DateTime_ex();

			dt.Value = dtVal;
			dt.Valid = true;
		}
		/// <summary>
		/// eAlert, eExclamation and eQuestion play embedded sound resources from a MemoryStream.
		/// Any other value plays the system beep and returns without using the player.
		/// </summary>
		public static void PlaySound(enmSound s)
		{
			SoundPlayer player = null;
			try
			{
				player = new SoundPlayer();
				switch(s)
				{
					case enmSound.eAlert:
						player.Stream = new MemoryStream(BarCode.Properties.Resources.Alert);
						break;
					case enmSound.eExclamation:
						player.Stream = new MemoryStream(BarCode.Properties.Resources.Exclamation);
						break;
					case enmSound.eQuestion:
						player.Stream = new MemoryStream(BarCode.Properties.Resources.Question);
						break;
					default:
						SystemSounds.Beep.Play();
						return;
				}

				player.Play();
			}
			finally
			{
				player = null;
			}
		}
	}
}
