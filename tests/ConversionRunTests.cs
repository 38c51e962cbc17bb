using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Mono.Data.Sqlite;
using Shared;
using Xunit;

namespace MessageConversion.Tests
{
    /// <summary>
    /// Runs the program as Main starts it against the stand-in server from stubs/.
    /// </summary>
    public class ConversionRunTests : IDisposable
    {
        static readonly string sBaseDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Unique per instance, so each test starts with an empty database and vault.
        /// </summary>
        readonly string sDataPath = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        readonly Process oServer;
        readonly SqliteConnection oDb;

        public ConversionRunTests()
        {
            // The logs are per-day files that are only appended to, so lines left by an earlier
            // test could satisfy the Contains checks unless these folders are removed first.
            foreach (string sLogDir in new[] { "Errorlog", "CrtMsgFilesToolLogNew" })
                if (Directory.Exists(Path.Combine(sBaseDir, sLogDir)))
                    Directory.Delete(Path.Combine(sBaseDir, sLogDir), true);
            Tools oTools = null;
            new ConfigConnection().StartConnection(ref oTools);
            int nPort = new Uri(oTools.ServerURL).Port;

            oServer = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(sBaseDir, "Server.exe") + "\" " + nPort + " \"" + sDataPath + "\"") { UseShellExecute = false });
            // Polls until the port accepts a connection. After 100 refused tries of 200 ms each,
            // the filter is false, and the 101st failure escapes and fails the test.
            for (int i = 0; ; i++)
            {
                try { new TcpClient("localhost", nPort).Close(); break; }
                catch (SocketException) when (i < 100) { Thread.Sleep(200); }
            }
            oDb = new SqliteConnection("Data Source=" + Path.Combine(sDataPath, "server.db"));
            oDb.Open();
        }

        public void Dispose()
        {
            // The connection is closed and the server waited for before the delete, so neither
            // holds server.db open.
            oDb.Dispose();
            oServer.Kill();
            oServer.WaitForExit();
            Directory.Delete(sDataPath, true);
        }

        [Fact]
        public void Run_StoresLongMessagesWithTextAsHtmlFilesAndLinksThem()
        {
            // sFirst is 133 characters, including non-ASCII letters, and sSecond is 117. Both
            // store their true length.
            string sFirst = "<p>Grüße " + new string('a', 120) + "</p>", sSecond = "<p>" + new string('b', 110) + "</p>";
            long nFirst = AddMessage(sFirst, sFirst.Length), nSecond = AddMessage(sSecond, sSecond.Length);
            // These are controls: a length of 150 with no text, and a length of 10 with text.
            // Neither may become a file.
            long nNoText = AddMessage("", 150), nShort = AddMessage("short text", 10);

            RunProgram();

            Assert.True(Directory.Exists(Path.Combine(sDataPath, "vault", "Mails")));
            // Exactly two files, one for each long message with text.
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM FILE_MST"));
            foreach (var oStored in new[] { Tuple.Create(nFirst, sFirst), Tuple.Create(nSecond, sSecond) })
            {
                // A converted row has its text cleared, and its MESSAGE_FILE_ID leads to a file
                // holding the original text.
                Assert.Null(Scalar("SELECT MESSAGE_CONTENT FROM MESSAGE_CONTENT_MASTER WHERE MESSAGE_CONTENT_ID = @p0", oStored.Item1));
                string sStoredPath = (string)Scalar("SELECT FILE_PATH FROM FILE_MST WHERE FILE_ID = (SELECT MESSAGE_FILE_ID FROM MESSAGE_CONTENT_MASTER WHERE MESSAGE_CONTENT_ID = @p0)", oStored.Item1);
                Assert.Equal(oStored.Item2, File.ReadAllText(sStoredPath));
            }
            // The MESSAGE_FILE_ID IS NULL condition makes a row that gained a file return null,
            // which fails the check.
            Assert.Equal("", Scalar("SELECT MESSAGE_CONTENT FROM MESSAGE_CONTENT_MASTER WHERE MESSAGE_CONTENT_ID = @p0 AND MESSAGE_FILE_ID IS NULL", nNoText));
            Assert.Equal("short text", Scalar("SELECT MESSAGE_CONTENT FROM MESSAGE_CONTENT_MASTER WHERE MESSAGE_CONTENT_ID = @p0 AND MESSAGE_FILE_ID IS NULL", nShort));
            // The run log names its day file day-month-year, while the error log uses
            // month-day-year.
            string sLog = File.ReadAllText(Path.Combine(sBaseDir, "CrtMsgFilesToolLogNew", "Log_" + DateTime.Now.ToString("dd-MM-yyyy") + ".txt"));
            Assert.Contains("Start the process", sLog);
            Assert.Contains("loop end:", sLog);
            Assert.Contains("MESSAGE_CONTENT_ID_TEMP  : Updated", sLog);
            // The stand-in's database refuses the T-SQL merge batch, and that is logged.
            Assert.Contains("Tools.ExecuteSQL", ErrorLogText());

            // Takes a snapshot before the second run, so the run must add no files and change no
            // row.
            string sRows = Rows();
            RunProgram();

            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM FILE_MST"));
            Assert.Equal(sRows, Rows());
        }

        [Fact]
        public void Run_EndsWhenTheMailsFolderCannotBeCreated()
        {
            // A folder can't be made below a file.
            Scalar("UPDATE SERVER_MST SET SERVER_VAULT_PATH = @p0", Path.Combine(sDataPath, "server.db", "vault"));
            // Long and with text, so it would be converted if the Mails folder could be made.
            long nMessage = AddMessage(new string('m', 150), 150);

            RunProgram();

            Assert.Contains("CreateDirectory Failed.", ErrorLogText());
            Assert.Equal(new string('m', 150), Scalar("SELECT MESSAGE_CONTENT FROM MESSAGE_CONTENT_MASTER WHERE MESSAGE_CONTENT_ID = @p0 AND MESSAGE_FILE_ID IS NULL", nMessage));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM FILE_MST"));
        }

        [Fact]
        public void Run_ConvertsWhenTheRunLogCannotBeWritten()
        {
            // A folder where the day's log file should be makes every log write fail.
            Directory.CreateDirectory(Path.Combine(sBaseDir, "CrtMsgFilesToolLogNew", "Log_" + DateTime.Now.ToString("dd-MM-yyyy") + ".txt"));
            long nMessage = AddMessage(new string('w', 150), 150);

            RunProgram();

            // The message is still converted and linked even though no run-log line can be
            // written.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM MESSAGE_CONTENT_MASTER WHERE MESSAGE_CONTENT_ID = @p0 AND MESSAGE_FILE_ID IS NOT NULL AND MESSAGE_CONTENT IS NULL", nMessage));
            Assert.Contains("Tools.ExecuteSQL", ErrorLogText());
        }

        static void RunProgram()
        {
            // Runs in this process with no arguments, so the program's logs land under sBaseDir.
            typeof(ConfigConnection).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        }

        static string ErrorLogText()
        {
            return File.ReadAllText(Path.Combine(sBaseDir, "Errorlog", DateTime.Now.ToString("MM-dd-yyyy") + "_ErrorLog.txt"));
        }

        long AddMessage(string sContent, int nLength)
        {
            // The length is passed apart from the text, so a test can give a length the text does
            // not have.
            return (long)Scalar("INSERT INTO MESSAGE_CONTENT_MASTER (MESSAGE_CONTENT, MESSAGE_LENGTH) VALUES (@p0, @p1); SELECT last_insert_rowid();", sContent, nLength);
        }

        string Rows()
        {
            // Gives one string with NULLs written out, so comparing two snapshots shows any change
            // in content or file link.
            return (string)Scalar("SELECT group_concat(MESSAGE_CONTENT_ID || '|' || ifnull(MESSAGE_CONTENT, 'NULL') || '|' || ifnull(MESSAGE_FILE_ID, 'NULL'), ';') FROM MESSAGE_CONTENT_MASTER");
        }

        /// <summary>
        /// Runs SQL whose values are @p0, @p1, ... and returns the first value, DBNull as null.
        /// </summary>
        object Scalar(string sSql, params object[] oValues)
        {
            using (SqliteCommand oCommand = new SqliteCommand(sSql, oDb))
            {
                for (int i = 0; i < oValues.Length; i++)
                    oCommand.Parameters.AddWithValue("@p" + i, oValues[i]);
                object oValue = oCommand.ExecuteScalar();
                // DBNull becomes null so that Assert.Null can test for SQL NULL.
                return oValue is DBNull ? null : oValue;
            }
        }
    }
}
