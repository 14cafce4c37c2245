using System;

namespace McVpsService.Model
{
    /// <summary>
    /// VPS上的一个逻辑磁盘：名称和McService在VPS上读到的大小
    /// </summary>
    [Serializable]
    public class LogicDriver
    {
        /// <summary>
        /// Travels inside CommunicationData.Result, so a member of a new custom type must also be
        /// allowed by ReplyBinder.
        /// </summary>
        public string Name { get; set; }
        public long TotalSize { get; set; }
        public long TotalFreeSpace { get; set; }
        public long AvailableFreeSpace { get; set; }
    }
}
