/*
 * Left-hand patient list. It pages through the patients and, when one is chosen, fetches that
 * patient's files and hands the patient to FilesComp. The paging state lives in PatientRepo's last
 * key, which AddPatients reads after each page to decide whether More stays visible.
 */
using gallatro.Models;
using gallatro.Service;

namespace gallatro.views.panels
{
    public partial class PatientsPanel : UserControl
    {
        /// <summary>
        /// Shows the files of the chosen patient.
        /// </summary>
        public FilesComp FilesComp;

        public PatientsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null last_key lists every patient kept so far; a key adds the page after it.
        /// </summary>
        public async Task AddPatients(string last_key)
        {
            try
            {
                // Items are appended and never replaced, so each More click extends the list.
                listPatients.Items.AddRange((await ExportService.GetPatientsAsync(UserRepo.Instance.Get().IdToken, last_key)).ToArray());
                btnMore.Visible = PatientRepo.Instance.GetLastKey() != null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async void btnMore_Click(object sender, EventArgs e)
        {
            await AddPatients(PatientRepo.Instance.GetLastKey());
        }

        private async void listPatients_SelectedIndexChanged(object sender, EventArgs e)
        {
            Patient patient = (Patient)listPatients.SelectedItem;
            // SelectedItem is null when the selection is cleared.
            if (patient == null)
                return;
            try
            {
                // ShowFiles runs only if this fetch did not throw.
                await ExportService.GetFilesAsync(UserRepo.Instance.Get().IdToken, patient.PatientId, null);
                FilesComp.ShowFiles(patient);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
