/*
 * A file entry listed by its name in the files list, with its address and check state.
 */
namespace gallatro.Models
{
    public class File
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public bool Checked { get; set; }
    }
}
