/*
 * Hands one Sucaier to event handlers; SucaiList keeps it as a row's Tag to find that row.
 */
using System;

namespace IxreTia.Core
{
    /// <summary>
    /// 素材事件参数
    /// </summary>
    public class SucaiEventArgs : EventArgs
    {
        Sucaier downloader;

        public SucaiEventArgs(Sucaier d)
        {
            downloader = d;
        }

        public Sucaier Downloader
        {
            get { return downloader; }
        }
    }
}
