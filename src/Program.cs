/*
 * Console tool that moves long message bodies stored in the database into HTML files registered
 * with a document web service, then merges duplicate short messages. Main runs
 * StartCreateMessageFilesNew. That method loads settings and a token through ConfigConnection,
 * points the Document and FileManager service proxies at URLs built from the configured server
 * URL, and makes sure a Mails folder exists in the first server's vault. It then processes pending
 * messages in batches of at most 1000. Each message is written to a temporary file, registered
 * through ManageFile, and its row updated with the new file ID while its content is cleared. A
 * final SQL batch removes duplicate short messages; progress goes to a daily log and failures to a
 * separate error log.
 */
using System;

using Microsoft.Win32;

using System.Data;
using System.IO;
using System.Text;
using System.Linq;
using System.Threading;

namespace MessageConversion
{
    class Program
    {
        /// <summary>
        /// The returned status is discarded, so the process exit code does not show whether the run
        /// failed.
        /// </summary>
        static void Main(string[] args)
        {
            Program oProgram = new Program();
            oProgram.StartCreateMessageFilesNew();           
        }

        #region Class Variables

        MessageConversion.Nucleus_Document.Document oNucleusDocument = new MessageConversion.Nucleus_Document.Document();
        MessageConversion.Nucleus_FileManager.FileManager oNucleusFileManager = new MessageConversion.Nucleus_FileManager.FileManager();
        /// <summary>
        /// Stays null until StartConnection, through OpenConfig, creates it. Every later step reads
        /// settings and the token from this object.
        /// </summary>
        Shared.Tools oTools = null;
        #endregion

        public int StartCreateMessageFilesNew()
        {
            int nRet = -1;

            ConfigConnection oconfigconn = new ConfigConnection();
            string sOut = string.Empty;
            #region Variable Declaration
            
            string[] outRes = null;

            string logLocation = string.Empty;
            string tempPath = string.Empty;
            string[] sHeader = null;


            string sMsgFilePath = string.Empty;

            #endregion
            int cnt = 0;

            try
            {
                try
                {
                    // The progress log is one file per day, named with a day-month-year date, in a
                    // subfolder of the executable directory. Logging failures are ignored.
                    logLocation = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CrtMsgFilesToolLogNew");

                    if (!Directory.Exists(logLocation))
                        Directory.CreateDirectory(logLocation);

                    logLocation = System.IO.Path.Combine(logLocation, "Log_" + DateTime.Now.Date.ToString("dd-MM-yyyy") + ".txt");

                    System.IO.File.AppendAllText(logLocation, "Start the process" +"\n"  + System.Environment.NewLine);
                }
                catch
                {

                }
               

                // The return value is ignored. OpenConfig creates a new Tools even when it fails,
                // so the lines below run with whatever settings were loaded.
                oconfigconn.StartConnection(ref oTools);
                oTools.LoginName = "ADMIN";
                oTools.LogID = -1;

                oNucleusDocument.Timeout = 5000000;
                oNucleusFileManager.Timeout = 5000000;
                // Replaces the configured endpoint file name, ignoring case, with Document.asmx
                // here and FileManager.asmx on the next line. The host and path stay the same, and
                // a URL without that name is used unchanged.
                oNucleusDocument.Url = System.Text.RegularExpressions.Regex.Replace(oTools.ServerURL, "WrenchENTService.asmx", "Document.asmx", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                oNucleusFileManager.Url = System.Text.RegularExpressions.Regex.Replace(oTools.ServerURL, "WrenchENTService.asmx", "FileManager.asmx", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                string[] sSQL = new string[1];
                DataSet dsStatus = new DataSet();
                // Reads enabled servers. Only the first row's vault path and ID are used below.
                sSQL[0] = "*,SELECT SERVER_VAULT_PATH,SERVER_ID FROM SERVER_MST WHERE DISABLED=0";
                nRet = oTools.GetData(oTools.Native, sSQL, ref dsStatus, ref sOut);

                // A missing result table ends the run with GetData's status. An empty table skips
                // the Mails folder step and processing continues.
                if (dsStatus == null || dsStatus != null && dsStatus.Tables.Count == 0)
                {
                    return nRet;
                }
                if (dsStatus != null && dsStatus.Tables.Count > 0 && dsStatus.Tables[0].Rows.Count > 0)
                {
                    int nRes;
                    // Creates Mails under the first server's vault path. A -1 result is logged
                    // together with any messages in outRes, and the run ends.
                    nRes = oNucleusFileManager.CreateDirectory(ref oTools.sToken, Path.Combine(dsStatus.Tables[0].Rows[0]["SERVER_VAULT_PATH"].ToString(), @"Mails"), ref outRes);
                    if (nRes == -1)
                    {
                        string strarr = String.Empty;
                        if (outRes!=null && outRes.Count() > 0)
                        {
                            strarr = string.Join(",", outRes.ToList());
                        }
                        WriteErrorlog("CreateDirectory Failed. " + strarr);
                        return -1;
                    }
                    int _CurServerId = -1;
                    int.TryParse(dsStatus.Tables[0].Rows[0]["SERVER_ID"].ToString(), out _CurServerId);

                    if (_CurServerId == 0)
                        _CurServerId = 1;

                }

                DataSet dsMessageCount= new DataSet();
                sSQL = new string[1];
                // Counts messages that have no file yet (MESSAGE_FILE_ID NULL or -1) and a length
                // over 100. The batch query below uses the same filter, so each processed row
                // drops out once it is updated.
                sSQL[0] = "*,SELECT  count(1) CNT FROM MESSAGE_CONTENT_MASTER WHERE isnull(MESSAGE_FILE_ID,-1)=-1 AND MESSAGE_LENGTH > 100";
                nRet = oTools.GetData(oTools.Native, sSQL, ref dsMessageCount, ref sOut);

                if (dsMessageCount == null || dsMessageCount != null && dsMessageCount.Tables.Count == 0)
                {
                    WriteErrorlog("failed to get Message Content details");
                    return nRet;
                }

                // No rows, or a count of "0", ends the run with the count query's status.
                if (dsMessageCount.Tables[0].Rows.Count == 0
                        || (dsMessageCount.Tables[0].Rows.Count > 0
                        && dsMessageCount.Tables[0].Rows[0]["CNT"].ToString() == "0"))
                {

                    return nRet;
                }
                int loopvalue = 0;
                int.TryParse(dsMessageCount.Tables[0].Rows[0]["CNT"].ToString(), out cnt);
                
                // The working folder goes under the temp path returned by the file manager
                // service. It is created with local directory calls, so that path must be
                // reachable from this machine.
                tempPath = oNucleusFileManager.GetTempFilePath(ref oTools.sToken,ref outRes);
                string sMsgFolderPath = System.IO.Path.Combine(tempPath, @"CreateMsgFilesNew");
              
                if (!System.IO.Directory.Exists(sMsgFolderPath))
                {
                    System.IO.Directory.CreateDirectory(sMsgFolderPath);
                }
                try
                {
                    System.IO.File.AppendAllText(logLocation, sMsgFolderPath + " Created" + System.Environment.NewLine);
                }
                catch
                { }
                try
                {
                    System.IO.File.AppendAllText(logLocation, "loop startes: " + DateTime.Now.ToString() + System.Environment.NewLine);
                }
                catch
                { }
                // For example, a count of 2500 gives batches of 1000, 1000 and 500. Each batch
                // selects the top N pending rows again instead of paging; this works because
                // handled rows receive a file ID and leave the filter.
                while (cnt > 0)
                {
                    loopvalue = 0;
                    if (cnt > 1000)
                    {
                        loopvalue = 1000;
                        cnt -= 1000;
                    }
                    else
                    {
                        loopvalue = cnt;
                        cnt = 0;
                    }

                    DataSet dsMessageId = new DataSet();
                    
                    sSQL[0] = string.Format(@"*,SELECT top {0}  MESSAGE_CONTENT_ID FROM MESSAGE_CONTENT_MASTER WHERE isnull(MESSAGE_FILE_ID,-1)=-1 AND MESSAGE_LENGTH > 100",loopvalue);
                    nRet = oTools.GetData(oTools.Native, sSQL, ref dsMessageId, ref sOut);

                    if (dsMessageId == null || dsMessageId != null && dsMessageId.Tables.Count == 0)
                    {
                        WriteErrorlog("failed to get MailBox details ");
                        return nRet;
                    }


                    if (dsMessageId != null && dsMessageId.Tables.Count > 0 && dsMessageId.Tables[0].Rows.Count > 0)
                    {
                        string strMsgFileName = string.Empty;

                        int iMsgContentId = -1;
                        int iFileReturn = -1;
                        // The document type forms part of each file name; for example, content ID
                        // 42 gives "Mail_3_42.html".
                        int nDocumentType = 3;
                        for (int i = 0; i < dsMessageId.Tables[0].Rows.Count; i++)
                        {
                            iFileReturn = -1;

                            // An ID that cannot be parsed sets iMsgContentId to 0, because
                            // TryParse writes 0 on failure.
                            int.TryParse(dsMessageId.Tables[0].Rows[i]["MESSAGE_CONTENT_ID"].ToString(), out iMsgContentId);

                            DataSet dsMsg = new DataSet();
                            sSQL[0] = "*," + "SELECT MESSAGE_CONTENT FROM MESSAGE_CONTENT_MASTER WHERE  MESSAGE_LENGTH > 100 AND MESSAGE_CONTENT_ID=" + iMsgContentId;
                            nRet = oTools.GetData(oTools.Native, sSQL, ref dsMsg, ref sOut);

                            // The first row is read without a row-count check. If the message no
                            // longer matches, this throws into the outer catch and ends the whole
                            // run. A DBNull content gives an empty string and the message is
                            // skipped.
                            if (dsMsg != null && dsMsg.Tables[0].Rows[0]["MESSAGE_CONTENT"] != null && dsMsg.Tables[0].Rows[0]["MESSAGE_CONTENT"].ToString().Length != 0)
                            {
                                strMsgFileName = string.Empty;
                                strMsgFileName = "Mail_" + nDocumentType + "_" + iMsgContentId + ".html";                               

                                try
                                {
                                    sMsgFilePath = System.IO.Path.Combine(sMsgFolderPath, strMsgFileName);
                                    if (File.Exists(sMsgFilePath))
                                    {
                                        File.Delete(sMsgFilePath);
                                    }

                                    // The body is written as UTF-8 bytes, replacing any file of
                                    // the same name that was deleted just above.
                                    using (FileStream fs = File.Create(sMsgFilePath))
                                    {
                                        // Add some text to file

                                        Byte[] content = new UTF8Encoding(true).GetBytes(dsMsg.Tables[0].Rows[0]["MESSAGE_CONTENT"].ToString());
                                        fs.Write(content, 0, content.Length);
                                    }

                                    // On success iFileReturn receives the new file ID, which the
                                    // update below stores. Any other result is logged with the
                                    // outRes messages.
                                    if (oNucleusDocument.ManageFile(ref oTools.sToken, ref iFileReturn, strMsgFileName, sMsgFilePath, sMsgFilePath, 60, 0, "html", 27, sMsgFilePath, ref outRes) != 1)
                                    {
                                        string strarr = string.Empty;
                                        if (outRes!=null && outRes.Count() > 0)
                                        {
                                            strarr = string.Join(",", outRes.ToList());
                                        }
                                        WriteErrorlog("ManageFile Failed. " + strarr);

                                        // break leaves only the row loop. The while loop goes on
                                        // to the next batch, which selects this message again
                                        // because it still has no file ID.
                                        break;
                                    }

                                    // Repeats the no-file condition so that a row that already has
                                    // a file ID is not overwritten. It also sets MESSAGE_CONTENT
                                    // to NULL, so the body now lives only in the registered file.
                                    sSQL[0] = string.Format(@"UPDATE MESSAGE_CONTENT_MASTER SET MESSAGE_FILE_ID={0},MESSAGE_CONTENT = NULL WHERE isnull(MESSAGE_FILE_ID,-1)=-1 AND MESSAGE_CONTENT_ID={1}", iFileReturn, iMsgContentId);
                                    oTools.ExecuteSQL(oTools.Native, sSQL, ref sHeader, ref sOut);

                                }
                                catch (Exception ex)
                                {
                                    // An exception while writing or registering a file is logged
                                    // and ends the batch, the same way a ManageFile failure does.
                                    WriteErrorlog(ex.ToString());
                                    break;
                                }
                            }
                        }

                    }
                }

                try
                {
                    System.IO.File.AppendAllText(logLocation, "loop end:" + DateTime.Now.ToString() + System.Environment.NewLine);
                }
                catch
                { }

                sSQL = new string[1];
                // Finds messages shorter than 200 whose exact content and length occur at least
                // 200 times. For each such group it picks one MESSAGE_CONTENT_ID with TOP 1 and no
                // ordering. It tags every copy with that ID in MESSAGE_CONTENT_ID_TEMP, repoints
                // matching WF_RUN_ROUTING_HISTORY rows to it and deletes the other copies. For
                // example, 250 identical rows become one. Rows emptied by the file loop have NULL
                // content and are not grouped. The work tables are dropped first if present and
                // again at the end.
                sSQL[0] =string.Format(@"
                DECLARE @StartID bigint,
                        @LastID bigint,
	                    @EndID bigint,
		                @Content varchar(8000),
		                @MessageLength bigint,
		                @StartRowNo bigint,
                        @LastRowNo bigint,
		                @MsgContentID bigint

                        IF OBJECT_ID('MSGTEMP') IS NOT NULL
                        begin
                            DROP TABLE MSGTEMP
                        end
                        IF OBJECT_ID('MSGTEMP2') IS NOT NULL
                        begin
			                DROP TABLE MSGTEMP2
                        end

		                SELECT     MESSAGE_CONTENT, MESSAGE_LENGTH, COUNT(*) CNT into MSGTEMP
		                FROM       MESSAGE_CONTENT_MASTER  WHERE  MESSAGE_LENGTH IS NOT NULL AND MESSAGE_CONTENT IS NOT NULL AND  MESSAGE_LENGTH < 200
		                GROUP BY   MESSAGE_CONTENT,MESSAGE_LENGTH
		                HAVING COUNT(*) >= 200

                        SELECT ROW_NUMBER() OVER(ORDER BY MESSAGE_CONTENT_ID) ROWNO,MESSAGE_CONTENT, MESSAGE_LENGTH,MESSAGE_CONTENT_ID INTO MSGTEMP2 
	                    FROM MSGTEMP 
	                    OUTER APPLY(SELECT TOP 1 MESSAGE_CONTENT_ID FROM MESSAGE_CONTENT_MASTER WHERE MESSAGE_LENGTH = MSGTEMP.MESSAGE_LENGTH AND MESSAGE_CONTENT = MSGTEMP.MESSAGE_CONTENT)SI 
        

		
		                set @StartRowNo = 1
		                set @LastRowNo = (select COUNT(1) from MSGTEMP2)
		

		                while @StartRowNo <= @LastRowNo
					
		                begin 
		
		                    UPDATE       MCM SET MESSAGE_CONTENT_ID_TEMP = MSGTEMP2.MESSAGE_CONTENT_ID
			                FROM         MESSAGE_CONTENT_MASTER MCM
			                INNER JOIN   MSGTEMP2 ON MCM.MESSAGE_LENGTH=MSGTEMP2.MESSAGE_LENGTH AND MCM.MESSAGE_CONTENT=MSGTEMP2.MESSAGE_CONTENT
			                WHERE        MSGTEMP2.ROWNO=@StartRowNo

			                set @MsgContentID = (select MESSAGE_CONTENT_ID from MSGTEMP2 where MSGTEMP2.ROWNO = @StartRowNo)

			                UPDATE        WRRH SET ROUTING_COMMENTS_ID = @MsgContentID
			                FROM          WF_RUN_ROUTING_HISTORY WRRH				   
			                INNER JOIN    MESSAGE_CONTENT_MASTER MCM ON MCM.MESSAGE_CONTENT_ID = WRRH.ROUTING_COMMENTS_ID AND MCM.MESSAGE_CONTENT_ID_TEMP = @MsgContentID AND MCM.MESSAGE_CONTENT_ID != @MsgContentID

			                DELETE FROM MESSAGE_CONTENT_MASTER WHERE MESSAGE_CONTENT_ID_TEMP = @MsgContentID AND MESSAGE_CONTENT_ID != @MsgContentID
						

			                SET @StartRowNo=@StartRowNo+1	 		 
			 
			 
			               end

			               DROP TABLE MSGTEMP
			               DROP TABLE MSGTEMP2			 
			
	                ");
                // The batch result is not checked; the progress log below records "Updated" in
                // every case.
                oTools.ExecuteSQL(oTools.Native, sSQL, ref sHeader, ref sOut);
                try
                {
                    System.IO.File.AppendAllText(logLocation, "MESSAGE_CONTENT_MASTER-->MESSAGE_CONTENT_ID_TEMP  :" + " Updated" + System.Environment.NewLine);
                }
                catch
                { }
            }
            catch (Exception ex)
            {
                // Any exception not caught earlier ends the run here and is logged. nRet keeps the
                // status of the most recent GetData call.
                WriteErrorlog(ex.ToString());
            }
            // Returns the status of the last GetData call, not a count of files created.
            // ExecuteSQL results are never assigned to nRet.
            return nRet;
        }

        #region Write data
       
            /// <summary>
            /// Appends a timestamped line to a per-day file under Errorlog in the executable
            /// directory. Any IO failure is swallowed so that logging never stops processing. The
            /// file name uses month-day-year order, while the progress log uses day-month-year.
            /// </summary>
            private void WriteErrorlog(string msg)
        {
            string _StrPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Errorlog");


            try
            {
                if (!System.IO.Directory.Exists(_StrPath))
                {
                    System.IO.Directory.CreateDirectory(_StrPath);
                }
                System.IO.File.AppendAllText(System.IO.Path.Combine(_StrPath, DateTime.Now.ToString("MM-dd-yyyy") + "_ErrorLog.txt"), "\r\n" + System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "  \t" + msg);
            }

            catch
            {
            }
        }

        #endregion Write data

    }
}
