namespace Sunny.HttpRequestClientManager
{
    /// <summary>
    /// The remarks of a category, kept in the request configuration file.
    /// </summary>
    public class CategoryInfo
    {
        public static string XPath_CategoryInfos = "/HttpRequestConfigure/CategoryInfos";
        public static string XPath_Get_FilterByCategoryName = XPath_CategoryInfos + "/CategoryInfo[CategoryName='{0}']";

        public string CategoryName { get; set; }
        public string Remarks { get; set; }
    }
}
