/*
 * Tests whether the database can be reached by opening the kiot_dbEntities connection once.
 */
using System.Windows.Forms;

namespace dev_kiots.Utils
{
    class myTextBox
    {
    }

    public class myDb
    {
        public static bool TestConnection()
        {
            using (kiot_dbEntities db = new kiot_dbEntities())
            {
                var connection = db.Database.Connection;
                // Any exception while opening becomes false rather than propagating, and the using
                // block disposes the context on both paths.
                try
                {
                    connection.Open();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
