/*
 * Destroys its own GameObject once its position projects outside the screen of the scene camera.
 * Every frame it climbs the parent chain to an ancestor named "scene", takes the Camera on that
 * ancestor's "camera parent/camera" child, and tests the object's screen position against the
 * screen bounds.
 */
using UnityEngine;

public class FTJudgeIsOutOfScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame

	void Update ()
    {
        JudgeIsDelete(this.gameObject);
	}

    private void JudgeIsDelete(GameObject obj)
    {
        Camera temp_camera = null;
        Transform scene_transform = null; 
        // The lookup runs again every frame. Without a "scene" ancestor no camera is found and
        // nothing is destroyed.
        FindInParent(transform, "scene", out scene_transform);
        if (scene_transform != null)
        {
                   scene_transform = scene_transform.Find("camera parent/camera");
                   temp_camera = scene_transform.GetComponent<Camera>();
        }


        if (temp_camera != null)
        {
            Vector3 temp_curr_pos = temp_camera.WorldToScreenPoint(obj.transform.position);

            // Screen coordinates run from 0 to Screen.width and from 0 to Screen.height. A point
            // exactly on an edge is kept.
            if (temp_curr_pos.x < 0 || temp_curr_pos.x > Screen.width)
            {
                Destroy(obj);
            }
            else if (temp_curr_pos.y < 0 || temp_curr_pos.y > Screen.height)
            {
                Destroy(obj);
            }
        }
    }

    /// <summary>
    /// Walks upward recursively and checks root itself first. find is null when the chain ends
    /// without a match.
    /// </summary>
    private void FindInParent(Transform root , string obj_name , out Transform find)
    {
        if (root == null)
        {
            find = null;
            return;
        }
        if (root.name != obj_name)
        {
            if (root.parent != null)
            {
            FindInParent(root.parent, obj_name, out find);
            }
            else
            {
                find = null;
                return;
            }
        }
        else
        {
            find = root;
        }
    }

}
