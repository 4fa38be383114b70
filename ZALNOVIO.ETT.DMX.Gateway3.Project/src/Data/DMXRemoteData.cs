
/*
 * Holds one DMXGroupCollection, which the constructor creates empty before any caller uses it.
 */
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
    public class DMXRemoteData
    {
        public DMXGroupCollection m_DMXGroupCollection;

        public DMXRemoteData()
        {
            m_DMXGroupCollection = new DMXGroupCollection();
        }
    }
}
