/*
 * Partial class that holds a single integer ID property.
 */
namespace dev_kiots
{
    public partial class Code
    {
        public int ID { get; set; }
    }
}
