/*
 * Loads FileFormatShowTitle.xml from the application's base directory and returns its first table.
 */
namespace Control.DORREVIK
{
    public class ClsFileFormatControl
    {
        public System.Data.DataTable getFileFormatShowTitle()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.ReadXml(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "FileFormatShowTitle.xml"));
            // Throws if the XML produced no table.
            return ds.Tables[0];
        }
    }
}
