namespace Sunny.HttpRequestClientManager
{
    public class HttpResponseInfo
    {
        public string HttpVersion { get; set; }
        public string Status { get; set; }
        public string ResponseHeaders { get; set; }
        public string ResponseString { get; set; }
        /// <summary>
        /// Milliseconds from sending the request to reading the whole response.
        /// </summary>
        public double TotalExecutionTime { get; set; }
    }
}
