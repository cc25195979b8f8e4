/*
 * xUnit tests of PS_Convertion_types against a small XML store written to a temporary folder for
 * each test. The class reports through static Commom fields (PstData, Actual_pst,
 * Folder_collection, PicForcedClose), which both test classes share, so parallel runs are turned
 * off. The tested flow is readOst, which returns an empty table with fixed columns and fills
 * Actual_pst and Folder_collection, followed by one readmails call per folder to append its rows.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CommonValues;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class PS_Convertion_typesTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly PS_Convertion_types types = new PS_Convertion_types();

        public PS_Convertion_typesTests()
        {
            Directory.CreateDirectory(folder);
            // A true flag left by an earlier test would make readmails add no rows here.
            Commom.PicForcedClose = false;
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        // Inbox holds inboxCount messages; Sent holds one with cc, and a subfolder Old holds one more.
        internal static string WriteStore(string folder, int inboxCount)
        {
            StringBuilder inbox = new StringBuilder();
            for (int i = 0; i < inboxCount; i++)
                inbox.AppendFormat("<message subject='Mail {0}' to='Bob' from='Alice' date='2014-03-07T15:05:00'>&lt;p&gt;{0}&lt;/p&gt;</message>", i);
            string path = Path.Combine(folder, "store.ost");
            File.WriteAllText(path, "<store><folder name='Inbox'>" + inbox + "</folder><folder name='Sent'>"
                + "<message subject='Re' to='Dan' from='Bob' cc='Carol' date='2014-03-08T09:00:00'>body</message>"
                + "<folder name='Old'><message subject='Old' to='Dan' from='Bob' date='2013-01-01T00:00:00'>old</message></folder></folder></store>");
            return path;
        }

        private static string[] Rows(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(row => string.Join("|", row.ItemArray)).ToArray();
        }

        [Fact]
        public void ReadOst_then_readmails_appends_every_message_of_each_folder()
        {
            Commom.PstData = types.readOst(WriteStore(folder, 120));

            Assert.Equal(new[] { "NODE", "SUBJECT", "TO", "FROM", "CC", "DATATIME", "BODY", "KEY" }, Commom.PstData.Columns.Cast<DataColumn>().Select(column => column.ColumnName));
            Assert.Empty(Commom.PstData.Rows);
            Assert.NotNull(Commom.Actual_pst);
            // The expected rows hold only Inbox and Sent, in that order, so the message in Old,
            // nested in Sent, is not read.
            for (int i = 0; i < Commom.Folder_collection.Count; i++)
                types.readmails(Commom.Folder_collection[i], Commom.Actual_pst, Commom.Folder_collection[i].DisplayName, i.ToString());

            Assert.Equal(Enumerable.Range(0, 120).Select(i => "Mail " + i).Concat(new[] { "Re" }), Commom.PstData.Rows.Cast<DataRow>().Select(row => row["SUBJECT"]));
            // Row 120 is Sent's message: the date in the current culture's DateTime.ToString form,
            // the body as plain text and KEY "1", Sent's folder index.
            Assert.Equal(new object[] { "Sent", "Re", "Dan", "Bob", "Carol", new DateTime(2014, 3, 8, 9, 0, 0).ToString(), "body", "1" }, Commom.PstData.Rows[120].ItemArray);
        }

        [Fact]
        public void ReadOst_of_a_file_that_is_not_a_store_throws_File_Corrupted()
        {
            string path = Path.Combine(folder, "notes.txt");
            File.WriteAllText(path, "plain text");

            // Assert.Throws needs the exact type, so the parse failure must be rethrown as a plain
            // Exception with the message "File Corrupted".
            Assert.Equal("File Corrupted", Assert.Throws<Exception>(() => types.readOst(path)).Message);
        }

        [Fact]
        public void Readpst_gives_the_messages_of_the_top_level_folders_in_one_table()
        {
            DataTable table = types.readpst(WriteStore(folder, 2));

            // readpst fills its table without readmails: 2 Inbox messages and Sent's "Re", with
            // Old's message left out.
            Assert.Equal(new[] { "Mail 0", "Mail 1", "Re" }, table.Rows.Cast<DataRow>().Select(row => row["SUBJECT"]));
        }

        [Fact]
        public void ConvertOst_to_PST_writes_a_pst_with_the_same_messages_and_getFilename_takes_the_next_name()
        {
            string source = WriteStore(folder, 3);
            types.readOst(source);

            // The target is given without an extension and is written as Ps0.pst. Matching readpst
            // rows of the source and the copy show every message was kept, and getFilename must
            // then skip the taken Ps0.pst.
            types.convertOst_to_PST(PS_Enums.PST, source, Path.Combine(folder, "Ps0"), Commom.Actual_pst, types.getUniCode);

            Assert.Equal(Rows(types.readpst(source)), Rows(types.readpst(Path.Combine(folder, "Ps0.pst"))));
            Assert.Equal(Path.Combine(folder, "Ps1.pst"), types.getFilename(folder + Path.DirectorySeparatorChar));
        }

        [Fact]
        public void Readmails_adds_nothing_while_PicForcedClose_is_true()
        {
            Commom.PstData = types.readOst(WriteStore(folder, 3));
            Commom.PicForcedClose = true;

            // The flag is set before the call, so all 3 Inbox messages must be skipped.
            types.readmails(Commom.Folder_collection[0], Commom.Actual_pst, "Inbox", "0");

            Assert.Empty(Commom.PstData.Rows);
        }
    }
}
