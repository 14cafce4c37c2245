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

        /// <summary>
        /// The drivers request goes out right after opening, so receive only has to read the reply.
        /// </summary>
        public void initializeChannel()
        {
            _Channel.open();
            CommunicationData data = new CommunicationData();
            data.Type = "drivers";
            _Channel.send(data);
        }

        /// <summary>
        /// 磁盘连同McService在VPS上读到的大小一起传送(LogicDriver[])；读完关闭通道
        /// </summary>
        public CommunicationData receive()
        {
            try
            {
                return _Channel.receive();
            }
            finally
            {
                // Closed even when the read throws, so each instance serves one request.
                _Channel.close();
            }
        }
    }
}
