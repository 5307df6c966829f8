namespace pos.ClientDataModel
{
    /// <summary>
    /// The TDefDisYS table of the local database as a DataSet.
    /// </summary>
    public class TDefDisYSData : SchemaDataSet
    {
        public TDefDisYSData() : base("TDefDisYS")
        {
        }
    }
}
