/*
 * Reads connection settings from an XML file in the executable's directory, decrypts them into a
 * Tools object, and then gives that object an encrypted session token. StartConnection is the
 * entry point. It calls OpenConfig only when no Tools exists yet, gets the machine's first IP
 * address from GetMachineIp, and passes that address, the server ID and a fixed login to
 * GenerateToken. The fields hold error text, server ID, IP and login between these steps on one
 * instance. Almost every failure is turned into a -1 return code rather than an exception escaping
 * to the caller.
 */
using Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.NetworkInformation;

using System.IO;
using System.Globalization;
namespace MessageConversion
{
    class ConfigConnection
    {
        #region Class Variables
        /// <summary>
        /// Passed by reference to OpenConfig to receive its error text. StartConnection then throws
        /// that text as an exception, so its catch turns it into -1.
        /// </summary>
        string sErr = string.Empty;
        string sServerID = string.Empty;
        string sMachineIP = string.Empty;
        /// <summary>
        /// Login id placed in every token. It stays "-1" because nothing in this class assigns it.
        /// </summary>
        string sLoginId = "-1";

        #endregion
        #region Public Methods
        /// <summary>
        /// Loads the configuration only when roTools is null; a roTools passed in already set
        /// is used as it is, and gets a new token.
        /// </summary>
        public int StartConnection(ref Tools roTools)
        {
            try
            {
                // Starts at 1 so that a Tools that is already loaded skips OpenConfig and still
                // passes the check below.
                int nRet = 1;
                //Get the configuration details
                if (roTools == null)
                {
                    nRet = OpenConfig(ref roTools, ref sErr);
                }

                if (nRet != 1)
                {
                    throw new Exception(sErr);
                }

                //Get current machine IP
                sMachineIP = GetMachineIp();
                //Generate token

                if (roTools != null)
                {
                    // ServerID was parsed in OpenConfig, which falls back to 1 when the decrypted
                    // text is not a number.
                    sServerID = roTools.ServerID.ToString();
                    // The token is stored on the shared Tools object. Program later passes
                    // oTools.sToken by reference into every web service call.
                    roTools.sToken = GenerateToken(sServerID, sLoginId, "ADMIN", sMachineIP);
                }
                return 1;
            }
            catch
            {

                // Any failure, including a config that cannot be read or a token that cannot be
                // made, is reported only as -1; the caller does not check this value.
                return -1;
            }
        }

        /// <summary>
        /// Builds a new Tools from the config file. It reads the encrypted server URL, proxy URL,
        /// proxy user, proxy password and server ID, decrypts each one, strips NUL characters and
        /// stores the results. It then reads the local server ID without decryption. Returns 1 on
        /// success. Returns -1 when the file is missing or an exception occurs; only in the
        /// exception case is rsErr set.
        /// </summary>
        public int OpenConfig(ref Tools roTools, ref string rsErr)
        {
            int nRet = -1;
            string sErrMsg = "";
            string sPath = "";
            string sEncryptedURL = "";
            string sEncryptedProxyURL = "";
            string sEncryptedProxyUserName = "";
            string sEncryptedProxyPassword = "";
            string sServerID = String.Empty;

            string sURL = "";
            string sProxyURL = "";
            string sProxyUserName = "";
            string sProxyPassword = "";
            string sExeFileDir = "";
            string sAppConfigRelPath = "";

            Tools oTools = new Tools();
            try
            {
                // roTools is replaced before anything is read, so the caller gets a non-null Tools
                // even when this method returns -1.
                roTools = new Tools();
                oTools = roTools;
                roTools.ApplicationName = "CustomerImportTool";

                sExeFileDir = AppDomain.CurrentDomain.BaseDirectory;
                sAppConfigRelPath = sExeFileDir.Remove(sExeFileDir.Length - 6, 6);
                roTools.ApplicationPath = sExeFileDir;

                //Get the File Name where configuration details are saved
                sPath = roTools.ApplicationPath;

                // Adds a backslash only when the base directory does not already end with one, so
                // the file name joins correctly either way.
                if (!(sPath[sPath.Length - 1].ToString().Equals("\\")))
                {
                    sPath = sPath + "\\";
                }

                sPath = sPath + "WrenchConfig.xml";

                // A missing config file returns -1 at once and leaves rsErr unchanged.
                // StartConnection then throws with whatever text sErr already held.
                if (System.IO.File.Exists(sPath) == false)
                {
                    try
                    {
                        return -1;
                    }

                    catch (Exception ex)
                    {
                        try { oTools.ErrorLog(ex.ToString(), ex.Message, "", "clsDB", "Dashboard"); }
                        catch { }
                    }
                }
                //Get the server url
                nRet = Manager.ReadData("SERVER", "SERVER_URL", ref sEncryptedURL, sPath, ref sErrMsg);

                if (nRet != 1)
                {
                    try
                    {
                    }

                    catch (Exception ex)
                    {
                        try { oTools.ErrorLog(ex.ToString(), ex.Message, "", "clsDB", "Dashboard"); }
                        catch { }
                    }
                }

                // Each ReadData status overwrites nRet and none is checked. Decryption below works
                // on whatever text each read left in its variable.
                nRet = Manager.ReadData("SERVER", "PROXY_URL", ref sEncryptedProxyURL, sPath, ref sErrMsg);
                nRet = Manager.ReadData("SERVER", "PROXY_USER_NAME", ref sEncryptedProxyUserName, sPath, ref sErrMsg);
                nRet = Manager.ReadData("SERVER", "PROXY_PASSWORD", ref sEncryptedProxyPassword, sPath, ref sErrMsg);
                nRet = Manager.ReadData("AUTHENTICATION", "SERVER_ID", ref sServerID, sPath, ref sErrMsg);

                //Decrypt
                nRet = Cryptography.Decrypt_String(sEncryptedURL, ref sURL, ref sErrMsg);
                nRet = Cryptography.Decrypt_String(sEncryptedProxyURL, ref sProxyURL, ref sErrMsg);
                nRet = Cryptography.Decrypt_String(sEncryptedProxyUserName, ref sProxyUserName, ref sErrMsg);
                nRet = Cryptography.Decrypt_String(sEncryptedProxyPassword, ref sProxyPassword, ref sErrMsg);

                string tempServerID = string.Empty;
                // The server ID is decrypted into a separate variable, cleaned, and then copied
                // back into sServerID.
                nRet = Cryptography.Decrypt_String(sServerID, ref tempServerID, ref sErrMsg);

                //replace null
                sURL = sURL.Replace("\0", "");
                // NUL characters are removed from every decrypted value, so the empty-URL check
                // below and later string use see only the remaining characters.
                sProxyURL = sProxyURL.Replace("\0", "");
                sProxyUserName = sProxyUserName.Replace("\0", "");
                sProxyPassword = sProxyPassword.Replace("\0", "");
                tempServerID = tempServerID.Replace("\0", "");
                sServerID = tempServerID;
                try
                {
                    // Text that is not numeric falls back to server 1. For example, "" or "x" both
                    // throw FormatException and give ServerID 1.
                    roTools.ServerID = Convert.ToInt32(sServerID);
                }
                catch
                {
                    roTools.ServerID = 1;
                }

                roTools.ServerURL = sURL;

                // Initialise runs with ServerURL already set but before the proxy URL, user name
                // and password are assigned below.
                roTools.Initialise();


                if (sURL.Trim().Equals(""))
                {
                    try
                    {
                    }

                    catch (Exception ex)
                    {
                        try { oTools.ErrorLog(ex.ToString(), ex.Message, "", "clsDB", "Dashboard"); }
                        catch { }
                    }
                }
                roTools.ServerURL = sURL;
                roTools.ProxyURL = sProxyURL;
                roTools.ProxyUserName = sProxyUserName;
                roTools.ProxyPassword = sProxyPassword;
                try
                {
                    // LocalServerID stays -1 when the OPTIONS key cannot be read. A non-numeric
                    // value throws into the empty catch, which leaves LocalServerID unassigned.
                    int _CurServerId = -1;

                    string tempCurrentSID = "-1";
                    if (Manager.ReadData("OPTIONS", "LOCAL_SERVER", ref tempCurrentSID, sPath, ref sErrMsg) == 1)
                        _CurServerId = Convert.ToInt32(tempCurrentSID);

                    roTools.LocalServerID = _CurServerId;
                }
                catch
                {

                }

                return 1;
            }
            catch (Exception ex)
            {
                // Logs through the Tools built above. Any logging failure is swallowed so that the
                // original message still reaches rsErr.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", "OpenConfig", "cUpdatePercentage"); }
                catch { }

                rsErr = ex.Message;
                return -1;
            }

        }

        /// <summary>
        /// Resolves the machine name through DNS and returns the first address in the list as text.
        /// If resolution throws or the list is empty, it returns an empty string. GenerateToken
        /// then rejects that empty value, so StartConnection returns -1.
        /// </summary>
        public string GetMachineIp()
        {
            string strHostName = string.Empty;
            string strIPAddress = string.Empty;

            try
            {
                // Getting Ip address of local machine...
                // First get the host name of local machine.
                strHostName = System.Environment.MachineName;
                // Then using host name, get the IP address list..
                IPHostEntry ipEntry = System.Net.Dns.GetHostByName(strHostName);
                IPAddress[] addr = ipEntry.AddressList;

                strIPAddress = addr[0].ToString();
            }

            catch
            {
            }

            finally
            {
            }

            return strIPAddress;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Throws on any failure, including an empty argument, so that StartConnection
        /// returns -1.
        /// </summary>
        private string GenerateToken(string sServerID, string sLoginId, string sLoginName, string sWorkStationId)
        {
            string sTokenFormed = string.Empty;
            string sRetToken = string.Empty;
            string sTime = string.Empty;
            string sTokenError = string.Empty;
            int nRet = -1;

            try
            {
                if ((sServerID.Length == 0) || (sLoginId.Length == 0) || (sLoginName.Length == 0) || (sWorkStationId.Length == 0))
                {
                    throw new Exception("Invalid parameters supplied for generating token.");
                }

                // Builds fixed-width, right-aligned fields. Server ID "1" becomes 15 spaces
                // followed by "1", login "-1" is padded to 16 characters and "ADMIN" to 32. The IP
                // is appended unpadded. Longer values are not cut, so field widths hold only for
                // short inputs.
                sServerID = sServerID.PadLeft(16);
                sLoginId = sLoginId.PadLeft(16);
                sLoginName = sLoginName.PadLeft(32);
                sTokenFormed = sServerID + sLoginId + sLoginName + sWorkStationId;
                // The timestamp uses the en-US culture so its format does not change with the
                // machine's regional settings. It is the second argument of the first encryption
                // and is also placed in clear before that encryption's output.
                sTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"));

                nRet = Cryptography.Encrypt_String(sTokenFormed, sTime, ref sRetToken, ref sTokenError);
                // The result is timestamp plus first ciphertext, encrypted again with the
                // single-text overload.
                sTokenFormed = sTime + sRetToken;
                // Cleared so that an empty output from the second encryption is caught below
                // instead of leaving the first ciphertext in place.
                sRetToken = string.Empty;
                nRet = Cryptography.Encrypt_String(sTokenFormed, ref sRetToken, ref sTokenError);

                // Failure is detected only by an empty final token; the two encryption status
                // codes are not examined.
                if (sRetToken.Length == 0)
                {
                    throw new Exception("Failed to generate token.");
                }
            }
            catch
            {
                throw;
            }

            finally
            {
            }

            return sRetToken;
        }

        #endregion
    }
}
