using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using McVpsService.Model;
using VPSController.VpsUtility;

namespace VPSController.BLL
{
    /// <summary>
    /// 与VPS内McService的通讯通道：
    /// VPS的IP由GsxVM从.vmx取得，连接McService的固定端口，每次发送一个CommunicationData，读回一个CommunicationData。
    /// </summary>
    public class McServiceChannel
    {
        /// <summary>
        /// McService listens on this fixed port inside every VPS.
        /// </summary>
        public const int McServicePort = 8686;

        private string _Ip;
        private TcpClient _Client;

        public McServiceChannel(string vmxFile)
        {
            GsxVM vm = new GsxVM(Path.GetDirectoryName(vmxFile), Path.GetFileName(vmxFile));
            vm.Connect();
            // The IP is read once, here. A VPS started after this point needs a new channel.
            _Ip = vm.getVmSysInfo(GsxVmHardwareType.IP);
        }

        public string Ip
        {
            get { return _Ip; }
        }

        public void open()
        {
            //VPS未开机时GsxVM给出0.0.0.0，不能去连接
            if (_Ip == "0.0.0.0")
                throw new Exception("对不起，VPS未运行，无法连接McService.");
            _Client = new TcpClient(_Ip, McServicePort);
        }

        public void send(CommunicationData data)
        {
            // Every send stamps a fresh Id, the local send time and this channel's IP, overwriting
            // any values the caller set.
            data.Id = Guid.NewGuid();
            data.SendTime = DateTime.Now;
            data.DestinationIp = _Ip;
            new BinaryFormatter().Serialize(_Client.GetStream(), data);
        }

        public CommunicationData receive()
        {
            BinaryFormatter formatter = new BinaryFormatter();
            // Replies may only deserialize into the types ReplyBinder lists. Any other type name
            // throws SerializationException.
            formatter.Binder = new ReplyBinder();
            return (CommunicationData)formatter.Deserialize(_Client.GetStream());
        }

        public void close()
        {
            // Callable even if open never ran, since _Client is then null.
            if (_Client != null)
                _Client.Close();
        }

        /// <summary>
        /// McService的回复只能含有通讯数据用到的类型，其它类型一律拒绝
        /// </summary>
        private class ReplyBinder : SerializationBinder
        {
            private static readonly Type[] Allowed = { typeof(CommunicationData), typeof(LogicDriver), typeof(Guid) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type type in Allowed)
                {
                    // Matched by full type name only. The assembly name is not compared.
                    if (type.FullName == typeName)
                        return type;
                }
                throw new SerializationException("McService的回复中含有不允许的类型: " + typeName);
            }
        }
    }
}
