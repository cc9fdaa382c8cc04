/*
 * Keeps a dictionary of GG_Item values keyed by string and stores it in data.dat in the
 * application's base directory with DataContractSerializer. SaveDat writes to a temporary file and
 * then passes the path to DRAVIDEXHandler.ReplaceWithTemp. LoadDat reads the file back and returns
 * null on any exception instead of throwing. AddDir swaps in a whole dictionary, so items added
 * earlier with AddItem are dropped.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.IO;
using HtmlAgilityPack;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web.UI;
using System.Runtime.Serialization;
using IxreTia.JALTAVIO.Update;
namespace IxreTia.Common.Model
{
    public class GGData
    {
        public Dictionary<string, GG_Item> DataModel = new Dictionary<string, GG_Item>();
        public void AddItem(string key, GG_Item item)
        {
            // Dictionary.Add throws on a duplicate or null key, so each key can be added only
            // once.
            DataModel.Add(key, item);          
        }
        public void AddDir(Dictionary<string, GG_Item> Model)
        {
            // Keeps the caller's dictionary reference rather than a copy, so later changes by the
            // caller show up here.
            DataModel = Model;
        }
        public void SaveDat()
        {
            string filename = AppDomain.CurrentDomain.BaseDirectory + "data.dat";
            // Written whole to data.dat.tmp first, so a failed write leaves data.dat as it was.
            using (var fs = new FileStream(filename + ".tmp", FileMode.Create))
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, GG_Item>));
                serializer.WriteObject(fs, DataModel);
            }
            DRAVIDEXHandler.ReplaceWithTemp(filename);
        }
        public Dictionary<string, GG_Item> LoadDat()
        {
            try
            {
                Dictionary<string, GG_Item> obj = new Dictionary<string, GG_Item>();
                string filename = AppDomain.CurrentDomain.BaseDirectory + "data.dat";
                using (var fs = new FileStream(filename, FileMode.Open))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, GG_Item>));
                    obj = serializer.ReadObject(fs) as Dictionary<string, GG_Item>;
                }
                return obj;
            }
            catch (Exception ex)
            {
                // A missing or unreadable file gives null, so callers must check the result;
                // DataModel itself is never set by loading.
                return null;
            }
        }
    }
}
