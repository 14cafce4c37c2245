/*
 * Static helpers that check a dotted four-part IP string and derive a port number or machine name
 * from it; both derivations call isIp first and return 0 or an empty string when it rejects the
 * input.
 */
using System;

namespace VPSController
{
    class SysFunc
    {
        /// <summary>
        /// 将制定IP转换成ServUPort;
        /// 返回：ServU端口
        ///       出错：返回0
        /// </summary>
        /// <param name="VmIp">4位数IP</param>
        /// <returns>ServUPort</returns>
        public static int ServUPort(string VmIp)
        {
            string[] strIp;
            int ieIp;
            bool bl = isIp(VmIp, out strIp);
            if (!bl) return 0;

            bl = int.TryParse(strIp[3], out ieIp);
            if (bl)
            {
                // Only a last octet below 30 gives a port, e.g. 12 gives (12-2)*5+50000 = 50050;
                // 30 and above return 0.
                bl = ieIp >= 30;
                if (!bl) return (ieIp - 2) * 5 + 50000;

            }
            return 0;

        }
        public static string getMachineName(string VmIp, string VmManager)
        {
            string[] strIp;
            if (!isIp(VmIp,out strIp)||VmManager.Trim().Length==0) return "";
            return string.Format("{0}-{1}-{2}", strIp[2], strIp[3],VmManager.Trim());
        }
        /// <summary>
        /// 判断是否是IP
        /// 返回：如果是ip则返回true,否则为false
        /// 引用值：ip格式的字符串数组
        /// </summary>
        /// <param name="IpStr">IpIp</param>
        /// <param name="arrIp">返回：ip格式的字符串数组</param>
        /// <returns></returns>
        public static bool isIp(string IpStr, out string[] arrIp)
        {
            int ieIp;
            // Empty parts are dropped, so 1..2.3.4 still yields four parts.
            arrIp = IpStr.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            if (arrIp.Length != 4)
            {
                return false;
            }
            foreach (string str in arrIp)
            {
                if (int.TryParse(str, out ieIp))
                {
                    // Each part must parse as an int from 0 to 254.
                    if (ieIp > 254 || ieIp < 0) return false;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

    }
}
