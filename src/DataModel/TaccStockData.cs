namespace pos.ClientDataModel
{
    /// <summary>
    /// The TaccStock table of the local database as a DataSet.
    /// </summary>
    public class TaccStockData : SchemaDataSet
    {
        public TaccStockData() : base("TaccStock")
        {
        }
    }
}
