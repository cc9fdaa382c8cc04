using System.Collections.Generic;
using System.ServiceModel;

namespace IxreTia.JALTAVIO.Handler
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "JALTAVIO.Handler.IHandler")]
    public interface IHandler
    {
        [OperationContract(Action = "http://tempuri.org/IHandler/Send", ReplyAction = "http://tempuri.org/IHandler/SendResponse")]
        SC_Result Send(string username, string password, string address, string ip);

        [OperationContract(Action = "http://tempuri.org/IHandler/AddClick", ReplyAction = "http://tempuri.org/IHandler/AddClickResponse")]
        void AddClick(int autoid,int c);

        [OperationContract(Action = "http://tempuri.org/IHandler/RechargeCode", ReplyAction = "http://tempuri.org/IHandler/RechargeCodeResponse")]
        int RechargeCode(string user, string pass, string codenum);


        [OperationContract(Action = "http://tempuri.org/IHandler/AdminGetSucaiList", ReplyAction = "http://tempuri.org/IHandler/AdminGetSucaiListResponse")]
        Dictionary<string,TL_UToAddress> AdminGetSucaiList(int adminID, int top, string strsql, string strasc);
    }
}
