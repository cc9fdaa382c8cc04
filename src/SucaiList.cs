/*
 * Lists the materials that the shared SucaiManager.Instance is working on, with a recharge box
 * below the list. The constructor subscribes to three manager events. The check event lets the
 * manager turn down an address whose row still shows Working. SucaiAdded appends a row tagged with
 * its Sucaier. SucaiEnded goes through BeginInvoke to ShowEnded, which writes the final state and,
 * on success, the download URL, password and points, then raises ListViewSuccessChanged and
 * popEvent.
 */
namespace IxreTia
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using IxreTia.Core;

    public class SucaiList : UserControl
    {
        public delegate int ChongzhiDelegate(string str);
        public delegate void PopwinDelegate();
        public event EventHandler<SucaiEventArgs> ListViewSuccessChanged;
        public event ChongzhiDelegate chongzhiEvent;
        public event PopwinDelegate popEvent;
        /// <summary>
        /// New rows and the busy-address check both use this one constant, so they always agree on
        /// the in-progress text.
        /// </summary>
        private const string Working = "正在处理";
        private ListView listView1;
        private ColumnHeader colAddress;
        private ColumnHeader colState;
        private ColumnHeader colDownurl;
        private ColumnHeader colPassword;
        private ColumnHeader colKFen;
        private Label label1;
        private TextBox txtCode;
        private Button btnChongzhi;

        public SucaiList()
        {
            this.InitializeComponent();
            SucaiManager.Instance.SucaiCheckEvent += new SucaiManager.sucaiCheckDelegate(this.SucaiManager_SucaiCheck);
            SucaiManager.Instance.SucaiAdded += new EventHandler<SucaiEventArgs>(this.SucaiManager_SucaiAdded);
            SucaiManager.Instance.SucaiEnded += new EventHandler<SucaiEventArgs>(this.SucaiManager_SucaiEnded);
        }
        /// <summary>
        /// Returns false while a row with this first-column text still shows Working, and true
        /// otherwise, including when there are no rows; an address can be sent again once its
        /// earlier row has ended, in any state.
        /// </summary>
        private bool SucaiManager_SucaiCheck(string str)
        {
            foreach (ListViewItem item in this.listView1.Items)
            {
                if ((item.Text == str) && (item.SubItems[1].Text == Working))
                {
                    return false;
                }
            }
            return true;
        }
        private void SucaiManager_SucaiAdded(object sender, SucaiEventArgs e)
        {
            // Columns are address, state, download URL, password and points; the last three stay
            // empty unless ShowEnded sees success.
            ListViewItem item = new ListViewItem(new string[] { e.Downloader.LocalFile, Working, "", "", "" });
            // ShowEnded matches rows by this reference, so two rows with the same address are
            // updated separately.
            item.Tag = e.Downloader;
            this.listView1.Items.Add(item);
        }
        private void SucaiManager_SucaiEnded(object sender, SucaiEventArgs e)
        {
            // Raised on the material's worker thread.
            base.BeginInvoke(new EventHandler<SucaiEventArgs>(this.ShowEnded), new object[] { sender, e });
        }
        private void ShowEnded(object sender, SucaiEventArgs e)
        {
            Sucaier sucaier = e.Downloader;
            foreach (ListViewItem item in this.listView1.Items)
            {
                if (item.Tag == sucaier)
                {
                    item.SubItems[1].Text = StateText(sucaier.State);
                    if (sucaier.State == SucaierState.Sucai_Working_Success)
                    {
                        item.SubItems[2].Text = sucaier.DownUrl;
                        item.SubItems[3].Text = sucaier.Password;
                        item.SubItems[4].Text = sucaier.KFen.ToString();
                    }
                }
            }
            // Raised only on success and only after the row is filled, so handlers find the row
            // complete.
            if (sucaier.State == SucaierState.Sucai_Working_Success)
            {
                if (this.ListViewSuccessChanged != null)
                {
                    this.ListViewSuccessChanged(this, e);
                }
                if (this.popEvent != null)
                {
                    this.popEvent();
                }
            }
        }
        /// <summary>
        /// Any state not listed here shows as 下载失败.
        /// </summary>
        private static string StateText(SucaierState state)
        {
            switch (state)
            {
                case SucaierState.Sucai_Working_Success:
                    return "下载成功";
                case SucaierState.Sucai_Working_Chongtijiao:
                    return "请重新提交";
                case SucaierState.Sucai_Error_GoldNO:
                    return "积分不足";
                case SucaierState.Sucai_Error_Address:
                    return "地址错误";
                case SucaierState.Sucai_Error_Gongxiangfen:
                    return "无共享分";
                case SucaierState.Sucai_Error_Wotubi:
                    return "我图币素材";
                default:
                    return "下载失败";
            }
        }
        private void btnChongzhi_Click(object sender, EventArgs e)
        {
            if (this.chongzhiEvent != null)
            {
                // A positive result means points were added and -3 means not logged in; any other
                // value, such as 0 or -1, is a failure. For example, 50 shows 充值成功,增加50分. With no
                // handler the click does nothing.
                int num = this.chongzhiEvent(this.txtCode.Text);
                if (num > 0)
                {
                    MessageBox.Show("充值成功,增加" + num.ToString() + "分");
                }
                else if (num == -3)
                {
                    MessageBox.Show("请先登陆");
                }
                else
                {
                    MessageBox.Show("充值失败");
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing with new delegates works because delegates compare equal by target and
                // method; without this the shared manager would keep holding and calling this
                // disposed control.
                SucaiManager.Instance.SucaiCheckEvent -= new SucaiManager.sucaiCheckDelegate(this.SucaiManager_SucaiCheck);
                SucaiManager.Instance.SucaiAdded -= new EventHandler<SucaiEventArgs>(this.SucaiManager_SucaiAdded);
                SucaiManager.Instance.SucaiEnded -= new EventHandler<SucaiEventArgs>(this.SucaiManager_SucaiEnded);
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The column order set here fixes the SubItems indexes 0 to 4 used above; the list spans
        /// the control's full 523 px width (0x20b), with the recharge row below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView1 = new ListView();
            this.colAddress = new ColumnHeader();
            this.colState = new ColumnHeader();
            this.colDownurl = new ColumnHeader();
            this.colPassword = new ColumnHeader();
            this.colKFen = new ColumnHeader();
            this.label1 = new Label();
            this.txtCode = new TextBox();
            this.btnChongzhi = new Button();
            base.SuspendLayout();
            this.listView1.Columns.AddRange(new ColumnHeader[] { this.colAddress, this.colState, this.colDownurl, this.colPassword, this.colKFen });
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(0x20b, 0xa2);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.colAddress.Text = "素材地址";
            this.colAddress.Width = 0xaa;
            this.colState.Text = "状态";
            this.colState.Width = 0x46;
            this.colDownurl.Text = "下载地址";
            this.colDownurl.Width = 0xaa;
            this.colPassword.Text = "密码";
            this.colPassword.Width = 0x3c;
            this.colKFen.Text = "扣分";
            this.colKFen.Width = 0x28;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(1, 0xab);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2f, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "充值码:";
            this.txtCode.Location = new Point(0x41, 0xa7);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(0xc8, 0x15);
            this.txtCode.TabIndex = 2;
            this.btnChongzhi.Location = new Point(0x10f, 0xa6);
            this.btnChongzhi.Name = "btnChongzhi";
            this.btnChongzhi.Size = new Size(0x4b, 0x17);
            this.btnChongzhi.TabIndex = 3;
            this.btnChongzhi.Text = "充值";
            this.btnChongzhi.UseVisualStyleBackColor = true;
            this.btnChongzhi.Click += new EventHandler(this.btnChongzhi_Click);
            base.Controls.Add(this.listView1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txtCode);
            base.Controls.Add(this.btnChongzhi);
            base.Name = "SucaiList";
            base.Size = new Size(0x20b, 0xbf);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
