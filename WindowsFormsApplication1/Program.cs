/*
 * Makes the app single-instance and derives a hardware-bound identifier from WMI data. Main holds
 * a named mutex for as long as InitialForm runs, so a second launch only shows a message. UniqueID
 * mixes pieces of the first processor's ID with a volume serial number. verify_SecretCode decodes
 * a Base64 code and compares its first "||" field against UniqueID("c"). CheckRegistration reads a
 * value under HKLM\Software\Software_Imperial\Software_Imperial_Files.
 */
namespace WindowsFormsApplication1
{
    using aspose = Aspose.Email;
    using System;
    using System.Windows.Forms;
    using System.Text;
    using System.Threading;
    using Microsoft.Win32;
    using System.Management;

    static class Program
    {
        static string _mutexID = "a8b65a4f-9ffb-46fd-a432-bdd3338c423e";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool createdNew;
            // Passing true for initiallyOwned makes this process own the mutex; createdNew is
            // false when another process already created a mutex with this name.
            Mutex mutex = new Mutex(true, _mutexID, out createdNew);

            if (createdNew)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                string regCode = string.Empty;
                object secretkey = null;
                Application.Run(new InitialForm());
                // Keeps the mutex reachable until the form closes, so it is not collected early
                // and the name stays held.
                GC.KeepAlive(mutex);
            }
            else
            {
                MessageBox.Show("Application is already running.");
            }
        }

        private static bool CheckRegistration(ref object secretkey)
        {
            RegistryKey hKLM = Registry.LocalMachine;
            // Each OpenSubKey call asks for write access and returns null if the key is missing,
            // which makes the method return false.
            hKLM = hKLM.OpenSubKey("Software", true);
            if (hKLM == null)
                return false;

            hKLM = hKLM.OpenSubKey("Software_Imperial", true);
            if (hKLM == null)
                return false;

            hKLM = hKLM.OpenSubKey("Software_Imperial_Files", true);
            if (hKLM == null)
                return false;

            // GetValue yields null when "Registered" is absent, yet the method still returns true.
            secretkey = hKLM.GetValue("Registered");

            hKLM = null;

            return true;


        }

        private static bool verify_SecretCode(string code)
        {
            byte[] b = Convert.FromBase64String(code);

            string decoded = System.Text.Encoding.UTF8.GetString(b);

            string[] info;
            info = decoded.Split(new[] { "||" }, StringSplitOptions.None);
            // Passing "c" skips the drive search and trimming in UniqueID, so the disk is queried
            // as deviceid "c:".
            if (info[0] != UniqueID("c"))
            {
                return false;
            }

            return true;

        }

        private static String CPUID()
        {
            String cpuInfo = "";

            ManagementClass mc = new ManagementClass("win32_processor");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                if (cpuInfo == "")
                {
                    //Get only the first CPU's ID
                    cpuInfo = mo.Properties["processorID"].Value.ToString();
                    break;
                }
            }
            return cpuInfo;
        }

        //Return a hardware identifier
        private static string UniqueID(string drive)
        {
            // An empty drive selects the root of the first ready drive, such as "C:\", which is
            // trimmed below.
            if (drive == string.Empty)
            {
                //Find first drive
                foreach (System.IO.DriveInfo compDrive in System.IO.DriveInfo.GetDrives())
                {
                    if (compDrive.IsReady)
                    {
                        drive = compDrive.RootDirectory.ToString();
                        break;
                    }
                }
            }

            if (drive.EndsWith(":\\"))
            {
                //C:\ -> C
                drive = drive.Substring(0, drive.Length - 2);
            }

            string diskSh = diskSerial(drive);
            string cpuSh = CPUID();

            // cpuSh must be at least 13 characters long. For example, "ABCDEFGHIJKLMNOP" gives
            // "NOP" + "BCDE" + the disk serial + "EFGH".
            string version = cpuSh.Substring(13) + cpuSh.Substring(1, 4) + diskSh + cpuSh.Substring(4, 4);

            return version;
        }

        static string diskSerial(string drive)
        {
            // Builds the WMI path win32_logicaldisk.deviceid="C:" from a drive letter such as "C".
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + drive + ":\"");
            disk.Get();
            string diskInfo = disk["VolumeSerialNumber"].ToString();

            disk.Dispose();
            return diskInfo;
        }

    }
}
