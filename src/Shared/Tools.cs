using System;
using System.Data;
using System.IO;
using System.Net;

namespace Shared
{
    /// <summary>
    /// Holds the settings and sign-in token of a run and sends SQL to the server's main
    /// service page.
    /// </summary>
    public class Tools
    {
        #region Class Variables
        // A field, not a property: the web service calls take it by ref.
        public string sToken = string.Empty;
        ENTService oService = null;
        #endregion

        #region Properties
        public string LoginName { get; set; }
        public int LogID { get; set; }
        public string ServerURL { get; set; }
        public int ServerID { get; set; }
        public int LocalServerID { get; set; }
        public string ApplicationName { get; set; }
        public string ApplicationPath { get; set; }
        public string ProxyURL { get; set; }
        public string ProxyUserName { get; set; }
        public string ProxyPassword { get; set; }
        // True: the SQL is sent to the server as written.
        public bool Native { get; set; } = true;
        #endregion

        #region Public Methods
        /// <summary>
        /// Creates the client for the service page that ServerURL names.
        /// </summary>
        public void Initialise()
        {
            oService = new ENTService();
            oService.Url = ServerURL;
        }

        /// <summary>
        /// Each entry is "table name,SELECT ..." ("*" for the default name); the results come
        /// back as tables of roDs.
        /// </summary>
        public int GetData(bool bNative, string[] sSQL, ref DataSet roDs, ref string rsError)
        {
            string[] sErrors = null;
            int nRet;
            try
            {
                nRet = Service().GetData(ref sToken, bNative, sSQL, ref roDs, ref sErrors);
            }
            catch (Exception ex)
            {
                return Failed(ex.Message, ex.ToString(), sSQL, ref rsError, "GetData");
            }
            return nRet == 1 ? 1 : Failed(sErrors == null ? string.Empty : string.Join(",", sErrors), "Status " + nRet, sSQL, ref rsError, "GetData");
        }

        /// <summary>
        /// Each entry is one whole statement or batch.
        /// </summary>
        public int ExecuteSQL(bool bNative, string[] sSQL, ref string[] rsHeader, ref string rsError)
        {
            string[] sErrors = null;
            int nRet;
            try
            {
                nRet = Service().ExecuteSQL(ref sToken, bNative, sSQL, ref rsHeader, ref sErrors);
            }
            catch (Exception ex)
            {
                return Failed(ex.Message, ex.ToString(), sSQL, ref rsError, "ExecuteSQL");
            }
            return nRet == 1 ? 1 : Failed(sErrors == null ? string.Empty : string.Join(",", sErrors), "Status " + nRet, sSQL, ref rsError, "ExecuteSQL");
        }

        /// <summary>
        /// Appends one timestamped line to the per-day file in the Errorlog folder under
        /// ApplicationPath; any failure while logging is ignored.
        /// </summary>
        public void ErrorLog(string sDetail, string sMessage, string sExtra, string sMethod, string sClass)
        {
            try
            {
                string sDir = Path.Combine(ApplicationPath ?? AppDomain.CurrentDomain.BaseDirectory, "Errorlog");
                if (!Directory.Exists(sDir))
                    Directory.CreateDirectory(sDir);
                File.AppendAllText(Path.Combine(sDir, DateTime.Now.ToString("MM-dd-yyyy") + "_ErrorLog.txt"), "\r\n" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "  \t" + sClass + "." + sMethod + ": " + sMessage + "  \t" + sExtra + "  \t" + sDetail);
            }
            catch
            {
            }
        }
        #endregion

        #region Private Methods
        private ENTService Service()
        {
            if (!string.IsNullOrEmpty(ProxyURL))
                oService.Proxy = new WebProxy(ProxyURL, true, null, new NetworkCredential(ProxyUserName, ProxyPassword));
            return oService;
        }

        private int Failed(string sMessage, string sDetail, string[] sSQL, ref string rsError, string sMethod)
        {
            rsError = sMessage;
            ErrorLog(sDetail, sMessage, string.Join(";", sSQL), sMethod, "Tools");
            return -1;
        }
        #endregion
    }
}
