using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the cashiers (sys_user).
    /// </summary>
    public class sys_userDA : DataAccessBase<sys_userData>
    {
        public sys_userDA()
        {
        }

        public sys_userDA(bool useShared) : base(useShared)
        {
        }

        public sys_userData GetDataByStore(string store)
        {
            return Fill("SELECT * FROM sys_user WHERE storeid = @p0", store);
        }

        public sys_userData GetDataByUserId(string userId)
        {
            return Fill("SELECT * FROM sys_user WHERE userid = @p0", userId);
        }

        /// <summary>
        /// The login check: the user belongs to the store and has at least the right parm.
        /// </summary>
        public bool GetUserByUserIdAndStore(string userId, string store, int parm)
        {
            return Scalar("SELECT 1 FROM sys_user WHERE userid = @p0 AND storeid = @p1 AND userlevel >= @p2",
                userId, store, parm) != null;
        }

        /// <summary>
        /// The user's flag for changing prices at the till; null for an unknown user.
        /// </summary>
        public string getIsPosChgAdj(string userId)
        {
            return (string)Scalar("SELECT isposchgadj FROM sys_user WHERE userid = @p0", userId);
        }
    }
}
