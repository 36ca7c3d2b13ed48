/*
 * Holds an activity id paired with a duration value.
 */
using UnityEngine;

public class limtactivetyorder {
    public int activityid;
    public long timedur;
}
