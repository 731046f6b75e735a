/*
 * A listing to read later, kept as five strings that the constructor sets once.
 */
namespace Obsalin
{
    /// <summary>A listing found in the results, to be read later.</summary>
    public class LeadTarget
    {
        public string LeadId { get; set; }
        public string Detail { get; set; }
        public string Url { get; set; }
        public string ToolCode { get; set; }
        public string Keyword { get; set; }

        /// <summary>
        /// All five parameters are strings, so arguments swapped by mistake still compile; keep the
        /// order leadId, detail, url, toolCode, keyword.
        /// </summary>
        public LeadTarget(string leadId, string detail, string url, string toolCode, string keyword)
        {
            LeadId = leadId;
            Detail = detail;
            Url = url;
            ToolCode = toolCode;
            Keyword = keyword;
        }
    }
}
