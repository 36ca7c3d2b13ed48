/*
 * Switches a panel between three tabs, task, pet and team, by restyling the three top buttons and
 * showing only the matching content object. Start runs init, which looks up each button and
 * content object by child path, but only while its field is still null. Each Show method passes
 * its own button and object as selected and the other two as unselected. UpdateButton flips
 * sprites only on buttons in the wrong state, and EnableObject changes active flags only where
 * needed, so calling the same Show twice changes nothing.
 */
using System;
using UnityEngine;

public class Suspension : MonoBehaviour
{
    GTUIImageButton taskButton;
    GTUIImageButton petButton;
    GTUIImageButton teamButton;

    GameObject taskObj;
    GameObject petObj;
    GameObject teamObj;

    void Start ()
    {
        init();
    }

    void init()
    {
        if(taskButton == null)
        {
            taskButton = transform.Find("top/Image Button (task)").GetComponent<GTUIImageButton>();
        }
        if (petButton == null)
        {
            petButton = transform.Find("top/Image Button (pet)").GetComponent<GTUIImageButton>();
        }
        if (teamButton == null)
        {
            teamButton = transform.Find("top/Image Button (team)").GetComponent<GTUIImageButton>();
        }
        if (taskObj == null)
        {
            taskObj = transform.Find("task").gameObject;
        }
        if (petObj == null)
        {
            petObj = transform.Find("pet").gameObject;
        }
        if (teamObj == null)
        {
            teamObj = transform.Find("team").gameObject;
        }
    }

    void ShowTask()
    {
        UpdateButton(taskButton, new GTUIImageButton[] { petButton, teamButton });
        EnableObject(taskObj, new GameObject[] { petObj, teamObj });
    }

    void ShowPet()
    {
        UpdateButton(petButton, new GTUIImageButton[] { taskButton, teamButton });
        EnableObject(petObj, new GameObject[] { taskObj, teamObj });
    }

    void ShowTeam()
    {
        UpdateButton(teamButton, new GTUIImageButton[] {taskButton, petButton });
        EnableObject(teamObj,new GameObject[] {taskObj, petObj });
    }

    /// <summary>
    /// Swaps the normal and pressed sprites and shows the new normal one, and hover follows it. Two
    /// calls restore normal and pressed, with hover left on the original normal sprite.
    /// </summary>
    void UpdateButton(GTUIImageButton button)
    {
        if (button == null)
            return;

        string normalUrl = button.normalSprite;

        button.normalSprite = button.pressedSprite;
        button.hoverSprite = button.pressedSprite;
        button.target.spriteName = button.pressedSprite;

        button.pressedSprite = normalUrl;
    }

    void UpdateButton(GTUIImageButton selected, params GTUIImageButton[] unselected)
    {
        if(selected != null)
        {
            // A normal sprite ending in 1 marks an unselected button and one ending in 2 a
            // selected one, so the swap runs only to move a button into the wanted state.
            if(selected.normalSprite.EndsWith("1"))
            {
                UpdateButton(selected);
            }
        }

        foreach(GTUIImageButton button in unselected)
        {
            if(button.normalSprite.EndsWith("2"))
            {
                UpdateButton(button);
            }
        }
    }

    void EnableObject(GameObject selected, params GameObject[] unselected)
    {
        if (selected != null)
        {
            // The activeSelf checks skip SetActive on objects already in the wanted state.
            if(!selected.activeSelf)
            {
                selected.SetActive(true);
            }
        }
        foreach(GameObject obj in unselected)
        {
            if(obj.activeSelf)
            {
                obj.SetActive(false);
            }
        }
    }
}
