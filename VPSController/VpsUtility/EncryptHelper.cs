/*
 * Builds hash strings for communication by joining fields with no separators and passing the text
 * through Encrypt.md5. The transfer code hashes twice and the data code hashes once. The private
 * constructor leaves only the static methods usable.
 */
using System;
using McVpsService.Model;

namespace VPSController.VpsUtility
{
    public class EncryptHelper
    {
		private EncryptHelper() { }

        /// <summary>
        /// 获取用于通讯的传输哈希验证码
        /// </summary>
        /// <param name="iCommandObjectLen">传送数组的长度</param>
        /// <param name="DesIp">目标Ip</param>
        /// <param name="DesMac">目标MAC</param>
        /// <param name="DesBIOS">目标BIOS</param>
        /// <param name="SrcIp">原始IP</param>
        public static string getCommunicationEncrypt(int iCommandObjectLen,string DesIp, string DesMac, string DesBIOS, string SrcIp)
        {
            string OriginalEncryptData = string.Format("{0}{1}{2}{3}{4}",iCommandObjectLen,DesIp, DesMac, DesBIOS, SrcIp);
            // The inner digest is hashed again, so a peer must apply the same two passes to get a
            // matching value.
            return Encrypt.md5(Encrypt.md5(OriginalEncryptData));
        }

        /// <summary>
        /// 获取用于传送通讯数据的碰撞hash数组
        /// </summary>
        public static string getComminucationDataEncrypt(string DesBIOS, string DesIp, string DesMac, CommunicationData C)
        {
            // The order here is BIOS, IP, MAC, then SendTime, Id, Type and Command, unlike
            // getCommunicationEncrypt's IP, MAC, BIOS, so both ends must build the string in this
            // order.
            string OriginalEncryptData = string.Format("{0}{1}{2}{3}{4}{5}{6}", 
                DesBIOS, DesIp, DesMac, C.SendTime,C.Id,C.Type,C.Command);
            return Encrypt.md5(OriginalEncryptData);
        }
    }

}
