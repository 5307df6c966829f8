/*
 * Gives callers member (tc_vip) reads, inserts and deletes, each through a new tc_vipDA that is
 * disposed once the call ends. The class has no update method, and only InsertRow checks its
 * argument.
 */
using System.Data;

using pos.ClientDataModel;
using pos.ClientDataAccess;

namespace pos.ClientLogic
{
	/// <summary>
	///	BusinessLogic class for data access operations
	/// </summary>
public class tc_vipBL
{

	#region Constructors
	public tc_vipBL()
	{
	}
	#endregion

	#region Querry
    /// <summary>
    /// 获取所有会员信息
    /// </summary>
    public tc_vipData GetDataAll()
    {
        using (tc_vipDA DA = new tc_vipDA())
        {
            return DA.GetDataAll();
        }
    }
    /// <summary>
    ///获得符合该类型的数据
    /// </summary>
    public tc_vipData GetDataByType(int type)
    {
        using (tc_vipDA DA = new tc_vipDA())
        {
            // The type number is forwarded unchanged; what each value selects is decided by the
            // accessor.
            return DA.GetDataByType(type);
        }
    }
	#endregion
    #region Insert

	#endregion


    #region Update
    public bool InsertRow(DataRow row)
    {
        // A null row returns false without opening an accessor. DeleteRow below has no such check,
        // so a null row reaches its accessor.
        if (row == null)
            return false;
        using (tc_vipDA DA = new tc_vipDA(false))
        {
            return DA.InsertRow(row);
        }
    }
    public bool DeleteRow(DataRow row)
    {
        using (tc_vipDA DA = new tc_vipDA(false))
        {
            return DA.DeleteRow(row);
        }
    }
    public bool DeleteAll()
    {
        using (tc_vipDA DA = new tc_vipDA(false))
        {
            return DA.DeleteAll();
        }
    }
	#endregion
}
}
