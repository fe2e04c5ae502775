// Plays the Unity player's part: creates MainMenu, sets its public fields from name=value arguments
// as the scene would, calls Start once and OnGUI as Unity does, and feeds it the clicks "x y" read
// from standard input, one a line.
using System;
using System.Reflection;
using UnityEngine;

public static class Player
{
    public static void Main(string[] args)
    {
        MainMenu menu = new MainMenu();
        foreach (string arg in args)
        {
            string[] pair = arg.Split('=', 2);
            FieldInfo field = typeof(MainMenu).GetField(pair[0]);
            field.SetValue(menu, Convert.ChangeType(pair[1], field.FieldType));
        }
        Call(menu, "Start");
        Call(menu, "OnGUI");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] point = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            GUI.click = (float.Parse(point[0]), float.Parse(point[1]));
            Call(menu, "OnGUI");
            GUI.click = null;
            if (Application.quitCalled)
                return;
            Call(menu, "OnGUI");
        }
    }

    // Unity finds Start and OnGUI by name, private as they are.
    static void Call(MainMenu menu, string name)
    {
        typeof(MainMenu).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, null);
    }
}
