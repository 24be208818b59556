/*
 * Settings row with StoreName and AppName. frmConfig edits the first one.
 */
namespace dev_kiots
{
    public partial class Config
    {
        public int ID { get; set; }
        public string StoreName { get; set; }
        public string AppName { get; set; }
    }
}
