using System.Collections.Generic;
using System.IO;
using McVpsService.Model;

namespace VPSController.BLL
{
    /// <summary>
    /// 获取VPS的逻辑磁盘信息
    /// </summary>
    public class LogicDrivers
    {
        private McServiceChannel _Channel;

        public LogicDrivers(string vmxFile)
        {
            _Channel = new McServiceChannel(vmxFile);
        }

        public void initializeChannel()
        {
            _Channel.open();
            CommunicationData data = new CommunicationData();
            data.Type = "drivers";
            _Channel.send(data);
        }

        /// <summary>
        /// 磁盘以名称传送，在这里还原成DriveInfo
        /// </summary>
        public CommunicationData receive()
        {
            CommunicationData data = _Channel.receive();
            _Channel.close();
            IList<DriveInfo> drives = new List<DriveInfo>();
            foreach (string name in (string[])data.Result)
            {
                drives.Add(new DriveInfo(name));
            }
            data.Result = drives;
            return data;
        }
    }
}
