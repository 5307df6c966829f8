namespace pos.ClientDataModel
{
    /// <summary>
    /// The tc_posdiscount table of the local database as a DataSet.
    /// </summary>
    public class tc_posdiscountData : SchemaDataSet
    {
        public tc_posdiscountData() : base("tc_posdiscount")
        {
        }
    }
}
