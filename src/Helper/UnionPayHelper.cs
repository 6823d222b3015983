/*
 * Signs a set of request parameters with MD5 and turns them into a request string.
 * ProcessParameters sorts the keys, computes the signature over every pair except the signature
 * and sign method, stores it under the "signature" key, and hands the dictionary to HttpHelper to
 * be joined. The secret comes from the "unionpay" entry of "mySectionGroup", loaded once by the
 * static constructor. The "charset" and "signMethod" parameters must both be present, because they
 * are read by key and a missing key throws KeyNotFoundException.
 */
using Sunny.Lib;
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

namespace Sunny.HttpRequestClientManager.Helper
{
    public class UnionPayHelper
    {
        private static AlipayUnionPaySignConfiguration signConfig;

        /// <summary>
        /// Runs once, on first use of the class, so the configuration is read before any call to
        /// ProcessParameters.
        /// </summary>
        static UnionPayHelper()
        {
            signConfig = null;
            LoadSpecialConfigurationValue();
        }

        public static string ProcessParameters(Dictionary<string, string> paras)
        {
            string initParaStr = string.Empty;

            /* 参数排序 */
            paras = UnionPayHelper.SortRequstParameters(paras);

            // 获取签名值
            string signValue = GetSign(paras, paras[UnionPayConst.Encoding], paras[UnionPayConst.SignType], signConfig.PrivateKey); //Using MD5
            // A signature left over from an earlier run is overwritten, because Add would throw on
            // a duplicate key.
            if (paras.ContainsKey(UnionPayConst.Sign))
            {
                paras[UnionPayConst.Sign] = signValue;
            }
            else
            {
                paras.Add(UnionPayConst.Sign, signValue);
            }
            // paras now refers to the sorted copy, so the caller's dictionary never receives the
            // signature.
            initParaStr = HttpHelper.ConcatenatedParameters2RequestString(paras);

            return initParaStr;
        }

        private static void LoadSpecialConfigurationValue()
        {
            signConfig = CustomerConfigurationSectionHandler<AlipayUnionPaySignConfiguration>.GetConfigurationObject("mySectionGroup", UnionPayConst.ConfigName);
        }

        /// <summary>
        /// 生成签名结果
        /// </summary>
        /// <param name="inputPara">要签名的参数数组</param>
        /// <param name="providerCharset">编码格式</param>
        /// <param name="sign_type">签名方式</param>
        /// <param name="privateKey">安全检验码</param>
        /// <returns>签名结果字符串</returns>
        private static string GetSign(Dictionary<string, string> inputPara, string providerCharset, string sign_type, string privateKey)
        {
            if (sign_type.ToUpper() != "MD5")
            {
            }

            //过滤sign与sign_type参数
            Dictionary<string, string> sPara = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> item in inputPara)
            {
                // The comparison is made in upper case, so "Signature" or "SIGNMETHOD" are left
                // out as well.
                if (item.Key.ToUpper() != UnionPayConst.Sign.ToUpper() && item.Key.ToUpper() != UnionPayConst.SignType.ToUpper())
                {
                    sPara.Add(item.Key, item.Value);
                }
            }

            //拼接键值对
            StringBuilder signPara = new StringBuilder();
            Encoding enc;
            foreach (KeyValuePair<string, string> item in sPara)
            {
                signPara.AppendFormat("{0}={1}&", item.Key, item.Value);
            }

            // The charset named in the request picks the encoding for both hashes below.
            enc = ConvertHelper.GetEncodingByName(providerCharset);

            // The trailing "&" is kept and the hex MD5 of the secret is appended. For example,
            // amount=1, charset=UTF-8, signMethod=MD5 gives MD5("amount=1&charset=UTF-8&" +
            // MD5(secret)).
            return MD5Hash(signPara.ToString() + MD5Hash(privateKey, enc), enc);
        }

        /// <summary>
        /// 对字典中的参数排序
        /// </summary>
        /// <param name="dictionary">待排序的字典</param>
        /// <returns>排序后的字典</returns>
        private static Dictionary<string, string> SortRequstParameters(Dictionary<string, string> dictionary)
        {
            string[] originalkeys = new string[dictionary.Keys.Count];
            dictionary.Keys.CopyTo(originalkeys, 0);
            // Ordinal order compares character codes and ignores culture, so upper case sorts
            // before lower case: "b", "A", "a" becomes "A", "a", "b".
            Array.Sort(originalkeys, StringComparer.Ordinal);
            Dictionary<string, string> sortedDictionary = new Dictionary<string, string>();
            foreach (string item in originalkeys)
            {
                sortedDictionary.Add(item, dictionary[item]);
            }

            return sortedDictionary;
        }

        /// <summary>
        /// MD5签名
        /// </summary>
        /// <param name="input">要加密的字符</param>
        /// <param name="enc">编码</param>
        /// <returns>经过加密的字符串</returns>
        private static string MD5Hash(string input, Encoding enc = null)
        {
            MD5 hashProvider = MD5.Create();
            // A null encoding falls back to Encoding.Default.
            if (enc == null) enc = Encoding.Default;
            byte[] bytes = hashProvider.ComputeHash(enc.GetBytes(input));
            hashProvider.Dispose();
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                // "x2" writes two lower-case hex digits per byte, so the 16-byte MD5 becomes 32
                // characters.
                builder.Append(bytes[i].ToString("x2"));
            }
            return builder.ToString();
        }
    }
}
