using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the system parameters (sys_parm).
    /// </summary>
    public class sys_parmDA : DataAccessBase<sys_parmData>
    {
        public sys_parmDA()
        {
        }

        public sys_parmDA(bool useShared) : base(useShared)
        {
        }

        /// <summary>
        /// The row of one parameter id.
        /// </summary>
        public sys_parmData GetparmIdValue(string pid)
        {
            return Fill("SELECT * FROM sys_parm WHERE parmid = @p0", pid);
        }
    }
}
