namespace pos.ClientDataModel
{
    /// <summary>
    /// The tc_payway table of the local database as a DataSet.
    /// </summary>
    public class tc_paywayData : SchemaDataSet
    {
        public tc_paywayData() : base("tc_payway")
        {
        }
    }
}
