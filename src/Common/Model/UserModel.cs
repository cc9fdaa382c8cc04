using System;

namespace IxreTia.Common.Model
{
    /// <summary>
    /// 记住的帐号密码, kept under "User" in data.dat
    /// </summary>
    [Serializable]
    public class UserModel
    {
        public string Username;
        public string Password;
    }
}
