/*
 * Declares two enums, one with two members, one with three.
 */
namespace dev_kiots.Utils
{
    public enum enum_to_do
    {
        Them,
        Sua
    }
    public enum enum_km
    {
        dangkhuyenmai, hethan, khongkhuyenmai
    }
}
