/*
 * Gives callers style-price (tc_styleprice) lookups and writes, each handled by a new
 * tc_stylepriceDA in a using block so that no accessor outlives a call. Queries take sku text with
 * a store, or a buyer id with a local sku or serial, and return the accessor's data unchanged.
 * This class adds an UpdateDataByDataSet path beside the DataSet insert and delete methods. All
 * three DataSet methods refuse a set without a tc_styleprice table. The single-row writes pass
 * false to the accessor constructor.
 */
using System.Data;

using pos.ClientDataModel;
using pos.ClientDataAccess;

namespace pos.ClientLogic
{
	/// <summary>
	///	BusinessLogic class for data access operations
	/// </summary>
public class tc_stylepriceBL
{

	#region Constructors
	public tc_stylepriceBL()
	{
	}
	#endregion

	#region Querry

    /// <summary>
    /// 获取所有的价格链信息
    /// </summary>
    public tc_stylepriceData GetDataAll()
    {
        using (tc_stylepriceDA DA = new tc_stylepriceDA())
        {
            return DA.GetDataAll();
        }
    }

    /// <summary>
    /// 表示零售价格客户款色码查询主表的数据
    /// </summary>
    /// <returns>表示零售价格客户款色码查询主表的数据</returns>
    public tc_stylepriceData GetDataBySku(string skuText, string store)
    {
        using (tc_stylepriceDA DA = new tc_stylepriceDA())
        {
            // GetDataBySku, GetDataBySkuFromBuyerId and GetDataBySkuAll take the same two
            // arguments but call three different accessor methods, so the choice between them is
            // made entirely by which method the caller uses.
            return DA.GetDataBySku(skuText, store);
        }
    }

    /// <summary>
    /// 表示零售价格客户款色码查询主表的数据
    /// </summary>
    /// <returns>表示零售价格客户款色码查询主表的数据</returns>
    public tc_stylepriceData GetDataBySkuFromBuyerId(string skuText, string store)
    {
        using (tc_stylepriceDA DA = new tc_stylepriceDA())
        {
            return DA.GetDataBySkuFromBuyerId(skuText, store);
        }
    }

    /// <summary>
    /// 表示零售价格客户款色码查询主表的数据
    /// </summary>
    /// <returns>表示零售价格客户款色码查询主表的数据</returns>
    public tc_stylepriceData GetDataBySkuAll(string skuText, string store)
    {
        using (tc_stylepriceDA DA = new tc_stylepriceDA())
        {
            return DA.GetDataBySkuAll(skuText, store);
        }
    }  
	#endregion
    #region Insert

	#endregion


    #region Update
    public bool InsertRow(DataRow row)
    {
        using (tc_stylepriceDA DA = new tc_stylepriceDA(false))
        {
            // The row is passed on without a null check, so any null handling is up to the
            // accessor.
            return DA.InsertRow(row);
        }
    }
    public bool UpdateRow(DataRow row)
    {
        using (tc_stylepriceDA DA = new tc_stylepriceDA(false))
        {
            return DA.UpdateRow(row);
        }
    }
    public bool DeleteRow(DataRow row)
    {
        using (tc_stylepriceDA DA = new tc_stylepriceDA(false))
        {
            return DA.DeleteRow(row);
        }
    }
    public bool DeleteAll()
    {
        using (tc_stylepriceDA DA = new tc_stylepriceDA(false))
        {
            return DA.DeleteAll();
        }
    }
    public bool InsertDataByDataSet(DataSet data)
    {
        if (data == null || data.Tables["tc_styleprice"] == null)
            return false;
        using (tc_stylepriceDA DA = new tc_stylepriceDA())
        {
            return DA.InsertDataByDataSet(data);
        }
    }
    /// <summary>
    /// Guarded like the insert and delete methods: a null set, or one missing the tc_styleprice
    /// table, returns false before an accessor is created.
    /// </summary>
    public bool UpdateDataByDataSet(DataSet data)
    {
        if (data == null || data.Tables["tc_styleprice"] == null)
            return false;
        using (tc_stylepriceDA DA = new tc_stylepriceDA())
        {
            return DA.UpdateDataByDataSet(data);
        }
    }
    public bool DelelteDataByDataSet(DataSet data)
    {
        if (data == null || data.Tables["tc_styleprice"] == null)
            return false;
        using (tc_stylepriceDA DA = new tc_stylepriceDA())
        {
            // The method name matches the accessor's DelelteDataByDataSet spelling exactly, so
            // renaming one requires renaming the other.
            return DA.DelelteDataByDataSet(data);
        }
    }

    #endregion



    /// <summary>
    /// 用品牌 customerno 查询 款码
    /// </summary>
    public tc_stylepriceData GetDataByLocalSku(string buyerid, string sku)
    {
        using (tc_stylepriceDA DA = new tc_stylepriceDA())
        {
            // The argument order is buyer id first, then sku, and it is kept when forwarding.
            return DA.GetDataByLocalSku(buyerid, sku);
        }
    }

    /// <summary>
    /// 用品牌 customerno 查询 款
    /// </summary>
    public tc_stylepriceData GetDataByLocalSerial(string buyerid, string serial)
    {
        using (tc_stylepriceDA DA = new tc_stylepriceDA())
        {
            return DA.GetDataByLocalSerial(buyerid, serial);
        }
    }

    public tc_stylepriceData GetStorePriceBystyle(string store, string style)
    {
        using (tc_stylepriceDA da = new tc_stylepriceDA())
        {
            // The casing of this method's name differs from the accessor's GetStorePriceByStyle,
            // which is the method it calls; store and style keep their order.
            return da.GetStorePriceByStyle(store, style);
        }
    }
}
}
