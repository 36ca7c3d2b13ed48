/// <summary>
/// Keeps a GMID and creates its EquipInfo with that GMID on first access, so later reads return the
/// same instance.
/// </summary>
public class Smithy_Infor
{
    long m_GMID;
    private EquipInfo refineInfo;

    public Smithy_Infor(long gmid)
    {
        m_GMID = gmid;
    }

     public long GMID
     {
         get 
		{ 
			return m_GMID;
		}
     }

    public EquipInfo RefineInfo
    {
        get
        {
            if (refineInfo == null)
            {
                refineInfo = new EquipInfo(GMID);
            }

            return refineInfo;
        }
    }
}
