namespace pos.ClientDataModel
{
    /// <summary>
    /// The tc_attrib table of the local database as a DataSet.
    /// </summary>
    public class tc_attribData : SchemaDataSet
    {
        public tc_attribData() : base("tc_attrib")
        {
        }
    }
}
