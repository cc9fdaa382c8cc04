/*
 * Handles one request for a file from nipic.com or ooopic.com on behalf of a QY_User, checking it
 * and then passing it to an IHandler on a background thread. StartToPrepare starts that thread,
 * which runs StartCheck, calls Send, and copies the download URL, password and KFen from the
 * result into fields exposed by the read-only properties. Every state change goes through
 * SetState, which raises StateChanged on whichever thread made the change, here the worker thread,
 * so handlers that touch UI controls need to marshal back to their own thread.
 */
using System;
using System.Collections.Generic;
using System.Web;
using IxreTia.JALTAVIO.Login;
using IxreTia.JALTAVIO.Handler;
using System.Threading;
using IxreTia.Common;

namespace IxreTia.Core
{
    public class Sucaier
    {
        string localFile;
        
        string downurl;

        string password;

        int kfen;

        QY_User u;
        IHandler bll_handler;
        Thread mainThread;
        List<Thread> threads;
        SucaierState state;

        public Sucaier(string _localfile, QY_User _u, IHandler _bll_handler, SucaierState _state)
        {
            localFile = _localfile;
            state = _state;

            u = _u;
            bll_handler = _bll_handler;
        }

        public event EventHandler StateChanged;

        public bool StartCheck()
        {
            // A zero or negative balance stops the request before any site lookup is made.
            if (User.Beike_yu <= 0)
            {
                this.SetState(SucaierState.Sucai_Error_GoldNO);
                return false;
            }

            // IndexOf returns -1 when the text is absent, so this rejects only strings containing
            // neither domain.
            if ((localFile.IndexOf("nipic.com") <= -1) && (localFile.IndexOf("ooopic.com") <= -1))
            {
                this.SetState(SucaierState.Sucai_Error_Address);
                return false;
            }

            if (localFile.IndexOf("nipic.com") > 0)
            {
                string id;
                int gongxiangfen = DRAVIDEXHandler.GetGongxiangfen(this.LocalFile, out id);
                if (gongxiangfen == 0 || id == "")
                {
                    this.SetState(SucaierState.Sucai_Error_Gongxiangfen);
                    return false;
                }
            }

            // Addresses on weili.ooopic.com pass the domain check above but are refused here.
            if (localFile.IndexOf("weili.ooopic.com") > 0)
            {
                this.SetState(SucaierState.Sucai_Error_Wotubi);
                return false;
            }


            this.SetState(SucaierState.Sucai_Working);

            return true;
        }

        public void StartToPrepare()
        {
            // Start is called with no argument, so objSegmentCount arrives as null and is not
            // read.
            mainThread = new Thread(new ParameterizedThreadStart(StartDownloadThreadProc));
            mainThread.Start();
        }




        private void StartDownloadThreadProc(object objSegmentCount)
        {
            if (StartCheck())
            { 
                // If Send returns null, no further state is set and State stays at Sucai_Working.
                SC_Result r = BLLHandler.Send(User.UserName,User.Password, LocalFile, "127.0.01");
                if (r != null)
                {
                    // Codes 2 and 3 are handled identically; any value outside 0 to 4 leaves the
                    // state unchanged.
                    switch (r.State)
                    {
                        case 0:
                            this.SetState(SucaierState.Sucai_Working_Error);
                            break;
                        case 1:
                            this.SetState(SucaierState.Sucai_Working_Chongtijiao);
                            break;
                        case 2:
                            // The fields are filled before SetState so StateChanged handlers can
                            // already read DownUrl, Password and KFen.
                            downurl = r.Downurl;
                            password = r.Paswsord;
                            kfen = r.KFen;
                            this.SetState(SucaierState.Sucai_Working_Success);
                            break;
                        case 3:
                            downurl = r.Downurl;
                            password = r.Paswsord;
                            kfen = r.KFen;
                            this.SetState(SucaierState.Sucai_Working_Success);
                            break;
                        case 4:
                            this.SetState(SucaierState.Sucai_Error_GoldNO);
                            break;
                    }
                }
            }
        }

        private void SetState(SucaierState value)
        {
            state = value;
            this.OnStateChanged();
        }

        protected virtual void OnStateChanged()
        {
            // The event field is null when nothing is subscribed, so this check keeps SetState
            // from throwing.
            if (StateChanged != null)
            {
                StateChanged(this, EventArgs.Empty);
            }
        }

        #region 属性
        public string LocalFile
        {
            get { return localFile; }
        }

        public string DownUrl
        {
            get { return downurl; }
        }



        public string Password
        {
            get { return password; }
        }


        public int KFen
        {
            get { return kfen; }
        }

        public QY_User User
        {
            get { return u; }
        }

        public IHandler BLLHandler
        {
            get { return bll_handler; }
        }

        public SucaierState State
        {
            get { return state; }
        }
        #endregion
    }

}
