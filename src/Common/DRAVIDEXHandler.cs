using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IxreTia.Common.Model;
using HtmlDocument = IxreTia.HtmlAgilityPack.HtmlDocument;
using IxreTia.JALTAVIO.Update;

namespace IxreTia.Common
{
    /// <summary>
    /// 本地数据(data.dat)、广告、更新与素材页的处理
    /// </summary>
    public class DRAVIDEXHandler
    {
        /// <summary>
        /// 网站下载页
        /// </summary>
        public string Sitedownurl = "http://www.downloader.example/";

        /// <summary>
        /// The Hashtable kept in the file, or null when it is missing or unreadable.
        /// </summary>
        public Hashtable LoadDat(string filename)
        {
            try
            {
                using (FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + filename, FileMode.Open))
                {
                    return new BinaryFormatter().Deserialize(fs) as Hashtable;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sets one key of data.dat (removes it for null); the other keys stay.
        /// </summary>
        private void SaveDat(string key, object value)
        {
            Hashtable hashtable = this.LoadDat("data.dat") ?? new Hashtable();
            hashtable.Remove(key);
            if (value != null)
            {
                hashtable[key] = value;
            }
            string filename = AppDomain.CurrentDomain.BaseDirectory + "data.dat";
            // Written whole to data.dat.tmp first, so a failed write leaves data.dat as it was.
            using (FileStream fs = new FileStream(filename + ".tmp", FileMode.Create))
            {
                new BinaryFormatter().Serialize(fs, hashtable);
            }
            ReplaceWithTemp(filename);
        }

        /// <summary>
        /// Puts filename.tmp, written whole, in the place of filename.
        /// </summary>
        internal static void ReplaceWithTemp(string filename)
        {
            if (File.Exists(filename))
            {
                File.Replace(filename + ".tmp", filename, null);
            }
            else
            {
                File.Move(filename + ".tmp", filename);
            }
        }

        public void SaveUser(string username, string password, bool remember)
        {
            this.SaveDat("User", remember ? new UserModel { Username = username, Password = password } : null);
        }

        public void DeleteUser()
        {
            this.SaveDat("User", null);
        }

        /// <summary>
        /// Keeps the service's ads for the next start; false when the service can't be reached.
        /// </summary>
        public bool SaveAD(IUpdateService update)
        {
            try
            {
                this.SaveDat("AD", update.GetAdvert(""));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void CheckUpdate(IUpdateService update, string ver)
        {
            try
            {
                if (!update.CheckVer(ver) && MessageBox.Show("有新版本,是否下载?", "更新", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Process.Start(this.Sitedownurl);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 素材页的共享分和编号; 0 and "" when the page can't be fetched or lacks either.
        /// </summary>
        public static int GetGongxiangfen(string url, out string id)
        {
            id = "";
            try
            {
                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(client.DownloadString(url));
                string text = doc.DocumentNode.InnerText;
                Match fen = Regex.Match(text, @"共享分[:：\s]*(\d+)");
                Match bianhao = Regex.Match(text, @"编号[:：\s]*(\d+)");
                if (fen.Success && bianhao.Success)
                {
                    id = bianhao.Groups[1].Value;
                    return int.Parse(fen.Groups[1].Value);
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }
    }
}
