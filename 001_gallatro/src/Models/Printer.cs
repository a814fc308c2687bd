/*
 * A printer offered to the user: remote image and logo addresses, their downloaded local paths,
 * and whether it is enabled.
 */
namespace gallatro.Models
{
    public class Printer
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool IsEnabled { get; set; }
        public string ImageFile { get; set; }
        public string ImageFileLocal { get; set; }
        public string LogoFile { get; set; }
        public string LogoFileLocal { get; set; }
        public string CommandWin { get; set; }
    }
}
