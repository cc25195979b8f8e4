/*
 * Shared static state for the mail viewer and converter: paths, the mail DataTable, the open
 * PersonalStorage and its top-level folders, the chosen conversion mode, and progress and
 * notification flags. PS_Convertion_types sets Actual_pst and Folder_collection when it opens a
 * store and appends rows to PstData. readmails checks PicForcedClose so that it can stop early.
 * Every member is a static field with no locking, so all code sees one set of values.
 */
using System.Windows.Forms;
using System.Data;
using mapi = Aspose.Email.Outlook;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using System;
namespace CommonValues
{
    public static class Commom
    {
        public static string SourcePath;
        public static string Destination_Path;
        public static string UpdateGridCommand;
        /// <summary>
        /// Must already hold the eight createDummyds columns before readmails appends to it.
        /// </summary>
        public static DataTable PstData;
        public static PS_Convertion_types Con_Obj_Types;
        public static object picbox;
        public static object mainForm;
        public static object descForm;
        /// <summary>
        /// Set to each store GetStream opens; after readpst returns, it refers to a disposed store.
        /// </summary>
        public static PersonalStorage Actual_pst;
        public static object InitialForm;
        public static object PictireThreadStatus = null;
        public static string PicStatusText;
        public static FolderInfoCollection Folder_collection;
        public static PS_Convertion_method em_Conversion_method;

        public static void writelog(string data, string data2)
        {
            try
            {
            }
            catch (Exception e)
            { }
        }
        //this variable is used to check whether copy item is completed or  not 
        public static bool iscomplete = false;
        public static bool PicForcedClose = false;
        public static int ProgressIteration = 0;
        public static bool isItemsCleared = false;
        public static bool isisbindcomplete = false;
        public static bool ispicComplete = false;
        public static bool isDestSelected = false;
        public static bool lblNotification_sts = true;
        public static string lblNotification_message = "Initialising the application...";
        public static bool isDatasetFill = false;
        public static object obj = new object();
        public static string _key = string.Empty;
        public static string CPU_ID = string.Empty;

        public static string Unique_ID = string.Empty;

    }
    public enum PS_Convertion_method
    {
        View_Then_Convert,
        Covert_to_pst,
        Justview
    }
}
