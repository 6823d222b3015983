/*
 * Application-wide static settings: file paths built by joining the executable's directory with
 * values read from app settings, the request content types, the search-box parsing settings, and
 * two hot-key identifiers. The path fields are static and writable, so any code that reassigns one
 * changes what every later reader sees; the configure filter does this for the request config
 * path.
 */
using System.IO;
using Sunny.Lib;

namespace Sunny.HttpRequestClientManager.Helper
{
    #region Define Const

    public class Const
    {
        #region path
        /// <summary>
        /// Read once, when the class is first used. The configure filter form reassigns it when the
        /// user opens another request file.
        /// </summary>
        public static string WebRequestConfigFileFullPath = string.Format(Path.Combine(EnvironmentHelper.CurrentExecuteDir, ConfigurationHelper.GetAppSettingsConfigrationByName("WebRequestInfoXml")));
        public static string WebToolConfigFileFullPath = string.Format(Path.Combine(EnvironmentHelper.CurrentExecuteDir, ConfigurationHelper.GetAppSettingsConfigrationByName("WebToolXml")));
        public static string SaveRemoteServerCertPath = string.Format(Path.Combine(EnvironmentHelper.CurrentExecuteDir, ConfigurationHelper.GetAppSettingsConfigrationByName("SaveRemoteServerCertPath")));
        public static string HttpRequestHistoryPath = string.Format(Path.Combine(EnvironmentHelper.CurrentExecuteDir, ConfigurationHelper.GetAppSettingsConfigrationByName("HttpRequestHistoryPath")));
        /// <summary>
        /// Unlike the paths above, this value is not joined with the executable directory.
        /// </summary>
        public static string HistoryTemplateFileName = string.Format(ConfigurationHelper.GetAppSettingsConfigrationByName("HistoryTemplateFileName"));
        #endregion

        // content type list
        public static string[] RequestContentTypes = {
            @"application/x-www-form-urlencoded",
            @"application/json",
            @"multipart/form-data; boundary=----7df3a62e1124b4",
            @"text/html",
            @"text/plain",
            @"text/xml"
        };

        public static string SearchStringSplitChars = ConfigurationHelper.GetAppSettingsConfigrationByName("SearchStringSplitChars");
        public static string SearchStringExamples = ConfigurationHelper.GetAppSettingsConfigrationByName("SearchStringExamples");

    }

    public class HotKeyID
    {
        public const int HotKeyID_120 = 120;
        public const int HotKeyID_121 = 121;
    }

    #endregion
}
