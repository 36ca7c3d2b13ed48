using ZalveFen;

namespace FallenTitan
{
    /// <summary>
    /// A monster that stands still and fights back with nothing, such as a box to break; it has
    /// its own blood bar over its head.
    /// </summary>
    public class NoObstacleMonster : Character
    {
        private int m_Id = 0;

        public void initMono()
        {
            base.initMono(GTSceneManager.LAYER.MONSTER, CharacterType.CT_NoobstacleMonster);
        }

        protected override void parseData(PBMessage.GM_RoleEntryInfo data)
        {
            base.parseData(data);
            m_Id = data.id;
            m_TypeId = data.typeId;
        }

        public override int id
        {
            get
            {
                return m_Id;
            }
        }
    }
}
