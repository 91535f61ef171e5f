using System;
using System.Configuration;

namespace Sylavel.Common
{
    public static class Utils
    {
        /// <summary>
        /// The host that serves the files of partner site webSource: the config's appSettings key
        /// "ImgFile" + webSource, else the host of the client's own video address.
        /// </summary>
        public static string GetImgFile(int webSource)
        {
            string host = ConfigurationManager.AppSettings["ImgFile" + webSource];
            return string.IsNullOrEmpty(host) ? new Uri(SyroRex.Program.API_VideoUrl).Authority : host;
        }
    }
}
