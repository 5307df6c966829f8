/*
 * Saves and removes sale bills through td_saledBillDA, which receives the header, item and payment
 * DataSets together in one call. The second SaveBillData overload adds a fourth payment set. Every
 * method passes false to the accessor constructor and refuses empty input before opening it.
 */
using System.Data;

using pos.ClientDataModel;
using pos.ClientDataAccess;

namespace pos.ClientLogic
{
	/// <summary>
	///	BusinessLogic class for data access operations
	/// </summary>
public class td_saledBillBL
{

	#region Constructors
	public td_saledBillBL()
	{
	}
	#endregion

	#region Querry
	#endregion
    #region Insert

	#endregion

    /// <summary>
    /// 销售结帐，保存，自动删除预售单信息
    /// 如果是退货，要删除预售单
    /// </summary>
    public bool SaveBillData(DataSet mainData,DataSet skuData,DataSet payData)
    {
        // If any one of the three sets is null, the method returns false and nothing is saved. The
        // sets are not checked for content.
        if (mainData == null || skuData == null || payData == null)
            return false;
        using (td_saledBillDA DA = new td_saledBillDA(false))
        {
            return DA.SaveBillData(mainData, skuData, payData);
        }
    }

    public bool DeleteBillByRefNo(string refno)
    {
        // Only a zero-length refno is refused; " " passes because nothing is trimmed, and a null
        // refno throws here.
        if (refno.Length == 0)
            return false;
        using (td_saledBillDA DA = new td_saledBillDA(false))
        {
            return DA.DeleteBillByRefNo(refno);
        }
    }


    /// <summary>
    /// 预售单保存
    /// </summary>
    public bool SaveBillData(DataSet mainData, DataSet skuData, DataSet payData,DataSet payYsData)
    {
        // This overload also requires payYsData; a null fourth set returns false even if the other
        // three are present.
        if (mainData == null || skuData == null || payData == null||payYsData==null)
            return false;
        using (td_saledBillDA DA = new td_saledBillDA(false))
        {
            return DA.SaveBillData(mainData, skuData, payData, payYsData);
        }
    } 

    public bool DeleteBillByRefNoYS(string refno)
    {
        if (refno.Length == 0)
            return false;
        using (td_saledBillDA DA = new td_saledBillDA(false))
        {
            return DA.DeleteBillByRefNoYS(refno);
        }
    }
    

}
}
