using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the payment methods (tc_payway).
    /// </summary>
    public class tc_paywayDA : DataAccessBase<tc_paywayData>
    {
        public tc_paywayDA()
        {
        }

        public tc_paywayDA(bool useShared) : base(useShared)
        {
        }

        /// <summary>
        /// The payment methods in use.
        /// </summary>
        public override tc_paywayData GetDataAll()
        {
            return Fill("SELECT * FROM tc_payway WHERE state = 1 ORDER BY paywayid");
        }

        /// <summary>
        /// The payment methods in use but the cash card.
        /// </summary>
        public tc_paywayData GetDataNoCashCard()
        {
            return Fill("SELECT * FROM tc_payway WHERE state = 1 AND iscashcard = 0 ORDER BY paywayid");
        }

        /// <summary>
        /// Every payment method, in use or not.
        /// </summary>
        public tc_paywayData GetDataFull()
        {
            return Fill("SELECT * FROM tc_payway ORDER BY paywayid");
        }
    }
}
