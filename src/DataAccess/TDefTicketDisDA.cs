using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the amount-threshold promotions (TDefTicketDis).
    /// </summary>
    public class TDefTicketDisDA : DataAccessBase<TDefTicketDisData>
    {
        public TDefTicketDisDA()
        {
        }

        public TDefTicketDisDA(bool useShared) : base(useShared)
        {
        }

        /// <summary>
        /// The store's promotions in force at datetime whose threshold (amount) the ticket amount
        /// reaches, highest threshold first.
        /// </summary>
        public TDefTicketDisData GetTicketDis(string store, string datetime, double amount)
        {
            return Fill("SELECT * FROM TDefTicketDis WHERE storeid = @p0 AND " + Period.InForce("@p1")
                + " AND amount <= @p2 ORDER BY amount DESC", store, datetime, amount);
        }
    }
}
