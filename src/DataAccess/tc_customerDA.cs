using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the members (tc_customer). The look-ups without "1" match the key exactly;
    /// GetDataByVipName, GetDataByVipID1 and GetDataByPhone1 find the rows that contain the text.
    /// </summary>
    public class tc_customerDA : DataAccessBase<tc_customerData>
    {
        public tc_customerDA()
        {
        }

        public tc_customerDA(bool useShared) : base(useShared)
        {
        }

        public tc_customerData GetDataByCardNo(string cardNo)
        {
            return Fill("SELECT * FROM tc_customer WHERE cardno = @p0", cardNo);
        }

        public tc_customerData GetDataByVipNo(string vipno)
        {
            return Fill("SELECT * FROM tc_customer WHERE vipno = @p0 ORDER BY cardno", vipno);
        }

        public tc_customerData GetDataByVipName(string vipname)
        {
            return Fill("SELECT * FROM tc_customer WHERE instr(vipname, @p0) > 0 ORDER BY cardno", vipname);
        }

        public tc_customerData GetDataByVipID(string vipid)
        {
            return Fill("SELECT * FROM tc_customer WHERE vipid = @p0 ORDER BY cardno", vipid);
        }

        public tc_customerData GetDataByVipID1(string vipid)
        {
            return Fill("SELECT * FROM tc_customer WHERE instr(vipid, @p0) > 0 ORDER BY cardno", vipid);
        }

        public tc_customerData GetDataByPhone(string phonenum)
        {
            return Fill("SELECT * FROM tc_customer WHERE phone = @p0 ORDER BY cardno", phonenum);
        }

        public tc_customerData GetDataByPhone1(string phone)
        {
            return Fill("SELECT * FROM tc_customer WHERE instr(phone, @p0) > 0 ORDER BY cardno", phone);
        }

        /// <summary>
        /// Whether the caller's SQL condition on tc_customer finds a member.
        /// </summary>
        public bool CheckVipCondition(string cmdText)
        {
            return Scalar("SELECT 1 FROM tc_customer WHERE " + cmdText) != null;
        }

        /// <summary>
        /// Whether the card exists and is for that store or for every store (storeid NULL or '').
        /// </summary>
        public bool chkVipRange(string cardno, string storeid)
        {
            return Scalar("SELECT 1 FROM tc_customer WHERE cardno = @p0 AND (storeid IS NULL OR storeid = '' OR storeid = @p1)",
                cardno, storeid) != null;
        }
    }
}
