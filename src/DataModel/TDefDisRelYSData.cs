namespace pos.ClientDataModel
{
    /// <summary>
    /// The TDefDisRelYS table of the local database as a DataSet.
    /// </summary>
    public class TDefDisRelYSData : SchemaDataSet
    {
        public TDefDisRelYSData() : base("TDefDisRelYS")
        {
        }
    }
}
