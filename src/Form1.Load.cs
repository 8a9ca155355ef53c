using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every Excel and date-file path is built from the folder the executable starts in.
        /// </summary>
        string currentDirectory = Application.StartupPath;
        string stateChecked = "";
        bool filtered = false;
        int NoteAllTasks = 0;

        // Sign-in for the CAAS Task Center and Citrix, saved in the Account window (Form3)
        string user
        {
            get { return Setting("user"); }
        }

        // Encrypted for the Windows user by the Account window; empty until it is saved
        string apassword
        {
            get
            {
                string saved = Setting("apassword");
                // An empty setting is returned as is, without decrypting. Otherwise it is
                // Base64-decoded and unprotected for the current Windows user, and another account
                // gets a CryptographicException.
                return saved == "" ? "" : Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(saved), null, DataProtectionScope.CurrentUser));
            }
        }

        // A setting of App.config's appSettings, as the config file holds it now
        private static string Setting(string key)
        {
            // A key missing from appSettings gives a null entry, so reading Value throws
            // NullReferenceException.
            return Form3.OpenConfig().AppSettings.Settings[key].Value;
        }

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            RegionCollect();
            LoadExcelReport();
            LoadNoteMonitoring();
            SummaryChecking();

            setEmails();
            JXCollections();
            EditorCollections();
            CTCollections();
            BNCollections();
            ACCollections();
            noteBillCollections();
            noteACTCollections();
            noteJXCollections();

            ReadDateCAAS();
            ReadDateTasklist();
            SwitchingTask();
        }

        // Loads Monitoring.xlsx into the PDU list
        public void LoadExcelReport()
        {
            ExcelTransfer();
        }

        // Loads NoteMonitoring.xlsx into the Note list, every row as a task (the sheet has no header row);
        // the rows are the list's own, so that DeleteRowsListed and DeleteMatchingRows can remove them
        public void LoadNoteMonitoring()
        {
            string excelPath = currentDirectory + "\\Excel\\NoteMonitoring.xlsx";

            try
            {
                Excel.Application xlApp = new Excel.Application();
                Excel.Workbook xlWorkBook = xlApp.Workbooks.Open(excelPath);
                Excel.Worksheet xlWorkSheet = xlWorkBook.Sheets["Sheet1"];

                Excel.Range xlRange = xlWorkSheet.UsedRange;

                int hrztlCount = xlRange.Rows.Count;
                int vrtlCount = xlRange.Columns.Count;

                dataGridView4.Rows.Clear();
                // The grid is cleared first and then sized to the sheet's used column count.
                dataGridView4.ColumnCount = vrtlCount;

                //an empty sheet gives no task
                if (xlRange.Value2 != null)
                {
                    for (int k = 1; k <= hrztlCount; k++)
                    {
                        object[] dr = new object[vrtlCount];

                        for (int l = 1; l <= vrtlCount; l++)
                        {
                            // Empty cells become "", so every row has exactly vrtlCount strings.
                            // Value2 returns dates as serial numbers, not as dates.
                            dr[l - 1] = xlRange.Cells[k, l].Value2 != null ? xlRange.Cells[k, l].Value2.ToString() : "";
                        }

                        dataGridView4.Rows.Add(dr);
                    }
                }

                xlWorkBook.Close();
                xlApp.Quit();

                ReleaseObject(xlRange);
                ReleaseObject(xlWorkSheet);
                ReleaseObject(xlWorkBook);
                ReleaseObject(xlApp);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void deleteAllRowd1()
        {
            // The data source is cleared before Rows.Clear, which throws InvalidOperationException
            // on a data-bound grid.
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
        }
    }
}
