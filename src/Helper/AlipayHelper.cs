/*
 * Signs request parameters with MD5 for the gateway handled by AlipayHelper and joins them into a
 * request string. Parameters with null or empty values are dropped while sorting, so they appear
 * neither in the signature nor in the request. The signature covers the remaining pairs except
 * "sign" and "sign_type". The secret is appended in plain form rather than hashed, and the
 * "alipay" configuration entry supplies it once, when the static constructor runs.
 */
using Sunny.Lib;
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

namespace Sunny.HttpRequestClientManager.Helper
{
    public class AlipayHelper
    {
        private static AlipayUnionPaySignConfiguration signConfig;

        static AlipayHelper()
        {
            signConfig = null;
            LoadSpecialConfigurationValue();
        }

        /// <summary>
        /// The "_input_charset" and "sign_type" parameters must be non-empty. Empty ones are
        /// removed by the sort, and the lookups below then throw KeyNotFoundException.
        /// </summary>
        public static string ProcessParameters(Dictionary<string, string> paras)
        {
            string initParaStr = string.Empty;

            /* 参数排序 */
            paras = AlipayHelper.SortRequstParameters(paras);

            // 获取签名值
            string signValue = GetSign(paras, paras[AlipayConst.Encoding], paras[AlipayConst.SignType], signConfig.PrivateKey); //Using MD5
            // This replaces any existing signature instead of calling Add, which would throw on a
            // duplicate key.
            if (paras.ContainsKey(AlipayConst.Sign))
            {
                paras[AlipayConst.Sign] = signValue;
            }
            else
            {
                paras.Add(AlipayConst.Sign, signValue);
            }
            initParaStr = HttpHelper.ConcatenatedParameters2RequestString(paras);

            return initParaStr;
        }

        private static void LoadSpecialConfigurationValue()
        {
            signConfig = CustomerConfigurationSectionHandler<AlipayUnionPaySignConfiguration>.GetConfigurationObject("mySectionGroup", AlipayConst.ConfigName);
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

            //过滤空值、sign与sign_type参数
            Dictionary<string, string> sPara = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> item in inputPara)
            {
                // Case-insensitive exclusion of the signature keys, together with a second guard
                // against empty values.
                if (item.Key.ToUpper() != AlipayConst.Sign.ToUpper() && item.Key.ToUpper() != AlipayConst.SignType.ToUpper() && item.Value != "" && item.Value != null)
                {
                    sPara.Add(item.Key, item.Value);
                }
            }

            //拼接键值对
            StringBuilder signPara = new StringBuilder();
            foreach (KeyValuePair<string, string> item in sPara)
            {
                signPara.AppendFormat("{0}={1}&", item.Key, item.Value);
            }
            int i = signPara.Length;
            // This drops the final "&". The builder cannot be empty here, because a non-empty
            // "_input_charset" always passes the filter.
            signPara.Remove(i - 1, 1);

            // For example, {service=x, _input_charset=utf-8, sign_type=MD5, memo=""} sorts "_"
            // before letters and drops memo, giving MD5("_input_charset=utf-8&service=x" +
            // secret).
            return MD5Hash(signPara.ToString() + privateKey, ConvertHelper.GetEncodingByName(providerCharset));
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
            Array.Sort(originalkeys, StringComparer.Ordinal);
            Dictionary<string, string> sortedDictionary = new Dictionary<string, string>();
            foreach (string item in originalkeys)
            {
                // Keys whose value is null or empty are dropped here, so the copy returned can be
                // smaller than the input.
                if (!string.IsNullOrEmpty(dictionary[item]))
                {
                    sortedDictionary.Add(item, dictionary[item]);
                }
            }

            return sortedDictionary;
        }

        /// <summary>
        /// MD5签名
        /// </summary>
        /// <param name="content">要签名的字符串</param>
        /// <param name="encodeType">编码类型</param>
        /// <returns>经过MD5加密的字符串</returns>
        private static string MD5Hash(string content, Encoding encodeType)
        {
            MD5 md5 = MD5.Create();
            // A null encoding falls back to Encoding.Default.
            if (encodeType == null)
            {
                encodeType = Encoding.Default;
            }
            byte[] bytes = md5.ComputeHash(encodeType.GetBytes(content));
            md5.Dispose();
            
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i <= bytes.Length - 1; i++)
            {
                sb.Append(bytes[i].ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
