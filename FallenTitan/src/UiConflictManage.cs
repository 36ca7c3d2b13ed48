/*
 * Keeps one shared registry that maps a string key to a list of strings, created on the first
 * getInitialize call and reachable only through it, since the constructor is private.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UiConflictManage 
{
    private Dictionary<string, List<string>> ui_list;

    private UiConflictManage()
    {
        ui_list = new Dictionary<string, List<string>>();
    }

    static UiConflictManage uiManage = null;

    public static UiConflictManage getInitialize() 
    {
        if (uiManage == null) 
        {
            uiManage = new UiConflictManage();
        }
        
        return uiManage;
    }

    public List<string> getUiConflictList(string key)
    {
        List<string> value;
        // Unknown keys leave value null, so callers get null back.
        ui_list.TryGetValue(key, out value);
        return value;
    }

    public void setUiConflictList(string key, List<string> str_list)
    {
        // Null or empty lists are ignored, so any existing entry for the key stays unchanged.
        if(str_list == null || str_list.Count <= 0)
        {
            return;
        }
        
        List<string> value;
        if(ui_list.TryGetValue(key, out value))
        {
            // Removing first lets Add replace an existing key without throwing.
            ui_list.Remove(key);
            value = null;
        }
        ui_list.Add(key, str_list);
    }
}
