/*
 * Fetches patient and file lists from the export service and caches them in the PatientRepo and
 * FileRepo singletons. Patients are paged: each response's last_key is stored in PatientRepo for
 * the next call, and a call with a null key starts from the first page. File fetching empties
 * FileRepo first, so it holds only the requested patient's files. Both methods set the bearer
 * token on the shared IService.RestClient, so the token stays on it for later requests.
 */
using gallatro.Models;
using gallatro.views.panels;
using System.Net;
using System.Net.Http.Headers;

namespace gallatro.Service
{
    public class ExportService : IService
    {
        public static async Task<List<Patient>> GetPatientsAsync(string access_key, string last_key)
        {
            List<Patient>? patients;
            try
            {
                HttpClient http = IService.RestClient;
                // The header goes on the shared client's default headers, so it is sent on every
                // later request through that client until it is replaced.
                http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", access_key);

                // A non-null key is escaped before going into the query, so a key such as "a/b" is
                // sent as "a%2Fb". A null key requests the first page.
                HttpResponseMessage response = await http.GetAsync(last_key != null ? (IService.BASE_URL + "export-service/exports?last_key=" + Uri.EscapeDataString(last_key)) : (IService.BASE_URL + "export-service/exports"));

                // A non-2xx status throws here. The catch below logs the message and rethrows a
                // generic error.
                response.EnsureSuccessStatusCode();

                if(response.IsSuccessStatusCode)
                {
                    // Get service response
                    string jsonData = await response.Content.ReadAsStringAsync();
                    // The response is expected to nest the list and the paging key as
                    // data.result.data and data.result.last_key.
                    dynamic data = Newtonsoft.Json.Linq.JObject.Parse(jsonData);

                    // Deserialize
                    Console.WriteLine(data?.data.result.data);

                    patients = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Patient>>(
                        data?.data.result.data.ToString()
                    );

                    // Patients already cached are collected first and removed after the loop,
                    // because removing them inside the indexed loop would shift the remaining
                    // indices.
                    List<Patient> patientsToRemove = new List<Patient>();

                    for (int i = 0; i < patients.Count; i++)
                    {
                        // check whether patient is already exist
                        Patient? cachedPatient = PatientRepo.Instance.Get(patients[i].PatientId);
                        // For an id already in the repo, the cached instance is kept and the
                        // fetched one is dropped.
                        if (cachedPatient == null)
                        {
                            // if not exist, put to repo
                            PatientRepo.Instance.Add(patients[i]);
                        }
                        else
                        {
                            // if exist, remove patient from the list
                            patientsToRemove.Add(patients[i]);
                        }
                    }

                    // if exist remove patient from the list
                    for (int i = 0; i < patientsToRemove.Count; i++)
                    {
                        patients.Remove(patientsToRemove[i]);
                    }
                    
                    // Cache last key
                    if (data?.data.result.last_key != null)
                    {
                        // The stored key is the cursor for the next page. Null marks that no
                        // further page was reported.
                        PatientRepo.Instance.SetLastKey(data?.data.result.last_key.ToString());
                    }
                    else
                    {
                        PatientRepo.Instance.SetLastKey(null);
                    }
                }
                else
                {
                    throw new Exception("Error! Error getting patient list!");
                }
            }
            catch(Exception e) 
            {
                Console.WriteLine(e.Message);
                // Callers get only this generic message; the original exception is printed but not
                // attached.
                throw new Exception("Error! Error getting patient list!");
            }
            // A paged call returns only the patients that were new to the cache. A first-page call
            // returns the whole cache, including earlier pages.
            if(last_key != null)
            {
                return patients;
            }
            else
            {
                return PatientRepo.Instance.GetAll();
            }
        }

        public static async Task<List<Models.File>> GetFilesAsync(string access_key, string patient_id, string last_key)
        {
            try
            {
                // Clear cache
                FileRepo.Instance.Clear();

                HttpClient http = IService.RestClient;
                http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", access_key);

                HttpResponseMessage response = await http.GetAsync(IService.BASE_URL + "export-service/exports/" + patient_id);

                response.EnsureSuccessStatusCode();

                if (response.IsSuccessStatusCode)
                {
                    // Get service response
                    string jsonData = await response.Content.ReadAsStringAsync();
                    dynamic data = Newtonsoft.Json.Linq.JObject.Parse(jsonData);

                    // Deserialize
                    Console.WriteLine(data?.data.result.data);

                    List<Models.File> files = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Models.File>>(
                        data?.data.result.data.ToString()
                    );

                    for (int i = 0; i < files.Count; i++)
                    {
                        FileRepo.Instance.Add(files[i]);
                    }
                }
                else
                {
                    throw new Exception("Error! Error getting file list!");
                }
            }
            catch(Exception e )
            {
                Console.WriteLine(e.Message);
                throw new Exception("Error! Error getting file list!");
            }
            return FileRepo.Instance.GetAll();
        }
    }
}
