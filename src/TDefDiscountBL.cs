/*
 * Passes discount calls through to TDefDiscountDA, opening and disposing one access object per
 * call. Adddiscount returns the access layer's bool, and the two getters return TDefDiscountData.
 */
using pos.ClientDataAccess;
using pos.ClientDataModel;

namespace pos.ClientLogic
{
    public class TDefDiscountBL
    {
        public TDefDiscountBL()
        {
        }

        // 添加一个discount
        public bool Adddiscount()
        {
            using (TDefDiscountDA da = new TDefDiscountDA())
            {
                return da.Adddiscount();
            }
        }

        public TDefDiscountData GetDiscount()
        {
            using (TDefDiscountDA da = new TDefDiscountDA())
            {
                return da.GetDiscount();
            }
        }
        /// <summary>
        /// The viptype string is handed to the access layer unchanged.
        /// </summary>
        public TDefDiscountData GetVIPDiscount(string viptype)
        {
            using (TDefDiscountDA da = new TDefDiscountDA())
            {
                return da.GetVIPDiscount(viptype);
            }
        }
    }
}
