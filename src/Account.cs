namespace Obsalin
{
    /// <summary>The host's account that one plugin instance serves.</summary>
    public class Account
    {
        public string Code { get; set; }
        public int Id { get; set; }
    }
}
