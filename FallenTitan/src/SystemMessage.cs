/*
 * Keeps a static, index-addressed list of text messages, each with an interval value, shared by
 * all callers.
 */
using UnityEngine;

using System.Collections.Generic;

public class SystemMessage{
	
	private static List<SystemMessage> messageList = new List<SystemMessage>();
	
	private string text;
	private uint intervalTime;
	
	public SystemMessage(string text, uint intervalTime) {
		this.text = text;
		this.intervalTime = intervalTime;
	}
	
	public string GetText() {
		return text;
	}
	
	public uint GetIntervalTime() {
		return intervalTime;
	}
	
	public static void Add(int index, string text, uint intervalTime) {
		SystemMessage message = new SystemMessage(text, intervalTime);
		// Insert accepts positions 0 through Count; Add(0, ...) puts a message first and shifts
		// the others up.
		messageList.Insert(index, message);
	}
	
	public static void Delete(int index) {
		// Removes exactly one message at index and shifts later messages down by one.
		messageList.RemoveRange(index, 1);
	}

    public static void ClearSystemMessage()
    {
        messageList.Clear();
    }
	
	public static int GetMessageLength() {
		return messageList.Count;
	}
	
	public static SystemMessage GetMessageByIndex(int index) {
		// Indices out of range return null instead of throwing, and GetMessage passes that null
		// on.
		if (index < 0 || index >= messageList.Count) {
			return null;
		}
		return messageList[index];
		
	}
	
	public static string GetMessage(int index) {
		SystemMessage message = GetMessageByIndex(index);
		if(message == null) {
			return null;
		}
		
		return message.text;
	}
}
