/*
 * Keeps each sent request and its response as XML, in one file per category and name under
 * HistoryPath. SaveToFile creates that file by copying the template when it is missing, then adds
 * this object under the root element. GetFromFile reads the whole file back as a list, and
 * GetByDateTime picks one entry by its HistoryDateTime text. HistoryPath and
 * HistoryTemplateFileName are static and shared by every call. LightHttpRequestHistory flattens a
 * loaded list into the columns of a grid.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Sunny.Lib.Xml;

namespace Sunny.HttpRequestClientManager
{
    /// <summary>
    /// A request sent and the response it got. Each category and name has one history file under
    /// HistoryPath, started from the template file.
    /// </summary>
    public class HttpRequestHistory
    {
        /// <summary>
        /// Left empty, Path.Combine gives bare file names, so the files resolve against the
        /// process's current directory.
        /// </summary>
        public static string HistoryPath = string.Empty;
        public static string HistoryTemplateFileName = string.Empty;

        private const string RootElementName = "HttpRequestHistories";
        private const string XPath_GetByDateTime = "/" + RootElementName + "/HttpRequestHistory[HistoryDateTime='{0}']";
        /// <summary>
        /// The root name must match the template's root element, or Deserialize fails on a file
        /// that SaveToFile created.
        /// </summary>
        private static readonly XmlSerializer ListSerializer = new XmlSerializer(typeof(List<HttpRequestHistory>), new XmlRootAttribute(RootElementName));

        public HttpRequestInfo Request { get; set; }
        public HttpResponseInfo Response { get; set; }
        public string HistoryDateTime { get; set; }
        public string Remarks { get; set; }

        public void SaveToFile()
        {
            // Request must be set and must carry a non-null Name and CategoryName, since
            // GetFileName trims both.
            string fileName = GetFileName(Request.Name, Request.CategoryName);
            if (!File.Exists(fileName))
            {
                // The copy supplies the root element that the XPath passed to XMLHelper.Add on the
                // next line points at.
                File.Copy(Path.Combine(HistoryPath, HistoryTemplateFileName), fileName);
            }
            XMLHelper.Add(this, fileName, "/" + RootElementName);
        }

        public static List<HttpRequestHistory> GetFromFile(string name, string categoryName)
        {
            string fileName = GetFileName(name, categoryName);
            // A missing file means no history yet, so the caller gets an empty list rather than an
            // exception.
            if (!File.Exists(fileName))
                return new List<HttpRequestHistory>();
            using (FileStream stream = File.OpenRead(fileName))
            {
                return (List<HttpRequestHistory>)ListSerializer.Deserialize(stream);
            }
        }

        public static HttpRequestHistory GetByDateTime(string name, string categoryName, string dateTime)
        {
            // Matches the stored HistoryDateTime as exact text, not as a date comparison.
            return XMLSerializerHelper.DeserializeByXPath<HttpRequestHistory>(string.Format(XPath_GetByDateTime, dateTime), GetFileName(name, categoryName));
        }

        private static string GetFileName(string name, string categoryName)
        {
            // Example: category " Api " and name "Login" give HistoryPath/Api_Login.xml, so both
            // names must be usable in a file name.
            return Path.Combine(HistoryPath, string.Format("{0}_{1}.xml", categoryName.Trim(), name.Trim()));
        }
    }

    /// <summary>
    /// The columns of a history row in the history grid.
    /// </summary>
    public class LightHttpRequestHistory
    {
        public string Status { get; set; }
        public string Remarks { get; set; }
        public string HistoryDateTime { get; set; }
        public string UrlString { get; set; }

        public static List<LightHttpRequestHistory> ConvertFromHttpRequestHistoryList(List<HttpRequestHistory> historyList)
        {
            // A history with no Request or no Response gets null in those columns instead of
            // throwing.
            return historyList.Select(h => new LightHttpRequestHistory
            {
                Status = h.Response == null ? null : h.Response.Status,
                Remarks = h.Remarks,
                HistoryDateTime = h.HistoryDateTime,
                UrlString = h.Request == null ? null : h.Request.RequestUrl
            }).ToList();
        }
    }
}
