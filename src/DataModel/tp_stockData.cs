namespace pos.ClientDataModel
{
    /// <summary>
    /// The tp_stock table of the local database as a DataSet.
    /// </summary>
    public class tp_stockData : SchemaDataSet
    {
        public tp_stockData() : base("tp_stock")
        {
        }
    }
}
