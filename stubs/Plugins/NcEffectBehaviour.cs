// Stands in for the effect kit's base class NcEffectBehaviour; the client's sample overrides none of its members.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
}
