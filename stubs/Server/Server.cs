// Stand-in for the document-management server, which can't be had here. It serves on localhost
// the three SOAP pages that MessageConversion calls (the main service page that ServerURL names,
// Document.asmx and FileManager.asmx), with only the operations the program calls, and keeps its
// data in SQLite. Sign-in is not rebuilt: tokens are taken and handed back as they come.
//
//   mono Server.exe [port] [data folder]     defaults: 8731 and the "data" folder beside Server.exe
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Mono.Data.Sqlite;

namespace Server
{
    class Program
    {
        const string ServiceNamespace = "http://www.docservice.example/";
        const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            string dataPath = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            Store store = new Store(dataPath);
            // Any page other than these two is the main service page.
            Dictionary<string, object> pages = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "Document.asmx", new DocumentPage(store) },
                { "FileManager.asmx", new FileManagerPage(store) },
            };
            object mainPage = new MainPage(store);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("Stand-in server on http://localhost:" + port + "/, data in " + dataPath);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                object page;
                if (!pages.TryGetValue(Path.GetFileName(context.Request.Url.AbsolutePath), out page))
                    page = mainPage;
                try
                {
                    Serve(context, page);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    Reply(context, 500, w => Fault(w, ex.Message));
                }
            }
        }

        /// <summary>
        /// Finds the page's method that the SOAPAction names and (de)serializes its wrapped request
        /// and response from the method's parameters.
        /// </summary>
        static void Serve(HttpListenerContext context, object page)
        {
            string action = (context.Request.Headers["SOAPAction"] ?? string.Empty).Trim('"');
            string name = action.Substring(action.LastIndexOf('/') + 1);
            MethodInfo method = page.GetType().GetMethod(name);
            if (method == null)
            {
                Reply(context, 500, w => Fault(w, "Unknown operation '" + action + "'."));
                return;
            }

            ParameterInfo[] parameters = method.GetParameters();
            ParameterInfo[] refParameters = parameters.Where(p => p.ParameterType.IsByRef).ToArray();
            XmlReflectionImporter importer = new XmlReflectionImporter();
            XmlMembersMapping request = importer.ImportMembersMapping(name, ServiceNamespace, parameters.Select(p => Member(p.Name, p.ParameterType)).ToArray(), true);
            XmlMembersMapping response = importer.ImportMembersMapping(name + "Response", ServiceNamespace,
                new[] { Member(name + "Result", method.ReturnType) }.Concat(refParameters.Select(p => Member(p.Name, p.ParameterType))).ToArray(), true);
            XmlSerializer[] serializers = XmlSerializer.FromMappings(new XmlMapping[] { request, response });

            object[] values;
            using (XmlReader reader = XmlReader.Create(context.Request.InputStream))
            {
                reader.ReadToFollowing("Body", SoapNamespace);
                reader.Read();
                reader.MoveToContent();
                values = (object[])serializers[0].Deserialize(reader);
            }
            object result = method.Invoke(page, values);
            object[] results = new[] { result }.Concat(refParameters.Select(p => values[p.Position])).ToArray();
            Reply(context, 200, w => serializers[1].Serialize(w, results));
        }

        static XmlReflectionMember Member(string name, Type type)
        {
            return new XmlReflectionMember { MemberName = name, MemberType = type.IsByRef ? type.GetElementType() : type };
        }

        static void Fault(XmlWriter writer, string message)
        {
            writer.WriteStartElement("soap", "Fault", SoapNamespace);
            writer.WriteElementString("faultcode", "soap:Client");
            writer.WriteElementString("faultstring", message);
            writer.WriteEndElement();
        }

        static void Reply(HttpListenerContext context, int status, Action<XmlWriter> writeBody)
        {
            MemoryStream body = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(body, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                writeBody(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body.GetBuffer(), 0, (int)body.Length);
            context.Response.Close();
        }
    }

    /// <summary>
    /// The server's database, vault and temp folder, all in the data folder.
    /// </summary>
    class Store
    {
        public readonly SqliteConnection Connection;
        public readonly string TempPath;

        public Store(string dataPath)
        {
            Directory.CreateDirectory(dataPath);
            TempPath = Path.Combine(dataPath, "temp");
            Connection = new SqliteConnection("Data Source=" + Path.Combine(dataPath, "server.db"));
            Connection.Open();
            Command(@"CREATE TABLE IF NOT EXISTS SERVER_MST (SERVER_ID INTEGER PRIMARY KEY, SERVER_VAULT_PATH TEXT, DISABLED INTEGER NOT NULL DEFAULT 0);
                CREATE TABLE IF NOT EXISTS MESSAGE_CONTENT_MASTER (MESSAGE_CONTENT_ID INTEGER PRIMARY KEY, MESSAGE_CONTENT TEXT, MESSAGE_LENGTH INTEGER,
                    MESSAGE_FILE_ID INTEGER, MESSAGE_CONTENT_ID_TEMP INTEGER);
                CREATE TABLE IF NOT EXISTS WF_RUN_ROUTING_HISTORY (ROUTING_HISTORY_ID INTEGER PRIMARY KEY, ROUTING_COMMENTS_ID INTEGER);
                CREATE TABLE IF NOT EXISTS FILE_MST (FILE_ID INTEGER PRIMARY KEY, FILE_NAME TEXT, FILE_PATH TEXT, FILE_EXTENSION TEXT,
                    OBJECT_TYPE INTEGER, OBJECT_ID INTEGER, MODULE_ID INTEGER);
                INSERT INTO SERVER_MST (SERVER_ID, SERVER_VAULT_PATH, DISABLED) SELECT 1, @vault, 0 WHERE NOT EXISTS (SELECT 1 FROM SERVER_MST);",
                "@vault", Path.Combine(dataPath, "vault")).ExecuteNonQuery();
        }

        /// <summary>
        /// A command whose values are given as name and value pairs.
        /// </summary>
        public SqliteCommand Command(string sql, params object[] parameters)
        {
            SqliteCommand command = new SqliteCommand(sql, Connection);
            for (int i = 0; i < parameters.Length; i += 2)
                command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
            return command;
        }

        /// <summary>
        /// Turns the two T-SQL forms the program's SQL uses that SQLite lacks into SQLite's:
        /// "SELECT top n ..." into "SELECT ... LIMIT n" and isnull( into ifnull(.
        /// </summary>
        public SqliteCommand Statement(string sql)
        {
            sql = Regex.Replace(sql, @"\bisnull\s*\(", "ifnull(", RegexOptions.IgnoreCase);
            Match top = Regex.Match(sql, @"^\s*SELECT\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return Command(top.Success ? "SELECT " + top.Groups[2].Value + " LIMIT " + top.Groups[1].Value : sql);
        }
    }

    /// <summary>
    /// The main service page: SQL sent as written.
    /// </summary>
    public class MainPage
    {
        readonly Store store;

        internal MainPage(Store store) { this.store = store; }

        /// <summary>
        /// Each entry is "table name,SELECT ..."; "*" takes the default table name.
        /// </summary>
        public int GetData(ref string sToken, bool bNative, string[] sSQL, ref DataSet roDs, ref string[] rsError)
        {
            try
            {
                roDs = new DataSet();
                for (int i = 0; i < sSQL.Length; i++)
                {
                    int comma = sSQL[i].IndexOf(',');
                    string table = sSQL[i].Substring(0, comma).Trim();
                    new SqliteDataAdapter(store.Statement(sSQL[i].Substring(comma + 1))).Fill(roDs, table == "*" ? "Table" + (i == 0 ? "" : i.ToString()) : table);
                }
                return 1;
            }
            catch (Exception ex)
            {
                roDs = null;
                rsError = new[] { ex.Message };
                return -1;
            }
        }

        /// <summary>
        /// Runs each entry; the header holds the rows each one changed.
        /// </summary>
        public int ExecuteSQL(ref string sToken, bool bNative, string[] sSQL, ref string[] rsHeader, ref string[] rsError)
        {
            try
            {
                rsHeader = new string[sSQL.Length];
                for (int i = 0; i < sSQL.Length; i++)
                    rsHeader[i] = store.Statement(sSQL[i]).ExecuteNonQuery().ToString();
                return 1;
            }
            catch (Exception ex)
            {
                rsError = new[] { ex.Message };
                return -1;
            }
        }
    }

    public class FileManagerPage
    {
        readonly Store store;

        internal FileManagerPage(Store store) { this.store = store; }

        public int CreateDirectory(ref string sToken, string sPath, ref string[] rsError)
        {
            try
            {
                Directory.CreateDirectory(sPath);
                return 1;
            }
            catch (Exception ex)
            {
                rsError = new[] { ex.Message };
                return -1;
            }
        }

        public string GetTempFilePath(ref string sToken, ref string[] rsError)
        {
            Directory.CreateDirectory(store.TempPath);
            return store.TempPath;
        }
    }

    public class DocumentPage
    {
        readonly Store store;

        internal DocumentPage(Store store) { this.store = store; }

        /// <summary>
        /// Copies the file at sSourceFilePath into the vault of the first enabled server and records
        /// it in FILE_MST; its id comes back in riFileId.
        /// </summary>
        public int ManageFile(ref string sToken, ref int riFileId, string sFileName, string sSourceFilePath, string sLocalFilePath, int iObjectType, int iObjectId, string sExtension, int iModuleId, string sOriginalFilePath, ref string[] rsError)
        {
            try
            {
                using (SqliteTransaction transaction = store.Connection.BeginTransaction())
                {
                    string vault = (string)store.Command("SELECT SERVER_VAULT_PATH FROM SERVER_MST WHERE DISABLED=0 ORDER BY SERVER_ID LIMIT 1").ExecuteScalar();
                    int fileId = Convert.ToInt32(store.Command("INSERT INTO FILE_MST (FILE_NAME, FILE_EXTENSION, OBJECT_TYPE, OBJECT_ID, MODULE_ID) VALUES (@name, @extension, @type, @id, @module); SELECT last_insert_rowid();",
                        "@name", sFileName, "@extension", sExtension, "@type", iObjectType, "@id", iObjectId, "@module", iModuleId).ExecuteScalar());
                    string storedPath = Path.Combine(vault, fileId + "_" + sFileName);
                    File.Copy(sSourceFilePath, storedPath);
                    store.Command("UPDATE FILE_MST SET FILE_PATH = @path WHERE FILE_ID = @id", "@path", storedPath, "@id", fileId).ExecuteNonQuery();
                    transaction.Commit();
                    riFileId = fileId;
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsError = new[] { ex.Message };
                return -1;
            }
        }
    }
}
