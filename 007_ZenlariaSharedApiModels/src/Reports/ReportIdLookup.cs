 /*
  * Names a table with its id and name columns, plus an integer id.
  */
 using System.Text.Json;

 namespace Zenlaria.Shared.Api.Models.Reports
 {
    public class ReportIdLookup
    {
        public int Id { get; set; }
        public string Table { get; set; }
        public string IdColumn { get; set; }
        public string NameColumn { get; set; }
    }


}
