/*
 * Partial class holding only an integer ID, with no other members.
 */
namespace dev_kiots
{
    public partial class Duong
    {
        public int ID { get; set; }
    }
}
