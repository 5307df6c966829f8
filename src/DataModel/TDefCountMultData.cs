namespace pos.ClientDataModel
{
    /// <summary>
    /// The TDefCountMult table of the local database as a DataSet.
    /// </summary>
    public class TDefCountMultData : SchemaDataSet
    {
        public TDefCountMultData() : base("TDefCountMult")
        {
        }
    }
}
