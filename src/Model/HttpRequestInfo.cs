using System.Collections.Generic;
using System.Linq;
using Sunny.Lib.CustomeAttribute;

namespace Sunny.HttpRequestClientManager
{
    /// <summary>
    /// A request as the request panel shows it and as the configuration file stores it, keyed by
    /// Name and CategoryName.
    /// </summary>
    public class HttpRequestInfo
    {
        public static string XPath_HttpRequestInfos = "/HttpRequestConfigure/HttpRequestInfos";
        public static string XPath_GetHttpRequestInfo_FilterByNameAndCategoryName = XPath_HttpRequestInfos + "/HttpRequestInfo[Name='{0}' and CategoryName='{1}']";
        public static string XPath_GetCategoryName_ByFilters = XPath_HttpRequestInfos + "/HttpRequestInfo[{0}]/CategoryName";
        public static string XPath_GetName_FilterByCategoryNameAndOthers = XPath_HttpRequestInfos + "/HttpRequestInfo[CategoryName='{0}'{1}]/Name";

        public static string CategoryName_String = "CategoryName";
        public static string Name_String = "Name";

        public static string SaveRemoteServerCertPath = string.Empty;
        public static bool IsSaveRemoteServerCerts = false;

        [Required]
        public string Name { get; set; }
        [Required]
        public string CategoryName { get; set; }
        public string RequestUrl { get; set; }
        public string RequestMethod { get; set; }
        public string RequestContentType { get; set; }
        public string RequestHeaders { get; set; }
        public string RequestParameters { get; set; }
        public string Remarks { get; set; }
        public ClientCertInfo ClientCertInfo { get; set; }
        public CredentialInfo CredentialInfo { get; set; }

        /// <summary>
        /// The XPath predicate that keeps requests whose element of each filter key contains its
        /// value; the category key is left out unless includeCategoryName is set. With no filter
        /// it keeps every request.
        /// </summary>
        public static string GetXPathFilterString(Dictionary<string, string> filters, bool includeCategoryName)
        {
            List<string> conditions = filters
                .Where(f => includeCategoryName || f.Key != CategoryName_String)
                .Select(f => string.Format("contains({0},'{1}')", f.Key, f.Value))
                .ToList();
            return conditions.Count == 0 ? "true()" : string.Join(" and ", conditions);
        }
    }

    public class ClientCertInfo
    {
        public string StoreName { get; set; }
        public string StoreLocation { get; set; }
        public string FindType { get; set; }
        public string FindValue { get; set; }
    }

    public class CredentialInfo
    {
        public string UserName { get; set; }
        public string Domain { get; set; }
        public string Password { get; set; }
    }
}
