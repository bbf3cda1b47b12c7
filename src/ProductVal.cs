/*
 * Tracks, for one product, its unit and the warehouse and bin pairs it was seen in, and lazily
 * created dictionaries keyed by bin or serial. The locations sit in two parallel lists that
 * AddLocation fills together. The Check methods search those lists, and the combo helpers copy
 * their entries into ComboBox controls. BinWarehouseVal holds a count with its own serial
 * dictionary. ComboListData pairs a display name with an integer ID so one object can be a combo
 * item.
 */
using System;
using System.Collections.Specialized;
using System.Collections;
using System.Windows.Forms;

namespace BarCode
{
    public class ProductVal
    {        
        /// <summary>
        /// Both flags start false; nothing in this class reads or changes them.
        /// </summary>
        public bool bSerialized;
        public bool bAdded;
        private string _Unit;
        private ListDictionary _BinWarehouse;
        private ListDictionary _SerialNumber;
        /// <summary>
        /// Entry i of _Warehouse and entry i of _Bin together form one location; AddLocation is the
        /// only writer and always adds to both, so their counts stay equal.
        /// </summary>
        private ArrayList _Warehouse, _Bin;

        public ProductVal()
        {
            bSerialized = false;
            bAdded = false;
            _Warehouse = new ArrayList(1);
            _Bin = new ArrayList(1);
        }

        /// <summary>
        /// Returns "" rather than null when no unit was set or null was assigned.
        /// </summary>
        public string Unit 
        {
            get
            {
                if (_Unit == null)
                    return "";
                return _Unit;
            }
            set
            {
                _Unit = value;
            }
        }

        /// <summary>
        /// Created on first read, so callers never get null; there is no setter.
        /// </summary>
        public ListDictionary BinWarehouse 
        {
            get
            {
                if (_BinWarehouse == null)
                    _BinWarehouse = new ListDictionary();
                return _BinWarehouse;
            }
        }
        public ListDictionary SerialNumber 
        {
            get
            {
                if (_SerialNumber== null)
                    _SerialNumber = new ListDictionary();
                return _SerialNumber;
            }
        }
        /// <summary>
        /// Skips exact duplicates only: adding ("W1","B1") and then ("w1","B1") stores two entries,
        /// because this comparison is case-sensitive.
        /// </summary>
        public void AddLocation(string Warehouse, string Bin)
        {
            for (int i = 0; i < _Warehouse.Count; i++)
            {
                if ((string)_Warehouse[i] == Warehouse && (string)_Bin[i] == Bin)
                    return;
            }
            // if we made it to here then the location is not on the list
            _Warehouse.Add(Warehouse);
            _Bin.Add(Bin);
        }

        /// <summary>
        /// Upper-cases both sides, so a stored ("W1","B1") matches ("w1","b1").
        /// </summary>
        public bool CheckLocation(string Warehouse, string Bin)
        {
            bool bRet = false;

            for (int i = 0; i < _Warehouse.Count; i++)
            {
                if (((string)_Warehouse[i]).ToUpper() == Warehouse.ToUpper() && ((string)_Bin[i]).ToUpper() == Bin.ToUpper())
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }
        public bool CheckWarehouse(string Warehouse)
        {
            bool bRet = false;

            for (int i = 0; i < _Warehouse.Count; i++)
            {
                if ((string)_Warehouse[i] == Warehouse)
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }
        /// <summary>
        /// Exact match; true if the bin is stored under any warehouse.
        /// </summary>
        public bool CheckBin(string Bin)
        {
            bool bRet = false;

            for (int i = 0; i < _Bin.Count; i++)
            {
                if ((string)_Bin[i] == Bin)
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Adds each stored warehouse once, skipping names already in the combo, and leaves
        /// existing items in place.
        /// </summary>
        public void AddWarehouseToCombo(ref ComboBox combo)
        {
            for (int i = 0; i < _Warehouse.Count; i++)
            {
                if (!combo.Items.Contains((string)_Warehouse[i]))
                    combo.Items.Add((string)_Warehouse[i]);
            }
        }
        public void AddBinToCombo(ref ComboBox combo, string Warehouse)
        {
            for (int i = 0; i < _Bin.Count; i++)
            {
                // Reads _Warehouse at the same index as _Bin, relying on the parallel lists; only
                // bins paired with an exactly matching warehouse are added.
                if (Warehouse == (string)_Warehouse[i] && !combo.Items.Contains((string)_Bin[i]))
                    combo.Items.Add((string)_Bin[i]);
            }
        }

    }
    public class BinWarehouseVal
    {
        public int count;
        private ListDictionary _SerialNumbers;

        public ListDictionary SerialNumbers
        {
            get
            {
                if (_SerialNumbers == null)
                    _SerialNumbers = new ListDictionary();
                return _SerialNumbers;
            }
        }
    }

    public class ComboListData
    {
        private string    sName;
        private int       iID;

        /// <summary>
        /// Construct an empty ComboListData object
        /// </summary>
        public ComboListData()
        {
            sName = "";
            iID = 0;
        }

        /// <summary>
        /// Construct a ComboListData object
        /// </summary>
        /// <param name="Name">name to be displayed</param>
        /// <param name="ID">id to be stored</param>
        public ComboListData(string Name, int ID)
        {
            sName = Name;
            iID = ID;
        }

        /// <summary>
        /// Property Name gets / sets the display name
        /// </summary>
        public string Name
        {
            get
            {
                return sName;
            }
            set
            {
                sName = value;
            }

        }
        /// <summary>
        /// Property ItemData gets / sets the stored ID
        /// </summary>
        public int ItemData
        {
            get
            {
                return iID;
            }
            set
            {
                iID = value;
            }

        }

        /// <summary>
        /// ComboBox shows an item's ToString text, so the name is displayed while ItemData keeps
        /// the ID.
        /// </summary>
        public override string ToString()
        {
            return sName;
        }
    }

}
