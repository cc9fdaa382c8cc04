/*
 * Tests for the main form that need no network, run against its private controls through
 * reflection. Each test builds a fresh Main over a deleted data file and reads the file back
 * through the form's handler or a BinaryFormatter. The tests call the form's click handlers
 * directly. Work that ends in the background is awaited with Until, which pumps Windows messages
 * on the test thread. Until and the other static helpers are shared with StandInTests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using IxreTia.Common.Model;
using IxreTia.JALTAVIO.Login;
using IxreTia.JALTAVIO.Update;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxreTia.Tests
{
    public class MainTests : IDisposable
    {
        /// <summary>A GG_Item subtype that the data file's serializer doesn't know.</summary>
        class UnknownItem : GG_Item { }

        /// <summary>
        /// The same file that the tests open through handler.LoadDat("data.dat"), so both paths
        /// refer to the saved user, tasks and ads.
        /// </summary>
        public static readonly string DataFile = AppDomain.CurrentDomain.BaseDirectory + "data.dat";
        readonly Main main;

        public MainTests()
        {
            // Keeps the Windows Forms synchronization context from being installed on the test
            // thread when the form is created.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // Starts each test with no saved data, and File.Delete does not throw when the file is
            // already gone.
            File.Delete(DataFile);
            main = new Main();
            // Reading Handle creates the form's window handle without showing the form.
            IntPtr handle = main.Handle;
        }

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null and the
        /// call throw, and a wrong T fails the cast.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>The list's rows: address, state, download address, password, points.</summary>
        public static List<string[]> Rows(Main main)
        {
            // The list view is nested inside the form's SucaiList control, so two lookups are
            // needed.
            ListView list = Field<ListView>(Field<SucaiList>(main, "sucaiList1"), "listView1");
            // The list is read again on every call, so polling through Rows always sees the
            // current rows.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
        }

        /// <summary>Pumps the window's messages until done, for 20 seconds at the most.</summary>
        public static void Until(Func<bool> done)
        {
            // Reaching the limit does not throw; the loop just stops, and the caller's asserts
            // then fail on the unfinished state.
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until)
            {
                // Pumping messages lets posted updates from background work reach the controls
                // while the test thread waits.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps the window's messages until every row has ended.</summary>
        public static List<string[]> Ended(Main main)
        {
            // A row counts as ended once its state column no longer reads "正在处理".
            Until(() => !Rows(main).Any(r => r[1] == "正在处理"));
            return Rows(main);
        }

        void Add(string address)
        {
            Field<TextBox>(main, "txtZYID").Text = address;
            // The handler is called directly, with a null sender, in place of a button click.
            main.btnAddQueue_Click(null, EventArgs.Empty);
        }

        [Fact]
        public void RememberedUserFillsTheBoxesUntilForgotten()
        {
            // Saving with true remembers the user, so a second form loads both boxes from the
            // file.
            main.handler.SaveUser("zhang", "pw1", true);
            using (Main next = new Main())
            {
                next.LoadUserPassword();
                Assert.Equal("zhang", Field<TextBox>(next, "txtName").Text);
                Assert.Equal("pw1", Field<TextBox>(next, "txtPassword").Text);
                // Unchecking the box before next is disposed is expected to leave no user for main
                // to load afterwards.
                Field<CheckBox>(next, "cbname").Checked = false;
            }
            main.LoadUserPassword();
            Assert.Equal("", Field<TextBox>(main, "txtName").Text);
            main.handler.SaveUser("zhang", "pw1", true);
            // Saving again with false removes the "User" key rather than keeping the earlier
            // entry.
            main.handler.SaveUser("zhang", "pw1", false);
            Assert.False(main.handler.LoadDat("data.dat").ContainsKey("User"));
        }

        /// <summary>
        /// Each case ends without a download: 0 points gives "积分不足", an unknown host gives "地址错误",
        /// and the weili address gives "我图币素材".
        /// </summary>
        [Theory]
        [InlineData(0, "http://www.ooopic.com/pic_1.html", "积分不足")]
        [InlineData(10, "http://www.example.com/pic_1.html", "地址错误")]
        [InlineData(10, "http://weili.ooopic.com/weili_1.html", "我图币素材")]
        public void AddedMaterialEndsByItsCheck(int points, string address, string state)
        {
            main.u = new QY_User { UserName = "zhang", Password = "pw1", Beike_yu = points };
            Add(address);
            // An accepted address clears the box; columns 2 to 4 stay empty because nothing was
            // downloaded.
            Assert.Equal("", Field<TextBox>(main, "txtZYID").Text);
            Assert.Equal(new[] { address, state, "", "", "" }, Ended(main).Single());
        }

        [Fact]
        public void SameAddressIsRefusedUntilItEnds()
        {
            main.u = new QY_User { UserName = "zhang", Password = "pw1", Beike_yu = 0 };
            Add("http://www.ooopic.com/pic_1.html");
            // The second add comes while the first row is still in progress, so the address stays
            // in the box and no row is added.
            Add("http://www.ooopic.com/pic_1.html");
            Assert.Equal("http://www.ooopic.com/pic_1.html", Field<TextBox>(main, "txtZYID").Text);
            Assert.Single(Rows(main));
            Ended(main);
            // Once the first row has ended, the same address is accepted again, giving two rows.
            Add("http://www.ooopic.com/pic_1.html");
            Assert.Equal(2, Ended(main).Count);
        }

        [Fact]
        public void LoadTaskRequeuesTheKeptTasks()
        {
            Hashtable data = new Hashtable();
            // Written in the layout the form keeps in its data file: a Hashtable whose "Task" key
            // holds the TaskModel list.
            data["Task"] = new List<TaskModel> { new TaskModel { Sucaiaddress = "http://www.ooopic.com/pic_1.html" }, new TaskModel { Sucaiaddress = "http://www.nipic.com/show/2.html" } };
            using (FileStream fs = File.Create(DataFile))
            {
                new BinaryFormatter().Serialize(fs, data);
            }
            main.u = new QY_User { UserName = "zhang", Password = "pw1", Beike_yu = 0 };
            main.LoadTask();
            // Both requeued tasks end on "积分不足" because the user has 0 points.
            Assert.Equal(new[] { "积分不足", "积分不足" }, Ended(main).Select(r => r[1]));
        }

        [Fact]
        public void GGDataSavesAndLoadsItsDictionary()
        {
            // No ad file exists yet, so LoadDat returns null.
            Assert.Null(new GGData().LoadDat());
            GGData data = new GGData();
            data.AddItem("popIMG", new GG_Item { Autoid = 3, Con = "广告", Link = "http://www.downloader.example/" });
            data.SaveDat();
            Dictionary<string, GG_Item> loaded = new GGData().LoadDat();
            Assert.Equal("广告", loaded["popIMG"].Con);
            Assert.Equal(3, loaded["popIMG"].Autoid);
            data.AddItem("bottomIMG", new UnknownItem());
            // UnknownItem is not marked serializable, so saving it throws.
            Assert.ThrowsAny<Exception>(() => data.SaveDat());
            // The failed save must leave the previously saved file readable, still holding popIMG.
            Assert.Equal("广告", new GGData().LoadDat()["popIMG"].Con);
            // GGData keeps its ads apart from data.dat, which the constructor deleted, so the
            // handler finds nothing.
            Assert.Null(main.handler.LoadDat("data.dat"));
        }
    }
}
