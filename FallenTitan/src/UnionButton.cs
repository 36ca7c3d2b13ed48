/*
 * A component that holds job, role id, skill id and level as public integers and has no behavior.
 */
using UnityEngine;

public class UnionButton : MonoBehaviour
{
        public int job;
        public int roleId;
        public int skillId;
        public int lv;
}
