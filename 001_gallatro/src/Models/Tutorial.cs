namespace gallatro.Models
{
    public class Tutorial
    {
        public string Code { get; set; }
        /// <summary>
        /// A JSON string; Util.GetTutorialURL reads its "english" list.
        /// </summary>
        public string Data { get; set; }
    }
}
