using System;

namespace IxreTia.Common.Model
{
    /// <summary>
    /// 素材任务, kept in the list under "Task" in data.dat
    /// </summary>
    [Serializable]
    public class TaskModel
    {
        public string Sucaiaddress;
    }
}
