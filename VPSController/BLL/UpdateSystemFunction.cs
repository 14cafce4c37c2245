using System.Collections.Generic;
using System.IO;
using System.Threading;
using McVpsService.Model;

namespace VPSController.BLL
{
    /// <summary>
    /// 向VPS的McService发送插件更新文件，每个VPS一个线程
    /// </summary>
    public class UpdateSystemFunction
    {
        /// <summary>
        /// 正在更新的线程数，每个更新结束时减一
        /// </summary>
        public static volatile int ThreadWorking = 0;

        /// <summary>
        /// 每个VPS一个结果：Result为true、false或null
        /// </summary>
        public static List<CommunicationData> Result = new List<CommunicationData>();

        private string _VmxFile;
        private string _UpdateFile;

        public UpdateSystemFunction(string vmxFile, string updateFile)
        {
            _VmxFile = vmxFile;
            _UpdateFile = updateFile;
        }

        /// <summary>
        /// Runs on its own thread. It always adds one entry to Result and decrements ThreadWorking
        /// once, whether the update succeeds or fails.
        /// </summary>
        public void Updating()
        {
            CommunicationData data = new CommunicationData();
            data.Type = "update";
            data.Command = Path.GetFileName(_UpdateFile);
            McServiceChannel channel = null;
            try
            {
                channel = new McServiceChannel(_VmxFile);
                data.DestinationIp = channel.Ip;
                // The whole update file is read into memory and sent as the Result bytes.
                data.Result = File.ReadAllBytes(_UpdateFile);
                channel.open();
                channel.send(data);
                data = channel.receive();
            }
            catch
            {
                // Any failure leaves Result null. The entry still carries the file name and, once
                // the channel was built, the VPS IP.
                data.Result = null;
            }
            finally
            {
                if (channel != null)
                    channel.close();
                // Result is shared by all update threads, so each add is locked.
                lock (Result)
                {
                    Result.Add(data);
                }
                Interlocked.Decrement(ref ThreadWorking);
            }
        }
    }
}
