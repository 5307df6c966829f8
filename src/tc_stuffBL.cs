/*
 * Gives callers staff (tc_stuff) lookups and writes by forwarding each call to a new tc_stuffDA
 * and returning its result unchanged. The class holds no fields, so each call opens its own
 * accessor inside a using block, which disposes it when the call returns or throws. Reads and the
 * DataSet methods use the parameterless accessor constructor, while single-row writes and the
 * string lookups pass false. Only GetDataById and the two DataSet methods check their input before
 * any accessor is created.
 */
using System;
using System.Data;

using pos.ClientDataModel;
using pos.ClientDataAccess;

namespace pos.ClientLogic
{
	/// <summary>
	///	BusinessLogic class for data access operations
	/// </summary>
public class tc_stuffBL
{

	#region Constructors
	public tc_stuffBL()
	{
	}
	#endregion

	#region Querry



    /// <summary>
    /// 获取所有的营业员的信息
    /// </summary>
    public tc_stuffData GetDataAll()
    {
        // The result is taken from the accessor before the using block disposes it, so callers
        // still get the data after the accessor is gone.
        using (tc_stuffDA DA = new tc_stuffDA())
        {
            return DA.GetDataAll();
        }
    }  

    // <summary>
    // 根据partner  获取所有的营业员信息
    // </summary>
    public tc_stuffData GetDataByStore(string Store)
    {
        using (tc_stuffDA DA = new tc_stuffDA())
        {
            return DA.GetDataByStore(Store);
        }
    }

    /// <summary>
    /// 根据登录用户获取连接的partner的营业员
    /// </summary>
    public tc_stuffData GetDataByStore()
    {
        // This overload takes no store, so it reads no login state here; whichever store is used
        // is chosen inside the accessor.
        using (tc_stuffDA DA = new tc_stuffDA())
        {
            return DA.GetDataByStore();
        }
    }

    /// <summary>
    /// 根据登录用户获取连接的partner的营业员
    /// </summary>
    public tc_stuffData GetStuffByStore()
    {
        // This calls the accessor's GetStuffByStore, which is a separate accessor method from the
        // GetDataByStore called above.
        using (tc_stuffDA da = new tc_stuffDA())
        {
            return da.GetStuffByStore();
        }
    }

    /// <summary>
    /// 根据storeid获取营业员
    /// </summary>
    /// <param name="storeid">storeid</param>
    /// <returns>tc_stuffData</returns>
    public tc_stuffData GetStuffByStore(string storeid)
    {
        using (tc_stuffDA da = new tc_stuffDA())
        {
            return da.GetStuffByStore(storeid);
        }
    }

    /// <summary>
    /// 根据营业员的工号获取的营业员信息
    /// </summary>
    public tc_stuffData GetDataById(string empid)
    {
        // Trim makes a whitespace-only id count as empty: for "  " Trim gives "", whose length is
        // 0, so the method returns null without opening an accessor. A null empid throws here. The
        // untrimmed id is what gets passed on.
        if (empid.Trim().Length <= 0)
            return null;
        using (tc_stuffDA DA = new tc_stuffDA())
        {
            return DA.GetDataById(empid);
        }
    }
	#endregion
    #region Insert

	#endregion


    #region Update
    public bool InsertRow(DataRow row)
    {
        // The write methods pass false to the accessor constructor, unlike the reads, and return
        // the accessor's success flag unchanged.
        using (tc_stuffDA DA = new tc_stuffDA(false))
        {
            return DA.InsertRow(row);
        }
    }
    public bool UpdateRow(DataRow row)
    {
        using (tc_stuffDA DA = new tc_stuffDA(false))
        {
            return DA.UpdateRow(row);
        }
    }
    public bool DeleteRow(DataRow row)
    {
        using (tc_stuffDA DA = new tc_stuffDA(false))
        {
            return DA.DeleteRow(row);
        }
    }
    public bool DeleteAll()
    {
        using (tc_stuffDA DA = new tc_stuffDA(false))
        {
            return DA.DeleteAll();
        }
    }
    public bool InsertDataByDataSet(DataSet data)
    {
        // DataSet.Tables[name] returns null when no table has that name, so a set without a
        // tc_stuff table returns false before any accessor opens.
        if (data == null || data.Tables["tc_stuff"] == null)
            return false;
        using (tc_stuffDA DA = new tc_stuffDA())
        {
            return DA.InsertDataByDataSet(data);
        }
    }
    public bool DeleteDataByDataSet(DataSet data)
    {
        if (data == null || data.Tables["tc_stuff"] == null)
            return false;
        using (tc_stuffDA DA = new tc_stuffDA())
        {
            return DA.DeleteDataByDataSet(data);
        }
    }
	#endregion

    #region 员工其他语句操作

    /// <summary>
    /// 返回最新的ID
    /// </summary>
    public string GetLastId(string storeId)
    {
        using (tc_stuffDA DA = new tc_stuffDA(false))
        {
            return DA.GetLastId(storeId);
        }
    }

    /// <summary>
    /// 获取单个员工信息
    /// </summary>
    public  string GetStuffInfo(string empId, string storeId)
    {
        using (tc_stuffDA DA = new tc_stuffDA(false))
        {
            return DA.GetStuffInfo(empId, storeId);
        }
    }

    public string GetSysuserInfo(string empId)
    {
        using (tc_stuffDA DA = new tc_stuffDA(false))
        {
            return DA.GetSysuserInfo(empId);
        }
    }

    /// <summary>
    /// Unlike the overload above, this one supplies no store id, so any store filtering is left to
    /// the accessor.
    /// </summary>
    public string GetStuffInfo(string empId)
    {
        using (tc_stuffDA DA = new tc_stuffDA(false))
        {
            return DA.GetStuffInfo(empId);
        }
    }

    public string GetSleasName(string SleasId)
    {
        using (tc_stuffDA DA = new tc_stuffDA(false))
        {
            return DA.GetSleasName(SleasId);
        }
    }
    #endregion
}
}
