/*
 * Returns a tutorial by code from TutorialRepo when it is there, otherwise fetches it from the
 * tutorial service with a bearer token and stores the result in the repo.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using gallatro.Models;
using System.Net.Http.Headers;

namespace gallatro.Service;

public class TutorialService
{
    public static async Task<Tutorial> GetTutorialAsync(string access_key, string code)
    {
        Tutorial tutorial;
        try
        {
            // A repo hit returns without a request and without touching the client's headers.
            tutorial = TutorialRepo.Instance.Get(code);
            if (tutorial != null)
                return tutorial;
            HttpClient http = IService.RestClient;
            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", access_key);
            var response = await http.GetAsync(IService.BASE_URL + "tutorial/tutorial/" + code);
            response.EnsureSuccessStatusCode();
            if (response.IsSuccessStatusCode)
            {
                var contents = await response.Content.ReadAsStringAsync();
                dynamic data = JObject.Parse(contents);
                Console.WriteLine(data?.data.result);
                // The tutorial is taken from the response's data.result node; a null result is
                // returned but not stored.
                tutorial = JsonConvert.DeserializeObject<Tutorial>(data?.data.result.ToString());
                if (tutorial != null)
                {
                    TutorialRepo.Instance.Add(tutorial);
                }
            }
            else
            {
                throw new Exception("Error! Error getting tutorial!");
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
            // Errors are logged, then replaced by this generic exception; the original exception
            // is not attached.
            throw new Exception("Error! Error getting tutorial!");
        }
        return tutorial;
    }
}
