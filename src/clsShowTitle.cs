/*
 * Looks up menu titles and subtitles by data type and subtype in one shared table, which is loaded
 * from ClsFileFormatControl on first access and then reused; every lookup goes through MenuTitles.
 */
namespace Control.DORREVIK
{
    public class clsShowTitle
    {
        static System.Data.DataTable dtmenuTitles;
        public clsShowTitle()
        {           
        }
        public static System.Data.DataTable MenuTitles 
        {
            get
            {
                // Loads only once, so later calls reuse the same table and do not see changes to
                // the source.
                if (dtmenuTitles == null)
                {
                    ClsFileFormatControl ctrl = new ClsFileFormatControl();
                    dtmenuTitles = ctrl.getFileFormatShowTitle();
                }
                return dtmenuTitles;
            }
        }
        public static System.Data.DataRow[] getTypes(int type) 
        {
            return MenuTitles.Select("datatype ="+type.ToString());
        }
        public static string getTypeName(int type) 
        {
            System.Data.DataRow[] drs=null;
            // For type 3 the filter is "datatype =3". Only the first matching row's menutitle is
            // used, and no match gives an empty string.
            drs = MenuTitles.Select("datatype ="+type.ToString());
            string strname = string.Empty;
            if (drs != null && drs.Length > 0) 
            {
                strname = drs[0]["menutitle"].ToString();
            }
            return strname;
        }
        public static System.Data.DataRow[] getSubType(int type,int subtype) 
        {
            return MenuTitles.Select("datatype =" + type.ToString() + " and subtype=" + subtype.ToString());
        }
        public static string getSubTypeName(int type,int subtype) 
        {
            System.Data.DataRow[] drs=null;
            // Both columns must match, as in "datatype =3 and subtype=1". No match returns an
            // empty string.
            drs = MenuTitles.Select("datatype =" + type.ToString() + " and subtype=" + subtype.ToString());
            string strname = string.Empty;
            if (drs != null && drs.Length>0 )
            {
                strname=drs[0]["subtitle"].ToString();
            }
            return strname;
        }
    }
}
