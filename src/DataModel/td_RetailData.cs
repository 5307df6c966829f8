namespace pos.ClientDataModel
{
    /// <summary>
    /// The day's retail export: its tickets (td_saled), their lines (td_saled_dt) and payments
    /// (td_saled_dt1).
    /// </summary>
    public class td_RetailData : SchemaDataSet
    {
        public td_RetailData() : base("td_saled", "td_saled_dt", "td_saled_dt1")
        {
        }
    }
}
