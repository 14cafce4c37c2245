using System;
using System.Text;
using System.Security.Cryptography;

namespace VPSController
{
    class Encrypt
    {
        public static string md5(string s)
        { 
            MD5  md5 = new MD5CryptoServiceProvider();
            byte[] by;
            by = System.Text.Encoding.UTF8.GetBytes(s);
            by = md5.ComputeHash(by);
            // Each of the 16 hash bytes becomes two lowercase hex digits, so 10 gives "0a".
            md5.Clear();
            string ret = "";
            for (int i = 0; i < by.Length; i++)
            {
                ret+=Convert.ToString(by[i], 16).PadLeft(2,'0');
            }
            return ret.PadLeft(32,'0');
        }
    }


}
