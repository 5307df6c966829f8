namespace pos.ClientDataModel
{
    /// <summary>
    /// The tc_custlevelbrand table of the local database as a DataSet.
    /// </summary>
    public class tc_custlevelbrandData : SchemaDataSet
    {
        public tc_custlevelbrandData() : base("tc_custlevelbrand")
        {
        }
    }
}
