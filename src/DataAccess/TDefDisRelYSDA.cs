using pos.ClientDataAccess.DABase;
using pos.ClientDataModel;

namespace pos.ClientDataAccess
{
    /// <summary>
    /// Data access for the styles that the pre-sale discount types cover (TDefDisRelYS).
    /// </summary>
    public class TDefDisRelYSDA : DataAccessBase<TDefDisRelYSData>
    {
        public TDefDisRelYSDA()
        {
        }

        public TDefDisRelYSDA(bool useShared) : base(useShared)
        {
        }

        public TDefDisRelYSData GetDataByDisType(string distype)
        {
            return Fill("SELECT * FROM TDefDisRelYS WHERE distype = @p0 ORDER BY style", distype);
        }
    }
}
