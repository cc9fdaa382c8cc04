/*
 * Main window of a download client that opens WCF channels to a login service, a handler service
 * and an update service, then drives login, the points balance, queueing and promotional links
 * from the form. On load, a background worker fills saved credentials and promo items from a local
 * data file on the UI thread, checks for an update and sets the status label. A successful login
 * swaps in the user panel, saves credentials and queues saved tasks again through SucaiManager.
 * The list control raises events back into the form for finished downloads, recharge codes and
 * popups, and the points label text serves as the running balance that those handlers parse and
 * rewrite.
 */
namespace IxreTia
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Web.Script.Serialization;
    using System.Windows.Forms;
    using IxreTia.JALTAVIO.Handler;
    using IxreTia.JALTAVIO.Login;
    using IxreTia.JALTAVIO.Update;
    using IxreTia.Common.Model;
    using IxreTia.Common;
    using IxreTia.Core;
    using CustomUIControls;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ComponentModel;

    public class Main : Form
    {
        /// <summary>
        /// Each channel is created once in the constructor and reused for the life of the form.
        /// </summary>
        public ILogin bll_login;
        public IHandler bll_handler;
        public IUpdateService bll_update;
        public JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
        /// <summary>
        /// Sent to CheckUpdate and shown in the status bar on load.
        /// </summary>
        public string ClientVer = "3.2";
        /// <summary>
        /// Null until a login succeeds; the queue button and the recharge handler test it to decide
        /// whether a user is logged in.
        /// </summary>
        public QY_User u = null;
        /// <summary>
        /// Promo items filled by LoadGG from the local data file; each stays null when its key is
        /// absent, and the matching click handler then opens a fixed address instead.
        /// </summary>
        public GG_Item popItem = null;
        public GG_Item bottomIMGItem = null;
        public GG_Item bottomTXTItem = null;
        public GG_Item stateShuomingItem = null;
        public GG_Item stateChongzhiItem = null;
        public bool popState;
        private WSHttpBinding httpBingingLogin = new WSHttpBinding();
        private EndpointAddress httpAddrLogin = new EndpointAddress("http://service.downloader.example/Login");
        private WSHttpBinding httpBingingHandler = new WSHttpBinding();
        private EndpointAddress httpAddrHandler = new EndpointAddress("http://service.downloader.example/Handler");
        private BasicHttpBinding basicBinding = new BasicHttpBinding();
        private EndpointAddress basicAddr = new EndpointAddress("http://service.downloader.example/UpdateService");
        public DRAVIDEXHandler handler = new DRAVIDEXHandler();
        private IContainer components;
        private Panel panel2;
        private Label lblcishu;
        private Label label6;
        private Label lblUser;
        private Panel panel1;
        private CheckBox cbname;
        private TextBox txtName;
        private Button btnRegister;
        private Label label2;
        private Button btnLogin;
        private TextBox txtPassword;
        private Button btnAddQueue;
        private Label label3;
        private TextBox txtZYID;
        private Label label1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolVar;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel lbltishi;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel shuoming;
        private ToolStripStatusLabel chongzhi;
        private ToolStripStatusLabel  lblzanzhu;
        private PictureBox pictureBox1;
        private NotifyIcon notifyIcon1;
        private BackgroundWorker backInfo;
        private SucaiList sucaiList1;

        public Main()
        {
            this.InitializeComponent();
            this.httpBingingLogin.Security.Mode = SecurityMode.None;
            this.bll_login = new ChannelFactory<ILogin>(this.httpBingingLogin, this.httpAddrLogin).CreateChannel();
            this.httpBingingHandler.Security.Mode = SecurityMode.None;
            this.bll_handler = new ChannelFactory<IHandler>(this.httpBingingHandler, this.httpAddrHandler).CreateChannel();
            this.bll_update = new ChannelFactory<IUpdateService>(this.basicBinding, this.basicAddr).CreateChannel();
        }
        public void Main_Load(object sender, EventArgs e)
        {
            // Switches off the cross-thread control access check for the whole process, not just
            // this form.
            CheckForIllegalCrossThreadCalls = false;
            this.toolVar.Text = "当前版本:" + this.ClientVer;
            // This exact text marks the not-yet-connected state; btnLogin_Click compares against
            // it, and it is replaced only when SaveAD returns true or the worker reports an error.
            this.lbltishi.Text = "正在链接....";
            this.notifyIcon1.Icon = this.Icon;
            this.notifyIcon1.Text = base.Text;
            this.notifyIcon1.Visible = true;
            this.backInfo.RunWorkerAsync();
            this.sucaiList1.ListViewSuccessChanged += new EventHandler<SucaiEventArgs>(this.sucaiList1_ListViewSuccessChanged);
            this.sucaiList1.chongzhiEvent += new SucaiList.ChongzhiDelegate(sucaiList1_chongzhiEvent);
            this.sucaiList1.popEvent += new SucaiList.PopwinDelegate(sucaiList1_popEvent);
        }
        private void sucaiList1_ListViewSuccessChanged(object sender, SucaiEventArgs e)
        {
            Sucaier downloader = e.Downloader;
            // The balance is parsed from the label by stripping the suffix: with '120分' and a
            // downloader whose KFen is 30, the label becomes '90分'. Nothing is deducted once the
            // balance is 0 or below, but a single deduction can still cross zero: '20分' minus 30
            // gives '-10分'.
            string str = this.lblcishu.Text.Replace("分", "").Trim();
            // int.Parse throws if the label holds anything other than a number plus the suffix.
            int num = int.Parse(str);
            if (num > 0)
            {
                num -= downloader.KFen;
                this.lblcishu.Text = num.ToString() + "分";
            }
        }
        /// <summary>
        /// Returns the service result for the code: a positive value is the number of points added,
        /// -3 means no user is logged in, and other values pass through unchanged. For example,
        /// '90分' with a code worth 50 becomes '140分', and both totals on u rise by 50.
        /// </summary>
        private int sucaiList1_chongzhiEvent(string str)
        {
            if (this.u != null)
            {
                int num = this.bll_handler.RechargeCode(this.u.UserName, this.u.Password, str);
                if (num > 0)
                {
                    string str2 = this.lblcishu.Text.Replace("分", "").Trim();
                    int num2 = int.Parse(str2) + num;
                    this.u.Beike_zong += num;
                    this.u.Beike_yu += num;
                    this.lblcishu.Text = num2.ToString() + "分";
                }
                return num;
            }
            return -3;
        }
        private void sucaiList1_popEvent()
        {
            TaskbarNotifier notifier = new TaskbarNotifier();
            // Magenta (255,0,255) is the transparency colour for both bitmaps, which are loaded as
            // manifest resources relative to the form's type.
            notifier.SetBackgroundBitmap(new Bitmap(base.GetType(), "popImg.png"), Color.FromArgb(0xff, 0, 0xff));
            notifier.SetCloseBitmap(new Bitmap(base.GetType(), "close.png"), Color.FromArgb(0xff, 0, 0xff), new Point(0xde, 0));
            notifier.TitleRectangle = new Rectangle(0x49, 0x2e, 150, 0x19);
            notifier.ContentRectangle = new Rectangle(0x1b, 0x4d, 200, 0x44);
            notifier.TitleClick += new EventHandler(TitleClick);
            notifier.ContentClick += new EventHandler(ContentClick);
            notifier.CloseClick += new EventHandler(CloseClick);
            notifier.CloseClickable = true;
            notifier.TitleClickable = true;
            notifier.ContentClickable = true;
            notifier.EnableSelectionRectangle = false;
            notifier.KeepVisibleOnMousOver = false;
            notifier.ReShowOnMouseOver = true;
            // The popup item's text is shown as the content when present; otherwise the title
            // appears with empty content.
            if ((popItem != null) && (popItem.Con != ""))
            {
                notifier.Show("下载成功,单击下载", popItem.Con, 500, 0xbb8, 500);
            }
            else
            {
                notifier.Show("下载成功,单击下载", "", 500, 0xbb8, 500);
            }
        }
        public void btnLogin_Click(object sender, EventArgs e)
        {
            string username = this.txtName.Text;
            string password = this.txtPassword.Text;
            if (this.lbltishi.Text == "正在链接....")
            {
                MessageBox.Show("正在准备链接,请稍后");
            }
            else if (username.Equals("") || password.Equals(""))
            {
                MessageBox.Show("帐户或密码不能为空");
            }
            else
            {
                // On success the login panel is hidden in favour of the user panel at the same
                // spot, the balance label is seeded from Beike_yu, and credentials are saved with
                // the remember flag. LoadTask must run after u is set, because it passes u to each
                // Add.
                this.u = this.bll_login.Login_BB(username, password);
                if (this.u != null)
                {
                    this.lbltishi.Text = "登陆成功";
                    this.panel1.Visible = false;
                    this.lblUser.Text = this.u.UserName;
                    this.lblcishu.Text = this.u.Beike_yu.ToString() + "分";
                    this.panel2.Visible = true;
                    this.handler.SaveUser(username, password, this.cbname.Checked);
                    this.LoadTask();
                }
                else
                {
                    this.lbltishi.Text = "您的用户名或密码不正确";
                }
            }
        }
        public void btnAddQueue_Click(object sender, EventArgs e)
        {
            // A visible panel1 means the login panel is still showing.
            if (this.panel1.Visible || (this.u == null))
            {
                MessageBox.Show("请先登陆");
            }
            else if ((this.txtZYID.Text == "") || (this.txtZYID.Text.IndexOf("请输入昵图网或我图网") >= 0))
            {
                MessageBox.Show("资源地址不能为空");
            }
            else
            {
                // The box is cleared only when Add returns an item; a null result leaves the
                // address for the user to correct.
                Sucaier sucaier = SucaiManager.Instance.Add(this.txtZYID.Text, this.u, this.bll_handler);
                if (sucaier != null)
                {
                    this.txtZYID.Text = "";
                }
            }
        }
        private void backInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            // The controls are set on the window's thread. Under Mono, Invoke runs the delegate on the
            // calling thread while Load is raised, so it is posted with BeginInvoke and awaited.
            base.EndInvoke(base.BeginInvoke(new MethodInvoker(this.LoadUserPassword)));
            // LoadUserPassword and LoadGG touch controls, so they run on the UI thread, and
            // EndInvoke waits for each before the network calls start.
            base.EndInvoke(base.BeginInvoke(new MethodInvoker(this.LoadGG)));
            // CheckUpdate and SaveAD run on the worker thread; an exception from either ends the
            // worker and reaches backInfo_RunWorkerCompleted as e.Error.
            this.handler.CheckUpdate(this.bll_update, this.ClientVer);
            bool flag = this.handler.SaveAD(this.bll_update);
            if (flag)
            {
                // Posted without waiting, unlike the two loads above.
                base.BeginInvoke(new MethodInvoker(delegate { this.lbltishi.Text = "正常"; }));
            }
        }
        private void backInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // GetBaseException gives the innermost exception, so a wrapped fault shows its
                // root message in the status bar.
                base.BeginInvoke(new MethodInvoker(delegate { this.lbltishi.Text = e.Error.GetBaseException().Message; }));
            }
        }
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the password box acts like clicking the login button.
            if (e.KeyData == Keys.Return)
            {
                this.btnLogin_Click(sender, e);
            }
        }
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (this.bottomIMGItem != null)
            {
                // Autoid is nullable, so reading Value requires the item to carry an id.
                OpenLink(this.bottomIMGItem.Link);
                this.ADClick(this.bottomIMGItem.Autoid.Value);
            }
            else
            {
                // With no item loaded, this fixed address opens directly, without the scheme check
                // that OpenLink applies.
                Process.Start("http://shop.downloader.example/designerDetail.htm?designerId=00000");
            }
        }
        private void lblzanzhu_Click(object sender, EventArgs e)
        {
            if (this.bottomTXTItem != null)
            {
                OpenLink(this.bottomTXTItem.Link);
                this.ADClick(this.bottomTXTItem.Autoid.Value);
            }
            else
            {
                Process.Start("http://www.2345.com/?YOUR_REFERRAL_ID");
            }
        }
        private void shuoming_Click(object sender, EventArgs e)
        {
            if (this.stateShuomingItem != null)
            {
                OpenLink(this.stateShuomingItem.Link);
                this.ADClick(this.stateShuomingItem.Autoid.Value);
            }
            else
            {
                Process.Start("http://www.downloader.example/xueyuan/Article/68/59.shtml");
            }
        }
        private void chongzhi_Click(object sender, EventArgs e)
        {
            if (this.stateChongzhiItem != null)
            {
                OpenLink(this.stateChongzhiItem.Link);
                this.ADClick(this.stateChongzhiItem.Autoid.Value);
            }
            else
            {
                Process.Start("http://shop.downloader.example/category.htm?search=y");
            }
        }
        public void btnRegister_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.downloader.example/register.aspx?act=user");
        }
        public void cbname_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking deletes saved credentials at once; checking again saves nothing until the
            // next successful login.
            if (!this.cbname.Checked)
            {
                this.handler.DeleteUser();
            }
        }
        public void txtZYID_Click(object sender, EventArgs e)
        {
            // The box is cleared only while it holds the exact placeholder, so text the user typed
            // survives later clicks.
            if (this.txtZYID.Text == "请输入昵图网或我图网的素材地址")
            {
                this.txtZYID.Text = "";
            }
        }
        public void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            base.Show();
            // A double click restores and activates a minimized window, and minimizes a window
            // that is already showing.
            if (base.WindowState == FormWindowState.Minimized)
            {
                base.WindowState = FormWindowState.Normal;
                base.Activate();
            }
            else
            {
                base.WindowState = FormWindowState.Minimized;
            }
        }
        public void LoadGG()
        {
            // LoadGG, LoadUserPassword and LoadTask each read the data file separately. Keys
            // absent from the AD table leave the earlier item and the control's default text or
            // image in place.
            Hashtable hashtable = this.handler.LoadDat("data.dat");
            if (hashtable != null)
            {
                Dictionary<string, GG_Item> dictionary = (Dictionary<string, GG_Item>) hashtable["AD"];
                if ((dictionary != null) && (dictionary.Count > 0))
                {
                    if (dictionary.ContainsKey("bottomIMG"))
                    {
                        this.bottomIMGItem = dictionary["bottomIMG"];
                        if (this.bottomIMGItem != null)
                        {
                            // The stream is not closed, since Image.FromStream needs its stream
                            // kept open for the image's lifetime.
                            MemoryStream stream = new MemoryStream(this.bottomIMGItem.Imagebyte);
                            Image image = Image.FromStream(stream);
                            this.pictureBox1.Image = image;
                        }
                    }
                    if (dictionary.ContainsKey("popIMG"))
                    {
                        this.popItem = dictionary["popIMG"];
                    }
                    if (dictionary.ContainsKey("bottomTXT"))
                    {
                        this.bottomTXTItem = dictionary["bottomTXT"];
                        if (this.bottomTXTItem != null)
                        {
                            this.lblzanzhu.Text = this.bottomTXTItem.Con;
                        }
                    }
                    if (dictionary.ContainsKey("stateShuoming"))
                    {
                        this.stateShuomingItem = dictionary["stateShuoming"];
                        if (this.stateShuomingItem != null)
                        {
                            this.shuoming.Text = this.stateShuomingItem.Con;
                        }
                    }
                    if (dictionary.ContainsKey("stateChongzhi"))
                    {
                        this.stateChongzhiItem = dictionary["stateChongzhi"];
                        if (this.stateChongzhiItem != null)
                        {
                            this.chongzhi.Text = this.stateChongzhiItem.Con;
                        }
                    }
                }
            }
        }
        public void LoadUserPassword()
        {
            Hashtable hashtable = this.handler.LoadDat("data.dat");
            if (hashtable != null)
            {
                // A missing User entry yields null and leaves the text boxes unchanged.
                UserModel model = (UserModel) hashtable["User"];
                if (model != null)
                {
                    this.txtName.Text = model.Username;
                    this.txtPassword.Text = model.Password;
                }
            }
        }
        public void LoadTask()
        {
            Hashtable hashtable = this.handler.LoadDat("data.dat");
            if (hashtable != null)
            {
                if (hashtable["Task"] != null)
                {
                    // Each saved address is queued again under the current user, and the returned
                    // item is not used.
                    List<TaskModel> list = (List<TaskModel>) hashtable["Task"];
                    if ((list != null) && (list.Count > 0))
                    {
                        foreach (TaskModel model in list)
                        {
                            Sucaier sucaier = SucaiManager.Instance.Add(model.Sucaiaddress, this.u, this.bll_handler);
                        }
                    }
                }
            }
        }

        public void ADClick(int autoid)
        {
            // The click is reported on a separate thread so the service call does not hold up the
            // UI thread; IsBackground lets the process exit while the call is still pending.
            ThreadStart start = delegate {
                this.bll_handler.AddClick(autoid, 1);
            };
            new Thread(start) { IsBackground = true }.Start();
        }

        public void TitleClick(object obj, EventArgs ea)
        {
            // An empty Sitedownurl means there is no target for the title click.
            if (this.handler.Sitedownurl != "")
            {
                OpenLink(this.handler.Sitedownurl);
            }
        }
        public void ContentClick(object obj, EventArgs ea)
        {
            if (((this.popItem != null) && (this.popItem.Link != "")) && (this.popItem.Link != ""))
            {
                OpenLink(this.popItem.Link);
                this.ADClick(this.popItem.Autoid.Value);
            }
        }
        public void CloseClick(object obj, EventArgs ea)
        {
        }
        private static void OpenLink(string link)
        {
            Uri uri;
            // Only absolute http or https addresses are opened; null, relative or other-scheme
            // links are ignored without notice.
            if (Uri.TryCreate(link, UriKind.Absolute, out uri) && ((uri.Scheme == Uri.UriSchemeHttp) || (uri.Scheme == Uri.UriSchemeHttps)))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// panel1 and panel2 share one location, so only one of them shows at a time: panel2 starts
        /// hidden and a successful login swaps them. MinimumSize equals MaximumSize, which fixes
        /// the window size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Main));
            this.panel2 = new Panel();
            this.lblcishu = new Label();
            this.label6 = new Label();
            this.lblUser = new Label();
            this.panel1 = new Panel();
            this.cbname = new CheckBox();
            this.txtName = new TextBox();
            this.btnRegister = new Button();
            this.label2 = new Label();
            this.btnLogin = new Button();
            this.txtPassword = new TextBox();
            this.btnAddQueue = new Button();
            this.label3 = new Label();
            this.txtZYID = new TextBox();
            this.label1 = new Label();
            this.statusStrip1 = new StatusStrip();
            this.toolVar = new ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.lbltishi = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.shuoming = new ToolStripStatusLabel();
            this.chongzhi = new ToolStripStatusLabel();
            this.lblzanzhu = new ToolStripStatusLabel();
            this.pictureBox1 = new PictureBox();
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.backInfo = new BackgroundWorker();
            this.sucaiList1 = new SucaiList();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.panel2.Controls.Add(this.lblcishu);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lblUser);
            this.panel2.Location = new Point(0x41, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(250, 0x19);
            this.panel2.TabIndex = 33;
            this.panel2.Visible = false;
            this.lblcishu.AutoSize = true;
            this.lblcishu.Location = new Point(0x6d, 5);
            this.lblcishu.Name = "lblcishu";
            this.lblcishu.Size = new Size(11, 12);
            this.lblcishu.TabIndex = 2;
            this.lblcishu.Text = "2";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(50, 5);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x35, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "还能下载";
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new Point(3, 5);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new Size(0x29, 12);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "label6";
            this.panel1.Controls.Add(this.cbname);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.btnRegister);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnLogin);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Location = new Point(0x41, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x1c8, 0x19);
            this.panel1.TabIndex = 32;
            this.cbname.AutoSize = true;
            this.cbname.Checked = true;
            this.cbname.CheckState = CheckState.Checked;
            this.cbname.Location = new Point(0x16c, 6);
            this.cbname.Name = "cbname";
            this.cbname.Size = new Size(0x60, 0x10);
            this.cbname.TabIndex = 0x1a;
            this.cbname.Text = "记住帐号密码";
            this.cbname.UseVisualStyleBackColor = true;
            this.cbname.CheckedChanged += new EventHandler(this.cbname_CheckedChanged);
            this.txtName.Location = new Point(0, 2);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(100, 0x15);
            this.txtName.TabIndex = 0;
            this.btnRegister.Location = new Point(0x135, 1);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new Size(0x31, 0x17);
            this.btnRegister.TabIndex = 0x19;
            this.btnRegister.Text = "注册";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x6d, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x23, 12);
            this.label2.TabIndex = 3;
            this.label2.Tag = "";
            this.label2.Text = "密码:";
            this.btnLogin.Location = new Point(0x100, 1);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(0x2f, 0x17);
            this.btnLogin.TabIndex = 0x18;
            this.btnLogin.Text = "登陆";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.txtPassword.Location = new Point(0x96, 2);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(100, 0x15);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.KeyDown += new KeyEventHandler(this.txtPassword_KeyDown);
            this.btnAddQueue.Location = new Point(450, 0x25);
            this.btnAddQueue.Name = "btnAddQueue";
            this.btnAddQueue.Size = new Size(0x4b, 0x17);
            this.btnAddQueue.TabIndex = 0x1f;
            this.btnAddQueue.Text = "添加队列";
            this.btnAddQueue.UseVisualStyleBackColor = true;
            this.btnAddQueue.Click += new EventHandler(this.btnAddQueue_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(1, 0x2a);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x3b, 12);
            this.label3.TabIndex = 0x1d;
            this.label3.Text = "资源地址:";
            this.txtZYID.ForeColor = SystemColors.WindowText;
            this.txtZYID.Location = new Point(0x41, 0x27);
            this.txtZYID.Name = "txtZYID";
            this.txtZYID.Size = new Size(0x17b, 0x15);
            this.txtZYID.TabIndex = 30;
            this.txtZYID.Text = "请输入昵图网或我图网的素材地址";
            this.txtZYID.Click += new EventHandler(this.txtZYID_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2f, 12);
            this.label1.TabIndex = 0x1c;
            this.label1.Text = "用户名:";
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolVar, this.toolStripStatusLabel1, this.lbltishi, this.toolStripStatusLabel2, this.shuoming, this.chongzhi, this.lblzanzhu });
            this.statusStrip1.Location = new Point(0, 0x139);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(0x20e, 0x16);
            this.statusStrip1.TabIndex = 0x23;
            this.statusStrip1.Text = "statusStrip1";
            this.toolVar.Name = "toolVar";
            this.toolVar.RightToLeft = RightToLeft.Yes;
            this.toolVar.Size = new Size(110, 0x11);
            this.toolVar.Text = "当前版本：１.１.１";
            this.toolStripStatusLabel1.Margin = new Padding(0);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(11, 0x16);
            this.toolStripStatusLabel1.Text = "|";
            this.lbltishi.Name = "lbltishi";
            this.lbltishi.Size = new Size(0x20, 0x11);
            this.lbltishi.Text = "正常";
            this.toolStripStatusLabel2.Margin = new Padding(0);
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new Size(11, 0x16);
            this.toolStripStatusLabel2.Text = "|";
            this.shuoming.DoubleClickEnabled = true;
            this.shuoming.IsLink = true;
            this.shuoming.Margin = new Padding(10, 3, 0, 2);
            this.shuoming.Name = "shuoming";
            this.shuoming.RightToLeft = RightToLeft.No;
            this.shuoming.Size = new Size(0x38, 0x11);
            this.shuoming.Text = "使用说明";
            this.shuoming.Click += new EventHandler(this.shuoming_Click);
            this.chongzhi.DoubleClickEnabled = true;
            this.chongzhi.IsLink = true;
            this.chongzhi.Margin = new Padding(10, 3, 0, 2);
            this.chongzhi.Name = "chongzhi";
            this.chongzhi.RightToLeft = RightToLeft.No;
            this.chongzhi.Size = new Size(0x38, 0x11);
            this.chongzhi.Text = "帐号充值";
            this.chongzhi.Click += new EventHandler(this.chongzhi_Click);
            this.lblzanzhu.IsLink = true;
            this.lblzanzhu.Margin = new Padding(10, 3, 0, 2);
            this.lblzanzhu.Name = "lblzanzhu";
            this.lblzanzhu.Size = new Size(0x93, 0x11);
            this.lblzanzhu.Text = "赞助我们,将2345设为主页";
            this.lblzanzhu.Click += new EventHandler(this.lblzanzhu_Click);
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = resources.GetObject("pictureBox1.Image") as Image;
            this.pictureBox1.ImageLocation = "";
            this.pictureBox1.Location = new Point(2, 0x105);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x209, 0x32);
            this.pictureBox1.TabIndex = 0x24;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            this.notifyIcon1.Icon = resources.GetObject("notifyIcon1.Icon") as Icon;
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            this.backInfo.DoWork += new DoWorkEventHandler(this.backInfo_DoWork);
            this.backInfo.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backInfo_RunWorkerCompleted);
            this.sucaiList1.Location = new Point(3, 0x42);
            this.sucaiList1.Name = "sucaiList1";
            this.sucaiList1.Size = new Size(0x20b, 0xbf);
            this.sucaiList1.TabIndex = 0x16;
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x20e, 0x14f);
            base.Controls.Add(this.sucaiList1);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.btnAddQueue);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtZYID);
            base.Controls.Add(this.label1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximumSize = new Size(0x21e, 0x175);
            base.MinimumSize = new Size(0x21e, 0x175);
            base.Name = "Main";
            this.Text = "素材下载器_www.downloader.example";
            base.Load += new EventHandler(this.Main_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
