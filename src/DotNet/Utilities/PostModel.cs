using System;

namespace DotNet.Utilities
{
    /// <summary>
    /// Post数据类型
    /// </summary>
    public enum PostDataType
    {
        /// <summary>
        /// 字符串或byte[]
        /// </summary>
        String,
        /// <summary>
        /// 字符串或byte[]
        /// </summary>
        Byte,
        /// <summary>
        /// 传文件路径
        /// </summary>
        FilePath
    }
    /// <summary>
    /// 输出结果类型
    /// </summary>
    public enum ResultType
    {
        /// <summary>
        /// 表示只从Byte[]中取string
        /// </summary>
        String,
        /// <summary>
        /// 表示只从string中取Byte[]
        /// </summary>
        Byte
    }
}
