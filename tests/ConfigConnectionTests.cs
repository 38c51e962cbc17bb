using System;
using System.Globalization;
using System.IO;
using Shared;
using Xunit;

// The tests share the settings file, the logs and the stand-in's port.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MessageConversion.Tests
{
    public class ConfigConnectionTests
    {
        [Fact]
        public void StartConnection_ReadsShippedSettingsAndMakesToken()
        {
            Tools oTools = null;

            Assert.Equal(1, new ConfigConnection().StartConnection(ref oTools));

            Assert.StartsWith("http://localhost:", oTools.ServerURL);
            Assert.Equal(1, oTools.ServerID);
            Assert.Equal(-1, oTools.LocalServerID);
            // The token is the time it was made followed by the login encrypted with that time.
            string sToken = string.Empty, sErr = string.Empty;
            Assert.Equal(1, Cryptography.Decrypt_String(oTools.sToken, ref sToken, ref sErr));
            DateTime dtMade;
            Assert.True(DateTime.TryParseExact(sToken.Substring(0, 19), "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtMade));
            Assert.True(sToken.TrimEnd('\0').Length > 19);

            // Settings already loaded are kept, and a new token is made for them.
            Tools oLoaded = oTools;
            oTools.sToken = string.Empty;
            Assert.Equal(1, new ConfigConnection().StartConnection(ref oTools));
            Assert.Same(oLoaded, oTools);
            Assert.NotEqual(string.Empty, oTools.sToken);
        }

        [Fact]
        public void StartConnection_WithoutSettingsFile_ReturnsMinusOne()
        {
            string sPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WrenchConfig.xml");
            File.Move(sPath, sPath + ".away");
            try
            {
                Tools oTools = null;
                Assert.Equal(-1, new ConfigConnection().StartConnection(ref oTools));
            }
            finally
            {
                File.Move(sPath + ".away", sPath);
            }
        }
    }
}
