/*
 * Tests for jobs that make web requests, all sent through a proxy to a StandIn server on a free
 * local port. StandIn answers logins, recharges, downloads, ads and ad clicks, and its SetPaid and
 * Clicks methods set and read its state. Each test shows a fresh Main and waits until the status
 * reads "正常" before acting. Dispose closes the form, any open TaskbarNotifier windows and the
 * server, in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using CustomUIControls;
using IxreTia.JALTAVIO.Update;
using IxreTia.Stubs;
using Xunit;

namespace IxreTia.Tests
{
    /// <summary>The jobs that reach the service and the picture sites, through the stand-in.</summary>
    public class StandInTests : IDisposable
    {
        readonly StandIn standIn;
        readonly Main main;

        public StandInTests()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            File.Delete(MainTests.DataFile);
            // Port 0 lets the system pick a free port; the listener is stopped at once so that
            // StandIn can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            standIn = StandIn.Start(port);
            // Every WebRequest made by the process now goes to StandIn, whatever host its address
            // names.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port + "/");
            main = new Main();
            main.Show();
            // Showing the form starts its startup requests; the test waits for the status they end
            // in.
            MainTests.Until(() => Status(main) == "正常");
        }

        public void Dispose()
        {
            main.Dispose();
            // Notifiers outlive main; ToList copies them first because disposing a form removes it
            // from OpenForms during the loop.
            foreach (Form notifier in Application.OpenForms.OfType<TaskbarNotifier>().ToList())
            {
                notifier.Dispose();
            }
            standIn.Stop();
        }

        static string Status(Main main)
        {
            return MainTests.Field<ToolStripStatusLabel>(main, "lbltishi").Text;
        }

        string Points()
        {
            return MainTests.Field<Label>(main, "lblcishu").Text;
        }

        void Login(string name, string password)
        {
            MainTests.Field<TextBox>(main, "txtName").Text = name;
            MainTests.Field<TextBox>(main, "txtPassword").Text = password;
            main.btnLogin_Click(null, EventArgs.Empty);
        }

        int Recharge(string code)
        {
            // The handler is private and is reached through reflection; an exception it throws
            // arrives wrapped in TargetInvocationException.
            return (int)typeof(Main).GetMethod("sucaiList1_chongzhiEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { code });
        }

        string[] Add(string address)
        {
            MainTests.Field<TextBox>(main, "txtZYID").Text = address;
            main.btnAddQueue_Click(null, EventArgs.Empty);
            // The row just added is read as the last row, after every row has ended.
            return MainTests.Ended(main).Last();
        }

        [Fact]
        public void StartKeepsTheAdsThatTheNextStartShows()
        {
            // Startup has already fetched five ads and kept them under "AD" in the data file.
            Assert.Equal(5, ((Dictionary<string, GG_Item>)main.handler.LoadDat("data.dat")["AD"]).Count);
            using (Main next = new Main())
            {
                // LoadGG fills the second form from the kept ads, so these controls are checked
                // without any new request.
                next.LoadGG();
                Assert.Equal(Color.FromArgb(230, 230, 230), ((Bitmap)MainTests.Field<PictureBox>(next, "pictureBox1").Image).GetPixel(0, 0));
                Assert.Equal("素材推荐", MainTests.Field<ToolStripStatusLabel>(next, "lblzanzhu").Text);
                Assert.Equal("新手帮助", MainTests.Field<ToolStripStatusLabel>(next, "shuoming").Text);
                Assert.Equal("购买充值码", MainTests.Field<ToolStripStatusLabel>(next, "chongzhi").Text);
                Assert.Equal("开通会员,下载更快", next.popItem.Con);
            }
            Hashtable data = main.handler.LoadDat("data.dat");
            ((Dictionary<string, GG_Item>)data["AD"])["bottomIMG"].Imagebyte = null;
            using (FileStream fs = File.Create(MainTests.DataFile))
            {
                new BinaryFormatter().Serialize(fs, data);
            }
            using (Main next = new Main())
            {
                next.Show();
                MainTests.Until(() => Status(next) != "正在链接....");
                Assert.NotEqual("正在链接....", Status(next));
            }
        }

        [Fact]
        public void LoginChecksThePasswordAndRemembersTheUser()
        {
            Login("zhang", "wrong");
            // A wrong password leaves the form without a user object.
            Assert.Equal("您的用户名或密码不正确", Status(main));
            Assert.Null(main.u);
            Login("zhang", "123456");
            Assert.Equal("登陆成功", Status(main));
            Assert.Equal("zhang", MainTests.Field<Label>(main, "lblUser").Text);
            Assert.Equal("0分", Points());
            // A successful login also leaves the ads saved in the data file.
            Assert.True(main.handler.LoadDat("data.dat").ContainsKey("AD"));
            using (Main next = new Main())
            {
                Thread filledOn = null;
                MainTests.Field<TextBox>(next, "txtName").TextChanged += delegate { filledOn = Thread.CurrentThread; };
                next.Show();
                MainTests.Until(() => Status(next) == "正常");
                Assert.Equal("zhang", MainTests.Field<TextBox>(next, "txtName").Text);
                Assert.Equal("123456", MainTests.Field<TextBox>(next, "txtPassword").Text);
                // The remembered name must be filled in on the UI thread, which is the test thread
                // here.
                Assert.Same(Thread.CurrentThread, filledOn);
            }
        }

        [Fact]
        public void RechargeCreditsEachPaidCodeOnce()
        {
            // Before login no user exists, and the handler returns -3.
            Assert.Equal(-3, Recharge("CODE-5"));
            Login("zhang", "123456");
            // A code that StandIn has not marked paid credits nothing.
            Assert.Equal(0, Recharge("CODE-5"));
            standIn.SetPaid("CODE-5", 5);
            standIn.SetPaid("CODE-3", 3);
            // Points add up per code: 0 + 5 = 5, then 5 + 3 = 8, in both the balance and the
            // total.
            Assert.Equal(5, Recharge("CODE-5"));
            Assert.Equal("5分", Points());
            Assert.Equal(3, Recharge("CODE-3"));
            Assert.Equal("8分", Points());
            Assert.Equal(8, main.u.Beike_yu);
            Assert.Equal(8, main.u.Beike_zong);
            // A code that has already been credited returns 0 and leaves the balance at 8.
            Assert.Equal(0, Recharge("CODE-5"));
            Assert.Equal("8分", Points());
        }

        [Fact]
        public void AddedMaterialsEndByTheServiceAnswer()
        {
            standIn.SetPaid("CODE-10", 10);
            Login("zhang", "123456");
            Recharge("CODE-10");
            string[] ooopic = Add("http://www.ooopic.com/pic_1001.html");
            Assert.Equal("下载成功", ooopic[1]);
            Assert.EndsWith("/down/1001", ooopic[2]);
            Assert.NotEqual("", ooopic[3]);
            // The last column holds the points spent: 10 - 3 = 7 left after the first download.
            Assert.Equal("3", ooopic[4]);
            Assert.Equal("7分", Points());
            // A successful download opens a visible notifier.
            Assert.Contains(Application.OpenForms.OfType<TaskbarNotifier>(), f => f.Visible);
            string[] nipic = Add("http://www.nipic.com/show/1/2002.html");
            Assert.Equal(new[] { "下载成功", "5" }, new[] { nipic[1], nipic[4] });
            Assert.EndsWith("/down/2002", nipic[2]);
            // The nipic download costs 5, so 7 - 5 = 2 points remain.
            Assert.Equal("2分", Points());
            string[] again = Add("http://www.ooopic.com/pic_1001.html");
            // Adding the same material again reuses its download address and password and costs 0,
            // so 2 points remain.
            Assert.Equal(new[] { "下载成功", ooopic[2], ooopic[3], "0" }, again.Skip(1));
            Assert.Equal("2分", Points());
            Assert.Equal("无共享分", Add("http://www.nipic.com/show/1/2003.html")[1]);
            Assert.Equal("无共享分", Add("http://www.nipic.com/show/1/9999.html")[1]);
            Assert.Equal("请重新提交", Add("http://www.ooopic.com/pic_9999.html")[1]);
            // This download would cost more than the 2 points left, so it ends on "积分不足".
            Assert.Equal("积分不足", Add("http://www.ooopic.com/pic_1004.html")[1]);
        }

        [Fact]
        public void AdClickReachesTheService()
        {
            main.ADClick(2);
            // The click is reported in the background, so the test waits until StandIn has counted
            // it for ad 2.
            MainTests.Until(() => standIn.Clicks(2) == 1);
            Assert.Equal(1, standIn.Clicks(2));
        }
    }
}
