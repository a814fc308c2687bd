using gallatro.Models;
using gallatro.Utils;

namespace gallatro
{
    public partial class FilesComp : UserControl
    {
        private Patient patient;
        private PrinterComp printerComp;

        public FilesComp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists FileRepo's files, which hold the given patient's files.
        /// </summary>
        public void ShowFiles(Patient patient)
        {
            this.patient = patient;
            listFiles.Items.Clear();
            foreach (Models.File file in FileRepo.Instance.GetAll())
            {
                listFiles.Items.Add(file, file.Checked);
            }
        }

        private void listFiles_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ((Models.File)listFiles.Items[e.Index]).Checked = e.NewValue == CheckState.Checked;
        }

        /// <summary>
        /// Saves the checked files in the patient's folder, then shows the printers over the files.
        /// </summary>
        private async void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (Models.File file in FileRepo.Instance.GetAll())
                {
                    if (file.Checked)
                        await Util.Instance.SaveFile(file.Url, patient.PatientId, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // The screen of the last Print has hidden itself; it makes way for the new one.
            printerComp?.Dispose();
            printerComp = new PrinterComp(this);
            printerComp.Dock = DockStyle.Fill;
            Parent.Controls.Add(printerComp);
            printerComp.BringToFront();
            Hide();
        }

        /// <summary>
        /// Shows the files again when the printer screen closes.
        /// </summary>
        public void Activate()
        {
            Show();
        }
    }
}
