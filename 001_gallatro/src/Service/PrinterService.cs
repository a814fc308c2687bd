/*
 * Loads the printer list from the printer service with a bearer token and stores it in
 * PrinterRepo, adding printers whose Id appears in the user's PrintersWin first and marking them
 * enabled. The token goes onto the shared client's default headers, so it stays set for later
 * requests through that client.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using gallatro.Models;
using System.Net.Http.Headers;

namespace gallatro.Service;

public class PrinterService : IService
{
    public static async Task<List<Printer>> GetPrintersAsync(string access_key, string last_key, User user)
    {
        try
        {
            string[] printersWin;
            // A null user or an empty PrintersWin leaves the array empty, so no printer is
            // enabled.
            if (user != null && user.PrintersWin != null && user.PrintersWin.Length > 0)
                printersWin = user.PrintersWin;
            else
                printersWin = new string[0];
            HttpClient http = IService.RestClient;
            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", access_key);
            var response = await http.GetAsync(IService.BASE_URL + "printer-service/printer/all");
            response.EnsureSuccessStatusCode();
            if (response.IsSuccessStatusCode)
            {
                var contents = await response.Content.ReadAsStringAsync();
                dynamic data = JObject.Parse(contents);
                Console.WriteLine(data?.data.result);
                // The body is read as an object whose data.result holds the printer array; that
                // node is turned back into text and deserialized.
                List<Printer> printers = JsonConvert.DeserializeObject<List<Printer>>(data?.data.result.ToString());
                for (int i = 0; i < printers.Count; i++)
                    if (printersWin.Contains(printers[i].Id))
                    {
                        printers[i].IsEnabled = true;
                        PrinterRepo.Instance.Add(printers[i]);
                    }
                for (int i = 0; i < printers.Count; i++)
                    if (!printersWin.Contains(printers[i].Id))
                    {
                        PrinterRepo.Instance.Add(printers[i]);
                    }
            }
            else
            {
                throw new Exception("Error! Error getting printer list!");
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
            // Any failure, including a non-success status thrown by EnsureSuccessStatusCode, is
            // logged and rethrown with this generic message.
            throw new Exception("Error! Error getting printer list!");
        }
        return PrinterRepo.Instance.GetAll();
    }
}
