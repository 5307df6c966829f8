/*
 * Does the same work as td_saled_dt1BL but for the presale payment rows, through td_saled_dt1ysDA,
 * with a fresh accessor in a using block for each call. Queries use the parameterless constructor,
 * and row writes pass false.
 */
using System.Data;

using pos.ClientDataModel;
using pos.ClientDataAccess;

namespace pos.ClientLogic
{
	/// <summary>
	///	BusinessLogic class for data access operations
	/// </summary>
public class td_saled_dt1ysBL
{

	#region Constructors
	public td_saled_dt1ysBL()
	{
	}
	#endregion

	#region Querry
    /// <summary>
    /// 销售表 预售单 SALED DT1 
    /// </summary>
    public td_saled_dt1ysData GetDataAll()
    {
        using (td_saled_dt1ysDA DA = new td_saled_dt1ysDA())
        {
            return DA.GetDataAll();
        }
    }

    public td_saled_dt1ysData GetPayWay(string refno)
    {
        using (td_saled_dt1ysDA DA = new td_saled_dt1ysDA())
        {
            // The refno reaches the accessor unchecked, so empty or null handling is the
            // accessor's.
            return DA.GetPayWay(refno);
        }
    }
	#endregion
    #region Insert

	#endregion


    #region Update
    public bool InsertRow(DataRow row)
    {
        using (td_saled_dt1ysDA DA = new td_saled_dt1ysDA(false))
        {
            return DA.InsertRow(row);
        }
    }
    public bool UpdateRow(DataRow row)
    {
        using (td_saled_dt1ysDA DA = new td_saled_dt1ysDA(false))
        {
            return DA.UpdateRow(row);
        }
    }
    public bool DeleteRow(DataRow row)
    {
        using (td_saled_dt1ysDA DA = new td_saled_dt1ysDA(false))
        {
            // The row is forwarded as is; this layer does not check it for null or for its row
            // state.
            return DA.DeleteRow(row);
        }
    }
    public bool DeleteAll()
    {
        using (td_saled_dt1ysDA DA = new td_saled_dt1ysDA(false))
        {
            return DA.DeleteAll();
        }
    }  
	#endregion

    public td_saled_dt1ysData GetPayAmount(string dateBegin, string dateEnd, string storeid)
    {
        using (td_saled_dt1ysDA DA = new td_saled_dt1ysDA())
        {
            // This calls the accessor's GetPayWayAmount with the date strings in begin, end, store
            // order, unparsed.
            return DA.GetPayWayAmount(dateBegin, dateEnd, storeid);
        }
    }
    

}
}
