namespace pos.ClientDataModel
{
    /// <summary>
    /// The tc_customer table of the local database as a DataSet.
    /// </summary>
    public class tc_customerData : SchemaDataSet
    {
        public tc_customerData() : base("tc_customer")
        {
        }
    }
}
