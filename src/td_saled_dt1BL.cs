/*
 * Reads and writes payment-detail rows (td_saled_dt1) through a new td_saled_dt1DA per call,
 * disposed when the call ends. The queries use the parameterless accessor constructor, and the row
 * writes pass false. Two method names here differ from the accessor methods they call.
 */
using System.Data;

using pos.ClientDataModel;
using pos.ClientDataAccess;

namespace pos.ClientLogic
{
	/// <summary>
	///	BusinessLogic class for data access operations
	/// </summary>
public class td_saled_dt1BL
{

	#region Constructors
	public td_saled_dt1BL()
	{
	}
	#endregion

	#region Querry
    /// <summary>
    /// 销售表 SALED DT1 
    /// </summary>
    public td_saled_dt1Data GetDataAll()
    {
        using (td_saled_dt1DA DA = new td_saled_dt1DA())
        {
            return DA.GetDataAll();
        }
    }

    public td_saled_dt1Data GetPayWay(string refno)
    {
        using (td_saled_dt1DA DA = new td_saled_dt1DA())
        {
            // The refno is forwarded without a length or null check, unlike the bill methods.
            return DA.GetPayWay(refno);
        }
    }

    public td_saled_dt1Data QueryHdRefNoByBL(string refNo,string sql)
    {
        using (td_saled_dt1DA DA = new td_saled_dt1DA())
        {
            // Both refNo and the sql string are passed through unchanged to the accessor's
            // QueryHdRefNoBy, and this layer neither builds nor inspects the sql.
            return DA.QueryHdRefNoBy(refNo,sql);
        }
    }
	#endregion
    #region Insert

	#endregion


    #region Update
    public bool InsertRow(DataRow row)
    {
        using (td_saled_dt1DA DA = new td_saled_dt1DA(false))
        {
            return DA.InsertRow(row);
        }
    }
    public bool UpdateRow(DataRow row)
    {
        using (td_saled_dt1DA DA = new td_saled_dt1DA(false))
        {
            return DA.UpdateRow(row);
        }
    }
    public bool DeleteRow(DataRow row)
    {
        using (td_saled_dt1DA DA = new td_saled_dt1DA(false))
        {
            return DA.DeleteRow(row);
        }
    }
    public bool DeleteAll()
    {
        using (td_saled_dt1DA DA = new td_saled_dt1DA(false))
        {
            return DA.DeleteAll();
        }
    }  
	#endregion

    public td_saled_dt1Data GetPayAmount(string dateBegin, string dateEnd, string storeid)
    {
        using (td_saled_dt1DA DA = new td_saled_dt1DA())
        {
            // GetPayAmount calls the accessor's GetPayWayAmount. The date bounds stay strings and
            // are not parsed or ordered here, so their format must be one the accessor accepts.
            return DA.GetPayWayAmount(dateBegin, dateEnd, storeid);
        }
    }
    

}
}
