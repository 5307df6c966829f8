using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the sales staff (tc_stuff).
    /// </summary>
    public class tc_stuffDA : DataAccessBase<tc_stuffData>
    {
        public tc_stuffDA()
        {
        }

        public tc_stuffDA(bool useShared) : base(useShared)
        {
        }

        public tc_stuffData GetDataByStore(string store)
        {
            return Fill("SELECT * FROM tc_stuff WHERE storeid = @p0 ORDER BY stuffid", store);
        }

        /// <summary>
        /// The staff of the POS's own store.
        /// </summary>
        public tc_stuffData GetDataByStore()
        {
            return Fill("SELECT * FROM tc_stuff WHERE storeid = " + OwnStore + " ORDER BY stuffid");
        }

        public tc_stuffData GetStuffByStore()
        {
            return GetDataByStore();
        }

        public tc_stuffData GetStuffByStore(string storeid)
        {
            return GetDataByStore(storeid);
        }

        public tc_stuffData GetDataById(string empid)
        {
            return Fill("SELECT * FROM tc_stuff WHERE stuffid = @p0", empid);
        }

        /// <summary>
        /// The highest staff id of the store; null when it has none.
        /// </summary>
        public string GetLastId(string storeId)
        {
            return (string)Scalar("SELECT MAX(stuffid) FROM tc_stuff WHERE storeid = @p0", storeId);
        }

        /// <summary>
        /// The name of the staff member; null when there is none.
        /// </summary>
        public string GetStuffInfo(string empId)
        {
            return (string)Scalar("SELECT stuffname FROM tc_stuff WHERE stuffid = @p0", empId);
        }

        public string GetStuffInfo(string empId, string storeId)
        {
            return (string)Scalar("SELECT stuffname FROM tc_stuff WHERE stuffid = @p0 AND storeid = @p1", empId, storeId);
        }

        /// <summary>
        /// The name of the cashier (sys_user) with that id.
        /// </summary>
        public string GetSysuserInfo(string empId)
        {
            return (string)Scalar("SELECT username FROM sys_user WHERE userid = @p0", empId);
        }

        /// <summary>
        /// The name of the salesperson of the POS's own store.
        /// </summary>
        public string GetSleasName(string salesId)
        {
            return (string)Scalar("SELECT stuffname FROM tc_stuff WHERE stuffid = @p0 AND storeid = " + OwnStore, salesId);
        }
    }
}
