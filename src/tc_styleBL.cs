/*
 * Gives callers style (tc_style) queries and writes by handing each call to a freshly created
 * tc_styleDA that is disposed when the call ends. The class keeps no state between calls. The sku,
 * style and fuzzy-text queries pass their string through untouched, and any matching rules live in
 * the accessor. Row writes and GetArrtibName pass false to the accessor constructor, while the
 * whole-table read and the DataSet methods do not.
 */
using System.Data;

using pos.ClientDataModel;
using pos.ClientDataAccess;

namespace pos.ClientLogic
{
	/// <summary>
	///	BusinessLogic class for data access operations
	/// </summary>
public class tc_styleBL
{

	#region Constructors
	public tc_styleBL()
	{
	}
	#endregion

	#region Querry

    /// <summary>
    /// 表示获取款式链的主表信息 
    /// </summary>
    public tc_styleData GetDataAll()
    {
        using (tc_styleDA DA = new tc_styleDA())
        {
            return DA.GetDataAll();
        }
    }

    /// <summary>
    /// 根据款色码查询款式链主表的数据（款号）
    /// </summary>
    /// <param name="sku">构造款色码</param>
    /// <returns>表示款色码头部数据的对象</returns>
    public tc_styleData GetDataBySku(string sku)
    {
        using (tc_styleDA DA = new tc_styleDA())
        {
            // The sku is not trimmed or checked here, so an empty or null value reaches the
            // accessor as given.
            return DA.GetDataBySku(sku);
        }
    }

    /// <summary>
    /// 根据构造款式查询款式链主表的数据（只查询编码字段）
    /// </summary>
    /// <param name="style">构造款式</param>
    /// <returns>表示款式头部的对象</returns>
    public tc_styleData GetDataByStyle(string style)
    {
        using (tc_styleDA DA = new tc_styleDA())
        {
            return DA.GetDataByStyle(style);
        }
    }

    /// <summary>
    /// 模糊查询款式链主表的数据
    /// </summary>
    /// <param name="vstyle">模糊款式</param>
    /// <returns>表示款式头部的对象</returns>
    public tc_styleData GetDataByVagueText(string vstyle)
    {
        using (tc_styleDA DA = new tc_styleDA())
        {
            // No wildcard or pattern characters are added in this layer; vstyle goes to the
            // accessor exactly as received.
            return DA.GetDataByVagueText(vstyle);
        }
    }
	#endregion
    #region Insert

	#endregion


    #region Update
    public bool InsertRow(DataRow row)
    {
        using (tc_styleDA DA = new tc_styleDA(false))
        {
            return DA.InsertRow(row);
        }
    }
    public bool UpdateRow(DataRow row)
    {
        using (tc_styleDA DA = new tc_styleDA(false))
        {
            return DA.UpdateRow(row);
        }
    }
    public bool DeleteRow(DataRow row)
    {
        using (tc_styleDA DA = new tc_styleDA(false))
        {
            return DA.DeleteRow(row);
        }
    }
    public bool DeleteAll()
    {
        using (tc_styleDA DA = new tc_styleDA(false))
        {
            return DA.DeleteAll();
        }
    }
    public bool InsertDataByDataSet(DataSet data)
    {
        // A DataSet that lacks a table named tc_style returns false without opening an accessor.
        // Other tables in the set are not checked.
        if (data == null || data.Tables["tc_style"] == null)
            return false;
        using (tc_styleDA DA = new tc_styleDA())
        {
            return DA.InsertDataByDataSet(data);
        }
    }
    public bool DeleteDataByDataSet(DataSet data)
    {
        if (data == null || data.Tables["tc_style"] == null)
            return false;
        using (tc_styleDA DA = new tc_styleDA())
        {
            return DA.DeleteDataByDataSet(data);
        }
    }

    #endregion

    #region 款式资料其他操作

    public string GetArrtibName(string ArrtibCode, string ArrtibId)
    {
        using (tc_styleDA DA = new tc_styleDA(false))
        {
            // Both codes are forwarded in the same order they were received, and the accessor's
            // string is returned as is.
            return DA.GetArrtibName(ArrtibCode, ArrtibId);
        }
    }

    #endregion
}
}
