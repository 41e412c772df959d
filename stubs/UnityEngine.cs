// Stand-in for the Unity engine, its master server and its network: only the members that src/ calls.
// The GUI is the console; the master server is a folder of entry files in the temp folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace UnityEngine;

public class MonoBehaviour
{
    public static void print(object message)
    {
        Console.WriteLine(message);
    }
}

public struct Rect
{
    /// <summary>
    /// Arguments are ignored in this stub and nothing is stored, unlike Unity's Rect, which keeps
    /// its position and size.
    /// </summary>
    public Rect(float x, float y, float width, float height)
    {
    }
}

public static class Screen
{
    /// <summary>
    /// Fixed at 640 here, while Unity gives the current screen width.
    /// </summary>
    public static int width = 640;
}

public static class Application
{
    public static bool isWebPlayer = false;
}

public static class GUI
{
    internal static string input = "";
    internal static int count;

    internal static int Draw(string kind, string text)
    {
        Console.WriteLine(++count + " " + kind + ": " + text);
        return count;
    }

    public static void Box(Rect position, string text)
    {
        Draw("Box", text);
    }

    public static void Label(Rect position, string text)
    {
        Draw("Label", text);
    }

    public static string TextField(Rect position, string text)
    {
        string typed = Draw("TextField", text) + " ";
        return input.StartsWith(typed) ? input.Substring(typed.Length) : text;
    }
}

public static class GUILayout
{
    public static void BeginHorizontal()
    {
    }

    public static void EndHorizontal()
    {
    }

    public static void Space(float pixels)
    {
    }

    public static void FlexibleSpace()
    {
    }

    public static void Label(string text)
    {
        GUI.Draw("Label", text);
    }

    public static bool Button(string text)
    {
        return GUI.Draw("Button", text).ToString() == GUI.input;
    }
}

public class HostData
{
    public string gameName;
    public string comment;
    public string[] ip;
    public int port;
    public int playerLimit;
    public int connectedPlayers;
}

public static class MasterServer
{
    static string folder = Path.Combine(Path.GetTempPath(), "MasterServer");
    static HostData[] hosts = new HostData[0];

    internal static string Entry(int port)
    {
        return Path.Combine(folder, port.ToString());
    }

    public static void RegisterHost(string gameType, string gameName, string comment)
    {
        Directory.CreateDirectory(folder);
        File.WriteAllLines(Entry(Network.port), new[] { gameType, gameName, comment, Network.connections.ToString() });
    }

    public static void RequestHostList(string gameType)
    {
        List<HostData> found = new List<HostData>();
        Directory.CreateDirectory(folder);
        foreach (string file in Directory.GetFiles(folder))
        {
            string[] lines = File.ReadAllLines(file);
            if (lines[0] == gameType)
            {
                found.Add(new HostData { gameName = lines[1], comment = lines[2], playerLimit = int.Parse(lines[3]), connectedPlayers = lines.Length - 4, ip = new[] { "127.0.0.1" }, port = int.Parse(Path.GetFileName(file)) });
            }
        }
        // The list is ready as soon as RequestHostList returns here, while in Unity PollHostList
        // only gives hosts after the master server answers.
        hosts = found.ToArray();
    }

    public static HostData[] PollHostList()
    {
        return hosts;
    }
}

public static class Network
{
    internal static int port;
    internal static int connections;

    /// <summary>
    /// Always false in this stub, while Unity checks the machine's own addresses.
    /// </summary>
    public static bool HavePublicAddress()
    {
        return false;
    }

    public static void InitializeServer(int connections, int listenPort, bool useNat)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, listenPort);
        listener.Start();
        port = listenPort;
        Network.connections = connections;
        new Thread(() =>
        {
            while (true)
            {
                File.AppendAllText(MasterServer.Entry(listenPort), listener.AcceptTcpClient().Client.RemoteEndPoint + "\n");
                Console.WriteLine("Player connected");
            }
        }) { IsBackground = true }.Start();
    }

    public static void Connect(HostData host)
    {
        new TcpClient(host.ip[0], host.port);
        Console.WriteLine("Connected to " + host.ip[0] + ":" + host.port);
    }
}
