/// <summary>
/// GMTaskCondition.m_Type: kill monsters (type_monster id), gather objects (type_object id), an event.
/// </summary>
public enum COND_TYPE
{
    CT_MONSTER,
    CT_OBJECT,
    CT_EVENT
}
