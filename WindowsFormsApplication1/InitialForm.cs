/*
 * A form that takes an Outlook store path, a destination folder and one of three modes, then reads
 * the store into a message table for the grid, writes a PST copy, or both. Each input is copied
 * into static Commom fields, which the conversion object in Commom.Con_Obj_Types also reads and
 * fills, so Start works from those fields rather than from the controls. Start reads the store on
 * the UI thread. It then either converts at once, or loads each folder's messages on a
 * BackgroundWorker, binding the grid and, for view-then-convert, converting when the worker
 * completes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CommonValues;

namespace WindowsFormsApplication1
{
    public partial class InitialForm : Form
    {
        /// <summary>
        /// Each new form replaces the static form reference and the conversion object, so Commom
        /// belongs to the last form created.
        /// </summary>
        public InitialForm()
        {
            InitializeComponent();
            Commom.InitialForm = this;
            Commom.Con_Obj_Types = new PS_Convertion_types();
        }

        private void btnBrowseSource_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Outlook store (*.ost;*.pst)|*.ost;*.pst" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtSource.Text = dialog.FileName;
            }
        }

        private void txtSource_TextChanged(object sender, EventArgs e)
        {
            Commom.SourcePath = txtSource.Text;
        }

        private void btnBrowseDestination_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtDestination.Text = dialog.SelectedPath;
            }
        }

        private void txtDestination_TextChanged(object sender, EventArgs e)
        {
            Commom.Destination_Path = txtDestination.Text;
            // Any non-empty text counts as chosen and the folder's existence is not checked, so a
            // missing folder only shows up as the conversion's error message.
            Commom.isDestSelected = txtDestination.Text.Length > 0;
        }

        /// <summary>
        /// Both the radio that loses the check and the one that gains it raise this event, in
        /// either order; reading all three states makes the last call match the checked one.
        /// </summary>
        private void rbMethod_CheckedChanged(object sender, EventArgs e)
        {
            if (rbView.Checked)
                Commom.em_Conversion_method = PS_Convertion_method.Justview;
            else if (rbConvert.Checked)
                Commom.em_Conversion_method = PS_Convertion_method.Covert_to_pst;
            else
                Commom.em_Conversion_method = PS_Convertion_method.View_Then_Convert;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Commom.SourcePath))
            {
                ShowNotification("Select the source file.");
                return;
            }
            if (Commom.em_Conversion_method != PS_Convertion_method.Justview && !Commom.isDestSelected)
            {
                ShowNotification("Select the destination folder.");
                return;
            }
            Commom.PicForcedClose = false;
            dgvMessages.DataSource = null;
            try
            {
                // Only viewing a .pst reads it directly with readpst and skips the background
                // load; every other case, including converting a .pst, goes through readOst.
                if (Commom.em_Conversion_method == PS_Convertion_method.Justview && Commom.SourcePath.EndsWith(".pst", StringComparison.OrdinalIgnoreCase))
                {
                    Commom.PstData = Commom.Con_Obj_Types.readpst(Commom.SourcePath);
                    ShowMessages();
                    return;
                }
                Commom.PstData = Commom.Con_Obj_Types.readOst(Commom.SourcePath);
            }
            catch (Exception ex)
            {
                ShowNotification(ex.Message);
                return;
            }
            if (Commom.em_Conversion_method == PS_Convertion_method.Covert_to_pst)
            {
                ConvertToPst(string.Empty);
                return;
            }
            btnStart.Enabled = false;
            ShowNotification("Loading messages...");
            bgwLoad.RunWorkerAsync();
        }

        private void bgwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Each folder's index as text becomes its KEY, e.g. "1" for
            // the second folder. An exception ends the loop and arrives as e.Error.
            for (int i = 0; i < Commom.Folder_collection.Count; i++)
                Commom.Con_Obj_Types.readmails(Commom.Folder_collection[i], Commom.Actual_pst, Commom.Folder_collection[i].DisplayName, i.ToString());
        }

        private void bgwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnStart.Enabled = true;
            ShowMessages();
            if (e.Error != null)
                ShowNotification(lblNotification.Text + " " + e.Error.Message);
            // Pressing Stop during the load cancels the conversion; otherwise the current notice,
            // e.g. "121 messages.", prefixes the save result.
            if (Commom.em_Conversion_method == PS_Convertion_method.View_Then_Convert && !Commom.PicForcedClose)
                ConvertToPst(lblNotification.Text + " ");
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            Commom.PicForcedClose = true;
        }

        private void ShowMessages()
        {
            dgvMessages.DataSource = Commom.PstData;
            ShowNotification(Commom.PstData.Rows.Count + " messages.");
        }

        private void ConvertToPst(string loaded)
        {
            // getFilename returns a full .pst path, but convertOst_to_PST is given the name
            // without the extension. E.g. "C:\out\Ps0.pst" becomes "C:\out\Ps0".
            string file = Commom.Con_Obj_Types.getFilename(Commom.Destination_Path + Path.DirectorySeparatorChar);
            try
            {
                Commom.Con_Obj_Types.convertOst_to_PST(PS_Enums.PST, Commom.SourcePath, file.Substring(0, file.Length - ".pst".Length), Commom.Actual_pst, Commom.Con_Obj_Types.getUniCode);
            }
            catch (Exception ex)
            {
                ShowNotification(loaded + ex.Message);
                return;
            }
            ShowNotification(loaded + "Saved to " + file);
        }

        private void ShowNotification(string message)
        {
            Commom.lblNotification_message = message;
            // The message is always stored in Commom, but the label shows it only while
            // Commom.lblNotification_sts is true.
            lblNotification.Text = Commom.lblNotification_sts ? Commom.lblNotification_message : string.Empty;
        }
    }
}
