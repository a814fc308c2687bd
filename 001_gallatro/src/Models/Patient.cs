/*
 * A patient listed by name, with the id used to fetch its files.
 */
namespace gallatro.Models
{
    public class Patient
    {
        public string PatientId { get; set; }
        public string Name { get; set; }
    }
}
