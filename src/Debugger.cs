using System;
using System.Collections.Generic;
using UnityEngine;

//*******************************************************************************
//DEBUGGER
//Writes a debug message to the log.
//*******************************************************************************
public static class Debugger
{
    public static void Print(string message)
    {
        Debug.Log(message);
    }
}
