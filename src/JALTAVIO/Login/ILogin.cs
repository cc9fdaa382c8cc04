using System.ServiceModel;

namespace IxreTia.JALTAVIO.Login
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "JALTAVIO.Login.ILogin")]
    public interface ILogin
    {
        [OperationContract(Action = "http://tempuri.org/ILogin/Login_BB", ReplyAction = "http://tempuri.org/ILogin/Login_BBResponse")]
        QY_User Login_BB(string name, string pass);

        [OperationContract(Action = "http://tempuri.org/ILogin/SaveCookie_Nipic", ReplyAction = "http://tempuri.org/ILogin/SaveCookie_NipicResponse")]
        bool SaveCookie_Nipic(byte[] cookie);

        [OperationContract(Action = "http://tempuri.org/ILogin/SaveCookie_ooopic", ReplyAction = "http://tempuri.org/ILogin/SaveCookie_ooopicResponse")]
        bool SaveCookie_ooopic(byte[] cookie);
    }
}
