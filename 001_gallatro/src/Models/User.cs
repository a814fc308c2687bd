/*
 * The signed-in account: identity, password, session tokens, and the ids of the printers assigned
 * to it.
 */
namespace gallatro.Models
{
    public class User
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string IdToken { get; set; }
        public string RefreshToken { get; set; }
        public string[] PrintersWin { get; set; }
    }
}
