/*
 * Holds one shared list of patients and the paging key for the next page, created lazily under a
 * lock on the first read of Instance.
 */
namespace gallatro.Models
{
    public class PatientRepo
    {
        private static PatientRepo singleton = null;
        private static readonly object padlock = new object();
        public static PatientRepo Instance
        {
            get
            {
                lock (padlock)
                {
                    if (singleton == null)
                        singleton = new PatientRepo();
                    return singleton;
                }
            }
        }
        private List<Patient> patients = new List<Patient>();
        /// <summary>
        /// PatientsPanel reads this key: null hides the More button, and any other value is passed
        /// back to fetch the next page.
        /// </summary>
        private string lastKey;
        public Patient Get(string patient_id)
        {
            // Returns the first patient with an equal id, or null when none matches.
            return patients.Find(p => p.PatientId == patient_id);
        }
        public void Add(Patient patient)
        {
            patients.Add(patient);
        }
        public List<Patient> GetAll()
        {
            return patients;
        }
        public void SetLastKey(string last_key)
        {
            lastKey = last_key;
        }
        public string GetLastKey()
        {
            return lastKey;
        }
    }
}
