/*
 * Looks up one text value in an XML settings file by section and key, reporting a missing file,
 * bad XML or missing node as -1 with rsError rather than by throwing.
 */
using System;
using System.IO;
using System.Xml;

namespace Shared
{
    /// <summary>
    /// Reads the settings file: one element per section under the root, one child per key.
    /// </summary>
    public static class Manager
    {
        public static int ReadData(string sSection, string sKey, ref string rsValue, string sPath, ref string rsError)
        {
            try
            {
                XmlDocument oDoc = new XmlDocument();
                // The file is read whole on each call, so edits show up on the next lookup.
                using (FileStream oStream = File.OpenRead(sPath))
                {
                    oDoc.Load(oStream);
                }

                // Relative XPath from the root: section Server and key URL select Root/Server/URL;
                // the first match wins.
                XmlNode oNode = oDoc.DocumentElement.SelectSingleNode(sSection + "/" + sKey);
                if (oNode == null)
                {
                    rsError = sSection + "/" + sKey + " is not in " + sPath;
                    return -1;
                }
                // InnerText joins all text inside the node, and rsValue stays unchanged on any
                // failure.
                rsValue = oNode.InnerText;
                return 1;
            }
            catch (Exception ex)
            {
                rsError = ex.Message;
                return -1;
            }
        }
    }
}
