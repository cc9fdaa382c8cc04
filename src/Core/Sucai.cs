/*
 * Tracks 素材 items through their states with one shared manager. Add asks the SucaiCheckEvent
 * handler whether a load file is accepted. If so, it builds a Sucaier in the Sucai_Check state,
 * subscribes to its state changes, raises SucaiAdded and only then starts preparation. Later state
 * changes pass through Sucaier_StateChanged, which raises SucaiEnded for the ending states.
 */
using System;
using IxreTia.Core;
using DotNet.Utilities;
using IxreTia.JALTAVIO.Update;
using IxreTia.HtmlAgilityPack;
using System.ServiceModel;
using IxreTia.JALTAVIO.Login;
using IxreTia.Common;

namespace IxreTia.Core
{
    #region 枚举

    /// <summary>
    /// 素材器状态
    /// </summary>
    public enum SucaierState
    {
        Sucai_Check = 0,
        Sucai_Working = 1,
        Sucai_Working_Success = 2,
        Sucai_Working_Chongtijiao = 3,
        Sucai_Working_Error = 4,
        Sucai_Finished = 5,
        /// <summary>
        /// The four Sucai_Error_* values (6 to 9) are handled alike, and each one ends the item.
        /// </summary>
        Sucai_Error_GoldNO = 6,
        Sucai_Error_Address = 7,
        Sucai_Error_Gongxiangfen = 8,
        Sucai_Error_Wotubi = 9,
    }
    #endregion

    /// <summary>
    /// 素材器类
    /// </summary>
    public class SucaiManager
    {
        /// <summary>
        /// Created eagerly during static initialisation and shared through Instance.
        /// </summary>
        static SucaiManager instance = new SucaiManager();
        public static SucaiManager Instance { get { return instance; } }
        #region 事件
        /// <summary>
        /// 素材结束
        /// </summary>
        public event EventHandler<SucaiEventArgs> SucaiEnded;

        /// <summary>
        /// 素材增加
        /// </summary>
        public event EventHandler<SucaiEventArgs> SucaiAdded;

        /// <summary>
        /// 素材检测
        /// </summary>
        public event sucaiCheckDelegate SucaiCheckEvent;
        #endregion
        /// <summary>
        /// 素材器检测委托
        /// </summary>
        public delegate bool sucaiCheckDelegate(string str);

        /// <summary>
        /// 增加一条素材
        /// </summary>
        public Sucaier Add(string loadfile, QY_User u, IxreTia.JALTAVIO.Handler.IHandler bll_handler)
        {
            // Invoked without a null check, so a handler must be attached first. With several
            // handlers, only the last one's return value is used.
            bool check = this.SucaiCheckEvent(loadfile);
            if (check)
            {
                Sucaier sucaier = new Sucaier(loadfile, u, bll_handler, SucaierState.Sucai_Check);
                // Subscribed before StartToPrepare, so any state change raised during preparation
                // already reaches the manager.
                sucaier.StateChanged += new EventHandler(Sucaier_StateChanged);
                this.OnDownloadAdded(sucaier);
                sucaier.StartToPrepare();
                return sucaier;
            }
            else { return null; }
        }

        private void Sucaier_StateChanged(object sender, EventArgs e)
        {
            Sucaier sucaier = (Sucaier)sender;
            // Sucai_Check, Sucai_Working and Sucai_Finished have no case here, so they raise no
            // event.
            switch (sucaier.State)
            {
                case SucaierState.Sucai_Error_GoldNO:
                case SucaierState.Sucai_Error_Address:
                case SucaierState.Sucai_Error_Gongxiangfen:
                case SucaierState.Sucai_Error_Wotubi:
                    this.OnDownloadEnded(sucaier);
                    break;
                case SucaierState.Sucai_Working_Success:
                    this.OnDownloadEnded(sucaier);
                    break;
                case SucaierState.Sucai_Working_Chongtijiao:
                    this.OnDownloadEnded(sucaier);
                    break;
                case SucaierState.Sucai_Working_Error:
                    this.OnDownloadEnded(sucaier);
                    break;

            }
        }

        protected virtual void OnDownloadAdded(Sucaier d)
        {
            // Raised with the manager as sender and the item wrapped in SucaiEventArgs, and
            // skipped when nothing is subscribed.
            if (this.SucaiAdded != null)
            {
                this.SucaiAdded(this, new SucaiEventArgs(d));
            }
        }

        protected virtual void OnDownloadEnded(Sucaier d)
        {
            // Fires on every change into an ending state, so a Sucaier that passes through more
            // than one would be reported more than once.
            if (this.SucaiEnded != null)
            {
                this.SucaiEnded(this, new SucaiEventArgs(d));
            }
        }

    }
}
