using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.IO;
namespace IxreTia.JALTAVIO.Update
{
    [ServiceContract(ConfigurationName = "JALTAVIO.Update.IUpdateService")]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IUpdateService
    {
        //下载用
        [OperationContract(Action = "http://tempuri.org/IUpdateService/DownloadFileByPath", ReplyAction = "http://tempuri.org/IUpdateService/DownloadFileByPathResponse")]
        Stream DownloadFileByPath(string serverfile,long filelength, string path);

        //下载用
        [OperationContract(Action = "http://tempuri.org/IUpdateService/DownloadFileStream", ReplyAction = "http://tempuri.org/IUpdateService/DownloadFileStreamResponse")]
        Stream DownloadFileStream(string serverfile,string path, long offset, long count);

        [OperationContract(Action = "http://tempuri.org/IUpdateService/CheckVer", ReplyAction = "http://tempuri.org/IUpdateService/CheckVerResponse")]
        bool CheckVer(string ver);

        [OperationContract(Action = "http://tempuri.org/IUpdateService/GetDownFileList", ReplyAction = "http://tempuri.org/IUpdateService/GetDownFileListResponse")]
        Dictionary<string,string> GetDownFileList();

        [OperationContract(Action = "http://tempuri.org/IUpdateService/GetAdvert", ReplyAction = "http://tempuri.org/IUpdateService/GetAdvertResponse")]
        Dictionary<string, GG_Item> GetAdvert(string strsql);

        [OperationContract(Action = "http://tempuri.org/IUpdateService/SetAdvert", ReplyAction = "http://tempuri.org/IUpdateService/SetAdvertResponse")]
        bool SetAdvert(GG_Item gg);
    }
}
