namespace pos.ClientDataModel
{
    /// <summary>
    /// The tc_store table of the local database as a DataSet.
    /// </summary>
    public class tc_storeData : SchemaDataSet
    {
        public tc_storeData() : base("tc_store")
        {
        }
    }
}
