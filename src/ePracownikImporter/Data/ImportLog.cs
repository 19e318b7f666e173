/*
 * Holds one import log row as five strings, with CreatedTime also kept as text.
 */
namespace ePracownikImporter.Data
{
    public class ImportLog
    {
        public string Employee { get; set; }
        public string OperationType { get; set; }
        public string Eventdates { get; set; }
        public string EventName { get; set; }
        public string CreatedTime { get; set; }
    }
}
