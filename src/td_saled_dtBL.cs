/*
 * Gives callers sale-detail (td_saled_dt) queries, reports and row writes, each sent to a new
 * td_saled_dtDA that the using block disposes after the call. The report methods take begin and
 * end dates as strings and return the accessor's data unchanged. The dates are not validated or
 * compared in this layer. Row writes pass false to the accessor constructor, while every query
 * uses the parameterless one.
 */
using System.Data;

using pos.ClientDataModel;
using pos.ClientDataAccess;

namespace pos.ClientLogic
{
	/// <summary>
	///	BusinessLogic class for data access operations
	/// </summary>
public class td_saled_dtBL
{

	#region Constructors
	public td_saled_dtBL()
	{
	}
	#endregion

	#region Querry
    /// <summary>
    /// 1.1.销售表 SALED DT 
    /// 表示查询销售的数据对象
    /// </summary>
    public td_saled_dtData GetDataAll()
    {
        using (td_saled_dtDA DA = new td_saled_dtDA())
        {
            return DA.GetDataAll();
        }
    }

    public td_saled_dtData GetRetailData(string refno)
    {
        using (td_saled_dtDA DA = new td_saled_dtDA())
        {
            // GetRetailData and GetRetailAddStyleNameData both take a refno but call separate
            // accessor methods.
            return DA.GetRetailData(refno);
        }
    }

    public td_saled_dtData GetRetailAddStyleNameData(string refno)
    {
        using (td_saled_dtDA DA = new td_saled_dtDA())
        {
            return DA.GetRetailAddStyleNameData(refno);
        }
    }
	#endregion
    #region Insert

	#endregion


    #region Update
    public bool InsertRow(DataRow row)
    {
        using (td_saled_dtDA DA = new td_saled_dtDA(false))
        {
            return DA.InsertRow(row);
        }
    }
    public bool UpdateRow(DataRow row)
    {
        using (td_saled_dtDA DA = new td_saled_dtDA(false))
        {
            return DA.UpdateRow(row);
        }
    }
    public bool DeleteRow(DataRow row)
    {
        using (td_saled_dtDA DA = new td_saled_dtDA(false))
        {
            return DA.DeleteRow(row);
        }
    }
    public bool DeleteAll()
    {
        using (td_saled_dtDA DA = new td_saled_dtDA(false))
        {
            return DA.DeleteAll();
        }
    }  
	#endregion

    public td_saled_dtData GetSalesRecordByDate(string datebegin,string dateend)
    {
        using (td_saled_dtDA DA = new td_saled_dtDA())
        {
            // The sales, style, operator and sku report methods below share the same date pair and
            // differ only in which accessor method they reach.
            return DA.GetSalesRecordByDate(datebegin, dateend);
        }
    }

    public td_saled_dtData GetStyleRecordByDate(string datebegin, string dateend)
    {
        using (td_saled_dtDA DA = new td_saled_dtDA())
        {
            return DA.GetStyleRecordByDate(datebegin, dateend);
        }
    }

    public td_saled_dtData GetOprRecordByDate(string datebegin, string dateend)
    {
        using (td_saled_dtDA DA = new td_saled_dtDA())
        {
            return DA.GetOprRecordByDate(datebegin, dateend);
        }
    }

    public td_saled_dtData GetSkuRecordByDate(string datebegin, string dateend)
    {
        using (td_saled_dtDA DA = new td_saled_dtDA())
        {
            return DA.GetSkuRecordByDate(datebegin, dateend);
        }
    }

    public td_saled_dtData GetSkuDataByOpr(string datebegin, string dateend,string opr)
    {
        using (td_saled_dtDA DA = new td_saled_dtDA())
        {
            // The opr value is appended after the dates and forwarded unchanged.
            return DA.GetSkuDataByOpr(datebegin, dateend,opr);
        }
    }


    public td_saled_dtData GetFakeSkuRecordByDate(string datebegin, string dateend,double rate)
    {
        using (td_saled_dtDA DA = new td_saled_dtDA())
        {
            // The rate is passed straight through as a double, and no range or sign check is made
            // here.
            return DA.GetFakeSkuRecordByDate(datebegin, dateend, rate);
        }
    }

    public td_saled_dtData GetUnUpQtyToStock()
    {
        using (td_saled_dtDA DA = new td_saled_dtDA())
        {
            // This takes no arguments, so what counts as not yet applied to stock is defined
            // entirely by the accessor.
            return DA.GetUnUpQtyToStock();
        }
    }

    /// <summary>
    /// 根据时间查询DC(RETAIL)报表
    /// </summary>
    public td_saled_dtData GetReportDCRetail(string datebegin, string dateend)
    {
        using (td_saled_dtDA DA = new td_saled_dtDA())
        {
            // Like the other report methods, the two date strings go to the accessor in begin, end
            // order.
            return DA.GetReportDCRetail(datebegin, dateend);
        }
    }
}
}
