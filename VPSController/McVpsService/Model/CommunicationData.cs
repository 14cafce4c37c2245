using System;

namespace McVpsService.Model
{
    /// <summary>
    /// VPSController与VPS内McService之间每次往返的通讯数据
    /// </summary>
    [Serializable]
    public class CommunicationData
    {
        public Guid Id { get; set; }
        public string Type { get; set; }
        public string Command { get; set; }
        public DateTime SendTime { get; set; }
        /// <summary>
        /// The payload depends on Type: command output string, update file bytes, drivers array, or
        /// an update flag.
        /// </summary>
        public object Result { get; set; }
        public string DestinationIp { get; set; }
    }
}
