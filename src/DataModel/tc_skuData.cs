namespace pos.ClientDataModel
{
    /// <summary>
    /// The tc_sku table of the local database as a DataSet.
    /// </summary>
    public class tc_skuData : SchemaDataSet
    {
        public tc_skuData() : base("tc_sku")
        {
        }
    }
}
