using System.Configuration;

namespace PrintBarcode
{
    /// <summary>
    /// The management web site whose pages WebForm opens.
    /// </summary>
    public static class WebSite
    {
        /// <summary>
        /// Base address from the WebSiteBaseUrl key of appSettings, without a trailing slash.
        /// </summary>
        public static string BaseUrl
        {
            get { return ConfigurationManager.AppSettings["WebSiteBaseUrl"]; }
        }
    }
}
