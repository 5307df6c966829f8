/*
 * Gives the sale records in td_saled a logic layer. Each method opens a new td_saledDA in a using
 * block, forwards its arguments and returns the result, so the access object is disposed after
 * every call and no state is kept between calls. The row and data-set writers, DeleteAll,
 * UpdateTransState and both reference-number builders use the td_saledDA(false) constructor, while
 * the other methods use the parameterless one. Two pieces carry logic of their own: the
 * reference-number builders increment the numeric tail of the current maximum number, and
 * GetDaySale totals an amount column.
 */
using System;

using pos.ClientDataAccess;
using pos.ClientDataModel;

namespace pos.ClientLogic
{
    public class td_saledBL
    {
        public td_saledBL()
        {
        }

        /// <summary>
        /// 获得传标销售数据
        /// </summary>
        public td_saledData GetUpData()
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetUpData();
            }

        }

        /// <summary>
        /// 修改传标记为2
        /// </summary>
        public bool UpdateFlag(string refor)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.UpdateFlag(refor);
            }

        }

        public td_saledData GetDataAll()
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetDataAll();
            }
        }

        /// <summary>
        /// This is one of three GetDataRefNo overloads, chosen by argument count. This one passes
        /// the date range and store, the four-argument one adds an operator, and the five-argument
        /// one adds an operator and a reference number.
        /// </summary>
        public td_saledData GetDataRefNo(DateTime sd, DateTime ed, string storeId)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetDataRefNo(sd,ed,storeId);
            }
        }

        public td_saledData GetRecBill()
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetRecBill();
            }
        }

        public td_saledData GetTranDataByDate(DateTime sd, DateTime ed)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetTranDataByDate(sd, ed);
            }
        }

        public td_saledData GetDataQueryRefNo(DateTime sd, DateTime ed, string refno, string storeId)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetDataQueryRefNo(sd, ed,refno, storeId);
            }
        }

        public td_saledData GetDataRefNo(DateTime sd, DateTime ed, string oprator, string storeId)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetDataRefNo(sd,ed,oprator,storeId);
            }
        }

        public string SumQty(string time)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.SumQty(time);
            }
        }

        public td_saledData GetDataRefNo(DateTime sd, DateTime ed,  string oprator, string refno, string storeId)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetDataRefNo(sd, ed, oprator, refno,storeId);
            }
        }

        /// <summary>
        /// The public name ends in Id, but the call goes to da.GetByState.
        /// </summary>
        public td_saledData GetByStateId(string stateId)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetByState(stateId);
            }
        }

        public td_saledData GetVipData(string vip)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetVipData(vip);
            }
        }

        public td_saledData GetHangUpData()
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetHangUpData();
            }
        }

        /// <summary>
        /// 获取挂单信息
        /// </summary>
        /// <returns></returns>
        public td_saledData GetHDAllStateBL()
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetHDAllState();
            }
        }

        /// <summary>
        /// 获取退货所有信息
        /// </summary>
        /// <returns></returns>
        public td_saledData GetHDAllReturnedBL()
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetHDAllReturned();
            }
        }

        /// <summary>
        /// 获取挂单、退货根据票号信息
        /// </summary>
        /// <param name="refNo"></param>
        /// <returns></returns>
        public td_saledData GetHDALLDTBL(string refNo)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetHDALLDT(refNo);
            }
        }

        /// <summary>
        /// 修改挂单、退货状态
        /// </summary>
        /// <param name="refNo"></param>
        /// <returns></returns>
        public bool UpdateHdStateBL(string refNo)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.UpdateHdState(refNo);
            }
        }


        public td_saledData GetDataByRefNo(string refno)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetDataByRefNo(refno);
            }
        }

        /// <summary>
        /// Despite its Get name, this returns the access layer's bool rather than data.
        /// </summary>
        public bool GetDataByReMark(string refno,string remark)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetDataByReMark(refno,remark);
            }
        }

        /// <summary>
        /// This overload passes a date, while the parameterless GetHangUpData passes nothing.
        /// </summary>
        public td_saledData GetHangUpData(DateTime dt)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetHangUpData(dt);
            }
        }

        public td_saledData GetRetialData(DateTime dt)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetRetialData(dt);
            }
        }


        /// <summary>
        /// 取得结账后的数据进行补传
        /// </summary>
        /// <param name="trans"></param>
        /// <returns></returns>
        public td_saledData GetDataByTransState(int trans)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetDataByTransState(trans);
            }
        }

        public td_saledData GetBillDataToMart(DateTime dt)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetBillDataToMart(dt);
            }
        }

        /// <summary>
        /// The write methods from here on open the access object with the false argument, unlike
        /// the reads above.
        /// </summary>
        public bool InsertRow(System.Data.DataRow row)
        {
            using (td_saledDA da = new td_saledDA(false))
            {
                return da.InsertRow(row);
            }
        }

        public bool UpdateRow(System.Data.DataRow row)
        {
            using (td_saledDA da = new td_saledDA(false))
            {
                return da.UpdateRow(row);
            }
        }

        public bool DeleteRow(System.Data.DataRow row)
        {
            using (td_saledDA da = new td_saledDA(false))
            {
                return da.DeleteRow(row);
            }
        }

        public bool UpdateQtyAmountRow(System.Data.DataRow row)
        {
            using (td_saledDA da = new td_saledDA(false))
            {
                return da.UpdateQtyAmountRow(row);
            }
        }

        public bool InsertData(System.Data.DataSet data)
        {
            using (td_saledDA da = new td_saledDA(false))
            {
                return da.InsertData(data);
            }
        }

        public bool DeleteAll()
        {
            using (td_saledDA da = new td_saledDA(false))
            {
                return da.DeleteAll();
            }
        }
        
        /// <summary>
        /// The caller's DataSet and date are passed straight through, and the result type is
        /// td_RetailData, not td_saledData.
        /// </summary>
        public td_RetailData GetRetialDataBydt(System.Data.DataSet ds, DateTime dt)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetRetialDataBydt(ds, dt);
            }
        }

        public td_RetailData GetRetialDataDtBydt(System.Data.DataSet ds, DateTime dt)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetRetialDataDtBydt(ds, dt);
            }
        }

        public td_RetailData GetRetialDataPayWayBydt(System.Data.DataSet ds, DateTime dt)
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetRetialDataPayWayBydt(ds, dt);
            }
        }

        /// <summary>
        /// Builds the next local reference number from the highest existing one. When none exists,
        /// it falls back to a value from the parameters and pads the numeric part to seven digits.
        /// </summary>
        public string GetNewLocalRefNo(string prefix, int ilength)
        {
            using (td_saledDA da = new td_saledDA(false))
            {
                // The first branch continues from existing rows, and the else branch handles the
                // very first number.
                if (da.IsHasRows(prefix, ilength))
                {
                    string strMaxRefno = da.GetLocalMaxRefNo(prefix, ilength);
                    // An empty maximum yields an empty string, so callers get no number rather
                    // than an exception.
                    if (strMaxRefno == string.Empty)
                        return "";
                    // Everything after the prefix is taken as the numeric part, so the stored
                    // maximum must start with this prefix.
                    string strMaxRefno1 = strMaxRefno.Substring(prefix.Length, strMaxRefno.Length - prefix.Length);
                    // Only the last seven characters are kept. For example, "000001234" becomes
                    // "0001234".
                    if (strMaxRefno1.Length > 7)
                        strMaxRefno1 = strMaxRefno1.Substring(strMaxRefno1.Length - 7, 7);
                    // int.Parse throws a FormatException if the kept characters are not all
                    // digits.
                    int iMaxRefno = int.Parse(strMaxRefno1);
                    iMaxRefno++;
                    // The number is re-padded to the width of the old tail. For example, tail
                    // "0000123" parses to 123, increments to 124, gets four zeros and gives prefix
                    // + "0000124". For "9999999", the result 10000000 is longer, so no padding is
                    // added and eight digits follow the prefix.
                    if (iMaxRefno.ToString().Length < strMaxRefno1.Length)
                    {
                        int iLength = strMaxRefno1.Length - iMaxRefno.ToString().Length;
                        string strTemp = string.Empty;
                        for (int i = 0; i < iLength; i++)
                            strTemp += "0";
                        strMaxRefno1 = strTemp + iMaxRefno.ToString();
                    }
                    else
                        strMaxRefno1 = iMaxRefno.ToString();
                    return prefix + strMaxRefno1;
                }
                else//是第一条单号时
                {
                    // A returned "0" marks that no earlier number exists.
                    string MaxRefNo = da.GetMaxRefNoFromParms();
                    // With no earlier number the result is prefix + "0000001": six zeros, then 1.
                    if (MaxRefNo == "0")
                    {
                        int ilen = 7;
                        string strTemp = string.Empty;
                        for (int j = 0; j < ilen - 1; j++)
                            strTemp += "0";//六位为0的字符串
                        return prefix + strTemp + "1";
                    }
                    else
                    {
                        // The last seven characters of MaxRefNo are parsed, so it must be at least
                        // seven characters long, or Substring throws.
                        int iMaxRefno = int.Parse(MaxRefNo.Substring(MaxRefNo.Length - 7, 7)) + 1;
                        string str = string.Empty;
                        // This pads to a fixed seven digits. For example, 42 gets five zeros and
                        // gives prefix + "0000042".
                        for (int i = 0; i < 7 - iMaxRefno.ToString().Length; i++)
                            str += "0";
                        MaxRefNo = iMaxRefno.ToString();
                        return prefix + str + MaxRefNo;
                    }
                }
            }
        }

        /// <summary>
        /// Like GetNewLocalRefNo, but the numeric width is the ilength argument rather than seven,
        /// and there is no fallback to the parameters.
        /// </summary>
        public string GetNewLocalRefNoGen(string prefix, int ilength)
        {
            using (td_saledDA da = new td_saledDA(false))
            {
                string strMaxRefno = da.GetLocalMaxRefNo(prefix, ilength);
                // With no existing number it returns prefix plus ilength − 1 zeros and a 1. For
                // example, ilength 5 gives prefix + "00001".
                if (strMaxRefno == string.Empty)
                {
                    string strTemp = string.Empty;
                    for (int i = 0; i < ilength - 1; i++)
                        strTemp += "0";
                    return prefix + strTemp + "1";
                }
                // Takes the last ilength characters regardless of the prefix. The stored number
                // must be at least ilength long, or Substring throws.
                string strMaxRefno1 = strMaxRefno.Substring(strMaxRefno.Length - ilength, ilength);
                if (strMaxRefno1.Length > ilength)
                    strMaxRefno1 = strMaxRefno1.Substring(strMaxRefno1.Length - ilength, ilength);
                int iMaxRefno = int.Parse(strMaxRefno1);
                iMaxRefno++;
                // Pads back to ilength digits. For example, "P00042" with ilength 5 gives tail
                // "00042", then 43, which becomes "00043" and returns "P00043".
                if (iMaxRefno.ToString().Length < strMaxRefno1.Length)
                {
                    int iLength = strMaxRefno1.Length - iMaxRefno.ToString().Length;
                    string strTemp = string.Empty;
                    for (int i = 0; i < iLength; i++)
                        strTemp += "0";
                    strMaxRefno1 = strTemp + iMaxRefno.ToString();
                }
                else
                    strMaxRefno1 = iMaxRefno.ToString();
                return prefix + strMaxRefno1;
            }
        }


        public bool UpdateTransState(int trans, string refno)
        {
            using (td_saledDA da = new td_saledDA(false))
            {
                return da.UpdateTransState(trans, refno);
            }
        }

        public td_saledData GetTransData()
        {
            using (td_saledDA da = new td_saledDA())
            {
                return da.GetTransData();
            }
        }

        /// <summary>
        /// Returns the day's sales total for a store by summing t_amount over the td_saled table
        /// returned by the access layer.
        /// </summary>
        public double GetDaySale(string date, string store)
        {
            using (td_saledDA da = new td_saledDA())
            {
                System.Data.DataSet ds = da.GetDaySale(date, store);
                // A null DataSet or a missing td_saled table gives 0 instead of an exception.
                if (ds == null || ds.Tables["td_saled"] == null)
                    return 0.0;
                double sums = 0.00;
                foreach (System.Data.DataRow dr in ds.Tables["td_saled"].Rows)
                {
                    // Deleted rows are skipped, because reading a column of a deleted DataRow
                    // throws DeletedRowInaccessibleException.
                    if (dr.RowState != System.Data.DataRowState.Deleted)
                    {
                        // Each amount goes through its string form, so a DBNull or non-numeric
                        // value makes double.Parse throw.
                        sums += double.Parse(dr["t_amount"].ToString());
                    }
                }
                return sums;
            }
        }
    }

}
