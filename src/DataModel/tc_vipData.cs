namespace pos.ClientDataModel
{
    /// <summary>
    /// The tc_vip table of the local database as a DataSet.
    /// </summary>
    public class tc_vipData : SchemaDataSet
    {
        public tc_vipData() : base("tc_vip")
        {
        }
    }
}
