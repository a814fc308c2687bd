/*
 * Wraps the account endpoints under BASE_URL: log in, refresh tokens and fetch a user's printer
 * list, all through the RestClient from IService. LoginUserAsync builds a User from the login
 * reply. RefreshTokenAsync replaces that User's IdToken and RefreshToken and returns the same
 * object. GetUser fills in PrintersWin. The last two set a Bearer header on the client's
 * DefaultRequestHeaders, which stays on that client object for any later request sent through it.
 */
using gallatro.Models;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using static gallatro.Service.IService;

namespace gallatro.Service
{
    public class UserService : IService
    {        
        /// <summary>
        /// Sends the username as "email" and the password as "pass". Any failure (a non-success
        /// status, a network error, or a reply missing a field on the read path) is logged and
        /// rethrown as the same credential message, so callers can't tell these causes apart.
        /// </summary>
        public static async Task<User> LoginUserAsync(string username, string password)
        {
            User user;
            try
            {
                var payload = new
                {
                    email = username,
                    pass = password
                };

                var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(payload), System.Text.Encoding.UTF8, "application/json");

                var response = await RestClient.PostAsync($"{BASE_URL}user/login", content);

                // A non-success status throws here and is handled by the catch below.
                response.EnsureSuccessStatusCode();
                if (response.IsSuccessStatusCode)
                {
                    Console.WriteLine(">>>>>");
                    var contents = await response.Content.ReadAsStringAsync();                    
                    dynamic data = JObject.Parse(contents);

                    // The fields come from data.result: sub gives Id, idToken.jwtToken gives
                    // IdToken, and refreshToken.token gives RefreshToken. For example, name "Ana"
                    // and family_name "Ruiz" give the Name "Ana Ruiz".
                    user = new User()
                    {
                        Email = username,
                        Id = (string)data?.data.result.idToken.payload.sub,
                        IdToken = (string)data?.data.result.idToken.jwtToken,
                        RefreshToken = (string)data?.data.result.refreshToken.token,
                        Name = (string)(data?.data.result.idToken.payload.name + " " + data?.data.result.idToken.payload.family_name)
                    };
                    Console.WriteLine(user);
                }
                else
                {
                    throw new Exception("Invalid User Name or Password!");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw new Exception("Invalid User Name or Password!");
            }

            return user;

        }

        /// <summary>
        /// Sends the stored RefreshToken, authorised with the current IdToken. The reply's tokens
        /// sit under data.data rather than login's data.result. Both tokens are overwritten on the
        /// passed-in user, and any failure is rethrown with a generic message.
        /// </summary>
        public static async Task<User> RefreshTokenAsync(User user)
        {
            try
            {
                var payload = new
                {
                    ip_refreshToken = user.RefreshToken
                };

                var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(payload), System.Text.Encoding.UTF8, "application/json");

                var http = RestClient;

                http.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", user.IdToken);
                var response = await http.PostAsync($"{BASE_URL}user/refreshToken", content);

                response.EnsureSuccessStatusCode();
                if (response.IsSuccessStatusCode)
                {
                    Console.WriteLine(">>>>>");
                    var contents = await response.Content.ReadAsStringAsync();
                    dynamic data = JObject.Parse(contents);

                    if (null != user)
                    {
                        user.IdToken = (string)data?.data.data.idToken.jwtToken;
                        user.RefreshToken = (string)data?.data.data.refreshToken.token;
                    }
                }
                else
                {
                    throw new Exception("Error trying to refresh tokens!");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw new Exception("Error trying to refresh tokens!");
            }

            return user;

        }

        /// <summary>
        /// Unlike the other two methods, errors are only logged, not rethrown. On failure the user
        /// comes back with PrintersWin unchanged.
        /// </summary>
        public static async Task<User> GetUser(string access_key, User user)
        {
            try
            {

                var http = RestClient;
                http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", access_key);
                var response = await http.GetAsync($"{BASE_URL}user/get");

                response.EnsureSuccessStatusCode();
                if (response.IsSuccessStatusCode)
                {
                    var contents = await response.Content.ReadAsStringAsync();

                    dynamic data = JObject.Parse(contents);

                    Console.WriteLine(data?.data.result);
                    // Converts the JSON array at data.result.PrintersWin into a string array and
                    // replaces the user's list.
                    user.PrintersWin = (data?.data.result.PrintersWin).ToObject<string[]>();
                }
                else
                {
                    throw new Exception("Error! Error getting tutorial!");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return user;
        }
    }
}
