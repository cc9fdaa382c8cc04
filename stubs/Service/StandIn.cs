// Stand-in for the download service (Login, Handler, UpdateService) and for the two picture sites'
// material pages, which can't be had here. It holds the users, materials, ads and current version of
// standin.txt in memory, serves the three contracts over the program's own bindings and the material
// pages over HTTP, and prints a line for each call. Points and recharge codes are the product's
// purchase: users start with 0 points and every code is refused unless SetPaid, a call that only code
// in this process can make, has set it as paid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Threading;
using IxreTia.JALTAVIO.Handler;
using IxreTia.JALTAVIO.Login;
using IxreTia.JALTAVIO.Update;

namespace IxreTia.Stubs
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class StandIn : ILogin, IHandler, IUpdateService
    {
        readonly Dictionary<string, QY_User> users = new Dictionary<string, QY_User>();
        readonly Dictionary<string, int[]> materials = new Dictionary<string, int[]>();
        readonly Dictionary<string, GG_Item> ads = new Dictionary<string, GG_Item>();
        readonly Dictionary<string, int> paidCodes = new Dictionary<string, int>();
        readonly Dictionary<string, SC_Result> charged = new Dictionary<string, SC_Result>();
        readonly Dictionary<int, int> clicks = new Dictionary<int, int>();
        readonly Random random = new Random();
        readonly int port;
        string version;
        ServiceHost host;
        HttpListener pages = new HttpListener();

        public static void Main(string[] args)
        {
            StandIn standIn = Start(args.Length > 0 ? int.Parse(args[0]) : 8733);
            Console.WriteLine("stand-in at http://localhost:" + standIn.port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        StandIn(int port)
        {
            this.port = port;
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string line in File.ReadAllLines(Path.Combine(folder, "standin.txt")))
            {
                string[] f = line.Split(new[] { ' ' }, 6);
                if (f[0] == "user")
                {
                    users[f[1]] = new QY_User { UserName = f[1], Password = f[2] };
                }
                else if (f[0] == "material")
                {
                    Uri address = new Uri(f[1]);
                    materials[Key(address)] = new[] { int.Parse(f[2]), int.Parse(f[3]) };
                    pages.Prefixes.Add("http://" + address.Host + ":" + port + "/");
                }
                else if (f[0] == "ad")
                {
                    ads[f[1]] = new GG_Item { Autoid = int.Parse(f[2]), Imagebyte = f[3] == "-" ? null : File.ReadAllBytes(Path.Combine(folder, f[3])), Link = f[4], Con = f[5] == "-" ? "" : f[5] };
                }
                else if (f[0] == "version")
                {
                    version = f[1];
                }
            }
        }

        /// <summary>Starts the stand-in on http://localhost:port/.</summary>
        public static StandIn Start(int port)
        {
            StandIn standIn = new StandIn(port);
            standIn.host = new ServiceHost(standIn, new Uri("http://localhost:" + port + "/"));
            // Under Mono two endpoints can't share one WSHttpBinding instance: the second never answers.
            standIn.host.AddServiceEndpoint(typeof(ILogin), new WSHttpBinding(SecurityMode.None), "Login");
            standIn.host.AddServiceEndpoint(typeof(IHandler), new WSHttpBinding(SecurityMode.None), "Handler");
            standIn.host.AddServiceEndpoint(typeof(IUpdateService), new BasicHttpBinding(), "UpdateService");
            standIn.host.Open();
            // Through a proxy the message's address is the program's, not this host's.
            foreach (ChannelDispatcher dispatcher in standIn.host.ChannelDispatchers)
            {
                foreach (EndpointDispatcher endpoint in dispatcher.Endpoints)
                {
                    endpoint.AddressFilter = new MatchAllMessageFilter();
                }
            }
            standIn.pages.Start();
            new Thread(standIn.ServePages) { IsBackground = true }.Start();
            return standIn;
        }

        public void Stop()
        {
            pages.Close();
            host.Close();
        }

        /// <summary>Sets a recharge code as paid with its points: for tests, in this process only.</summary>
        public void SetPaid(string code, int points)
        {
            lock (this) paidCodes[code] = points;
        }

        public int Clicks(int autoid)
        {
            lock (this) return clicks.ContainsKey(autoid) ? clicks[autoid] : 0;
        }

        static string Key(Uri address)
        {
            return address.Host + address.PathAndQuery;
        }

        static void Log(string call)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + call);
        }

        void ServePages()
        {
            while (pages.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = pages.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                int[] material;
                lock (this) materials.TryGetValue(Key(context.Request.Url), out material);
                Log("GET " + context.Request.Url + (material == null ? " 404" : ""));
                if (material == null)
                {
                    context.Response.StatusCode = 404;
                }
                else
                {
                    byte[] page = Encoding.UTF8.GetBytes("<html><head><meta charset=\"utf-8\"></head><body><p>编号：" + material[0] + "</p>"
                        + (material[1] > 0 ? "<p>共享分：" + material[1] + "</p>" : "") + "</body></html>");
                    context.Response.ContentType = "text/html; charset=utf-8";
                    context.Response.OutputStream.Write(page, 0, page.Length);
                }
                context.Response.Close();
            }
        }

        QY_User Find(string name, string pass)
        {
            QY_User u;
            return (name != null && users.TryGetValue(name, out u) && u.Password == pass) ? u : null;
        }

        public QY_User Login_BB(string name, string pass)
        {
            Log("Login_BB " + name);
            lock (this) return Find(name, pass);
        }

        public SC_Result Send(string username, string password, string address, string ip)
        {
            Log("Send " + username + " " + address);
            lock (this)
            {
                QY_User u = Find(username, password);
                if (u == null)
                {
                    return new SC_Result { State = 0 };
                }
                Uri uri;
                int[] material;
                if (!Uri.TryCreate(address, UriKind.Absolute, out uri) || !materials.TryGetValue(Key(uri), out material))
                {
                    return new SC_Result { State = 1 };
                }
                string charge = username + " " + Key(uri);
                SC_Result done;
                if (charged.TryGetValue(charge, out done))
                {
                    return new SC_Result { State = 3, Downurl = done.Downurl, Paswsord = done.Paswsord, KFen = 0 };
                }
                if (u.Beike_yu < material[1])
                {
                    return new SC_Result { State = 4 };
                }
                u.Beike_yu -= material[1];
                done = new SC_Result { State = 2, Downurl = "http://localhost:" + port + "/down/" + material[0], Paswsord = random.Next(100000, 1000000).ToString(), KFen = material[1] };
                charged[charge] = done;
                return done;
            }
        }

        public void AddClick(int autoid, int c)
        {
            Log("AddClick " + autoid);
            lock (this) clicks[autoid] = Clicks(autoid) + c;
        }

        public int RechargeCode(string user, string pass, string codenum)
        {
            Log("RechargeCode " + user + " " + codenum);
            lock (this)
            {
                QY_User u = Find(user, pass);
                int points;
                if (u == null)
                {
                    return -1;
                }
                if (codenum == null || !paidCodes.TryGetValue(codenum, out points))
                {
                    return 0;
                }
                paidCodes.Remove(codenum);
                u.Beike_yu += points;
                u.Beike_zong += points;
                return points;
            }
        }

        public bool CheckVer(string ver)
        {
            Log("CheckVer " + ver);
            return ver == version;
        }

        public Dictionary<string, GG_Item> GetAdvert(string strsql)
        {
            Log("GetAdvert");
            return ads;
        }

        public bool SaveCookie_Nipic(byte[] cookie) { throw new NotSupportedException(); }
        public bool SaveCookie_ooopic(byte[] cookie) { throw new NotSupportedException(); }
        public Dictionary<string, TL_UToAddress> AdminGetSucaiList(int adminID, int top, string strsql, string strasc) { throw new NotSupportedException(); }
        public Stream DownloadFileByPath(string serverfile, long filelength, string path) { throw new NotSupportedException(); }
        public Stream DownloadFileStream(string serverfile, string path, long offset, long count) { throw new NotSupportedException(); }
        public Dictionary<string, string> GetDownFileList() { throw new NotSupportedException(); }
        public bool SetAdvert(GG_Item gg) { throw new NotSupportedException(); }
    }
}
