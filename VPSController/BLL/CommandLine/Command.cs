using McVpsService.Model;

namespace VPSController.BLL.CommandLine
{
    /// <summary>
    /// 远程命令行：在所选VPS的McService上执行命令，取回输出
    /// </summary>
    public class Command
    {
        /// <summary>
        /// The channel is static and shared by every caller. Connect replaces it, so only one
        /// remote command line works at a time.
        /// </summary>
        private static McServiceChannel _Channel;
        private static string _LastCommand;

        private Command() { }

        /// <summary>
        /// 连接到VPS，取得它的IP
        /// </summary>
        public static void Connect(string vmxFile)
        {
            _Channel = new McServiceChannel(vmxFile);
        }

        /// <summary>
        /// 打开到McService的链接
        /// </summary>
        public static void initializeChannel(string vmxFile)
        {
            _Channel.open();
        }

        public static void send(string cmd)
        {
            // Kept so receive can tell whether the reply answers an exit command. send must run
            // before receive, or _LastCommand is null.
            _LastCommand = cmd;
            CommunicationData data = new CommunicationData();
            data.Type = "cmd";
            data.Command = cmd;
            _Channel.send(data);
        }

        /// <summary>
        /// 读回命令的输出；exit之后结束本次链接
        /// </summary>
        public static string receive()
        {
            CommunicationData data = _Channel.receive();
            // The reply is read before closing. The check ignores case, so EXIT also ends the
            // link.
            if (_LastCommand.ToLower() == "exit")
                _Channel.close();
            return (string)data.Result;
        }
    }
}
