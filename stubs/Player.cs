// Stand-in for the Unity player: creates the scripts named on the command line, calls their Awake,
// then draws a frame at start and after each line of standard input, that line being the frame's input.
using System;
using System.Reflection;
using UnityEngine;

public static class Player
{
    public static void Main(string[] args)
    {
        MonoBehaviour[] scripts = Array.ConvertAll(args, name => (MonoBehaviour)Activator.CreateInstance(Type.GetType(name)));
        Run("Awake", "", scripts);
        string input = "";
        while (input != null)
        {
            Run("OnGUI", input, scripts);
            input = Console.ReadLine();
        }
    }

    public static void Run(string method, string input, params MonoBehaviour[] scripts)
    {
        GUI.input = input;
        GUI.count = 0;
        foreach (MonoBehaviour script in scripts)
        {
            try
            {
                script.GetType().GetMethod(method)?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }
}
