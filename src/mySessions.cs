/*
 * Process-wide session state kept in static fields. conf and user must be assigned before either
 * title property is read. The two ischanged flags are plain fields that other code sets and
 * checks.
 */
using dev_kiots.Model;

namespace dev_kiots
{
    public static class mySessions
    {
        public static Config conf;
        public static UserVM user;
        public static string get_title_this_text
        {
            get
            {
                return conf.StoreName + "-" + conf.AppName;
            }
        }
        public static string get_title_caption
        {
            get
            {
                return user.Role + ": [" + user.EmployeeCode + "] " + user.FullName;
            }
        }
        public static bool ischanged_danhmuc = false;
        public static bool ischanged_thucdon = false;
    }
}
