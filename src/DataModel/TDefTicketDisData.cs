namespace pos.ClientDataModel
{
    /// <summary>
    /// The TDefTicketDis table of the local database as a DataSet.
    /// </summary>
    public class TDefTicketDisData : SchemaDataSet
    {
        public TDefTicketDisData() : base("TDefTicketDis")
        {
        }
    }
}
