/*
 * Builds and returns a new, empty DataTable with five columns: dwEnrollData is typed string and
 * the other four are int. Each call gives a fresh table with no rows.
 */
using System.Data;

namespace AccessUtils
{
    public static class AccessUtils
    {
        public static DataTable GenerateFingerStrTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("dwEnrollNumber", typeof(int));
            dt.Columns.Add("dwBackupNumber", typeof(int));
            dt.Columns.Add("dwMachinePrivilege", typeof(int));
            dt.Columns.Add("dwEnrollData", typeof(string));
            dt.Columns.Add("dwPassword", typeof(int));
            return dt;
        }
    }
}
