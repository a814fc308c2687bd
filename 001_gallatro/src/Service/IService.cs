/*
 * Supplies one shared HttpClient and a base URL, taken from GALLATRO_BASE_URL when set, for
 * service requests.
 */
using System.Net.Http;

namespace gallatro.Service;

public interface IService
{
    public static string BASE_URL { get; }
    public static HttpClient RestClient { get; }

    static IService()
    {
        BASE_URL = Environment.GetEnvironmentVariable("GALLATRO_BASE_URL") ?? "https://api.printhub.example/";
        RestClient = new HttpClient();
    }
}
