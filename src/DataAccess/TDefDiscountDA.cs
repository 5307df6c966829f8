using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the discount definitions by member type (TDefDiscount).
    /// </summary>
    public class TDefDiscountDA : DataAccessBase<TDefDiscountData>
    {
        public TDefDiscountDA()
        {
        }

        public TDefDiscountDA(bool useShared) : base(useShared)
        {
        }

        /// <summary>
        /// Adds the discount definition (itype, vipname, discount) of each member type in tc_vip
        /// that has none yet; true when a row was added.
        /// </summary>
        public bool Adddiscount()
        {
            return Write(() => Execute("INSERT INTO TDefDiscount (itype, vipname, discount) SELECT itype, vipname, discount"
                + " FROM tc_vip WHERE itype NOT IN (SELECT itype FROM TDefDiscount)") > 0);
        }

        public TDefDiscountData GetDiscount()
        {
            return Fill("SELECT * FROM TDefDiscount ORDER BY itype");
        }

        public TDefDiscountData GetVIPDiscount(string viptype)
        {
            return Fill("SELECT * FROM TDefDiscount WHERE itype = @p0", viptype);
        }
    }
}
