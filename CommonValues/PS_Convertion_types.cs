/*
 * Opens Outlook PST or OST stores through Aspose.Email, reads their messages into DataTables with
 * the eight createDummyds columns, and saves an open store as a new PST file. GetStream opens
 * every store and publishes it in Commom.Actual_pst. readpst reads the store and disposes it at
 * once. readOst leaves the store open and keeps its top-level folders in Commom.Folder_collection.
 * readmails takes one folder and its store and adds that folder's mail to Commom.PstData in pages
 * of 50.
 */
using System;
using System.Data;
using mapi=Aspose.Email.Outlook;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using System.IO;
namespace CommonValues
{
    public class PS_Convertion_types
    {
        /// <summary>
        /// Returned unchanged by convertOst_to_PST; false by default.
        /// </summary>
        internal Boolean Isvalid;

        /// <summary>
        /// Recomputed on each read, so its value changes every minute.
        /// </summary>
        internal string getUniCode
        {
            get
            {
                return _getUniCode();
            }
        }

        /// <summary>
        /// Minute-resolution stamp on the 24-hour clock, for example 201403071505 at 15:05.
        /// </summary>
        private string _getUniCode()
        {
            return DateTime.Now.ToString("yyyyMMddHHmm");
        }
        

        /// <summary>
        /// Only PST saves anything; the store is disposed after saving, even when saving fails, so Ps
        /// and Commom.Actual_pst must not be used again. The return value is whatever Isvalid already
        /// holds.
        /// </summary>
        public Boolean convertOst_to_PST(PS_Enums convertion_Type, string Complete_Source_path, string Complete_dest_path, PersonalStorage Ps,object UniqCode)
        {
            if (convertion_Type == PS_Enums.PST)
            {
                try
                {
                    // The extension is appended here, so the destination path is passed without
                    // it.
                    Ps.SaveAs(Complete_dest_path + ".pst", FileFormat.Pst);
                }
                finally
                {
                    Ps.Dispose();
                }
            }
            return Isvalid;
        }
        private PersonalStorage GetStream(string path)
        {
            
            // The store is not disposed here; the caller owns it and has to dispose it.
            PersonalStorage stream = PersonalStorage.FromFile(path);
            Commom.Actual_pst = stream;
            return stream;
 
        }
        
        /// <summary>
        /// Loads every message of the top-level folders at once, without subfolders, and disposes
        /// the store before returning, also when reading fails.
        /// </summary>
        public DataTable readpst(string PstPath)
        {
           
            DataTable table = createDummyds();

            PersonalStorage pst = GetStream(PstPath);
            try
            {
                var folderInfocoll = pst.RootFolder.GetSubFolders();
                foreach (var folderInfo in folderInfocoll)
                {
                    MessageInfoCollection messageInfoCollection = folderInfo.GetContents();
                    foreach (MessageInfo message in messageInfoCollection)
                    {
                        MapiMessage outlookMsg = pst.ExtractMessage(message);
                        // Seven values go in, so the eighth column, KEY, is left without a value.
                        table.Rows.Add(folderInfo.DisplayName, message.Subject, message.DisplayTo, message.SenderRepresentativeName, message.DisplayCC, outlookMsg.DeliveryTime, outlookMsg.BodyHtml);
                    }
                    
                }
            }
            finally
            {
                pst.Dispose();
            }
            return table;
        }
        public DataTable readOst(string PstPath)
        {

            DataTable table = createDummyds();

          
            try
            {
                // Not disposed, so the store stays usable through Commom.Actual_pst and the stored
                // folder list.
                PersonalStorage pst = GetStream(PstPath);
                Commom.Actual_pst = pst;
                Commom.Folder_collection = getcollection(pst);
            }
            catch (Exception e)
            {
                // Any failure to open the store or list its folders is reported as a new exception
                // with this message.
                throw new Exception("File Corrupted");
            }
           
            // Returns only the empty column layout; no messages are read here.
            return table;
        }
        
        /// <summary>
        /// Appends to the shared Commom.PstData, which must already exist with the eight
        /// createDummyds columns; an error ends the load and is thrown on to the caller.
        /// </summary>
        public void readmails(FolderInfo folderInfo,PersonalStorage pst,string displayname,string key)
        {
            // A forced close set before the call skips the folder entirely.
            if (Commom.PicForcedClose)
            {
                return;

            }
            try
            {
                MessageInfoCollection messageInfoCollection = new MessageInfoCollection();
                // Pages of 50: for 120 messages range is 2, so pages at offsets 0, 50 and 100 are
                // read; for exactly 100, a last page starting at offset 100 is still requested.
                int range = folderInfo.ContentCount / 50;
                if (folderInfo.ContentCount > 0)
                {



                    for (int i = 0; i < range + 1; i++)
                    {
                        messageInfoCollection = folderInfo.GetContents(i * 50, 50);
                        foreach (MessageInfo message in messageInfoCollection)
                        {
                            // Checked for each message, so a close can stop partway through a
                            // page, and rows already added stay in PstData.
                            if (Commom.PicForcedClose)
                            {
                                return;
                            }
                            MapiMessage outlookMsg = pst.ExtractMessage(message);
                            // Value order must follow the createDummyds columns, with key last.
                            Commom.PstData.Rows.Add(folderInfo.DisplayName, message.Subject, message.DisplayTo, message.SenderRepresentativeName, message.DisplayCC, outlookMsg.DeliveryTime, outlookMsg.BodyHtml, key);
                           
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
            
        }
        internal FolderInfoCollection getcollection(PersonalStorage pst)
        {
            return pst.RootFolder.GetSubFolders();
        }
        internal Boolean CheckCode(string uniqueCode)
        {
            // True only when the argument equals the stamp for the current minute, so a code made
            // in an earlier minute fails.
            if (getUniCode == uniqueCode)
                return true;
            else
                return false;

        }
        internal string getFilename(string destination)
        {
            Boolean searching = true;
            int i = 0;
            string ps = string.Empty;
            while (searching)
            {
                // Destination is joined directly to the name, so it needs a trailing separator; if
                // Ps0.pst exists and Ps1.pst does not, the result ends in Ps1.pst.
                ps = string.Format(destination + "Ps{0}.pst", i);
                   
                   if (!File.Exists(ps))
                   {
                       searching = false;
                   }
                   i++;
                
            }
            return ps;
        }
        internal DataTable createDummyds()
        {
            DataTable dummyds = new DataTable();
            // Column order matters, because the Rows.Add calls in readpst and readmails pass their
            // values by position.
            dummyds.Columns.Add("NODE");
            dummyds.Columns.Add("SUBJECT");
            dummyds.Columns.Add("TO");
            dummyds.Columns.Add("FROM");
            dummyds.Columns.Add("CC");
            dummyds.Columns.Add("DATATIME");
            dummyds.Columns.Add("BODY");
            dummyds.Columns.Add("KEY");
            return dummyds;
        }
    }
    
}
