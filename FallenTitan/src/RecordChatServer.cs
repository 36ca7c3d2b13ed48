/*
 * Voice connection listener whose constructor stores neither argument.
 */
using UnityEngine;
using System;
using FallenTitan;

public class RecordChatServer : FTGameClient.NetStateListner
{
   
    public RecordChatServer(String host, int port) 
    {

	}

}
