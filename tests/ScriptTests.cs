/*
 * Runs each script for one OnGUI frame through Player.Run with a chosen input line, then checks
 * what it drew on the console, wrote to disk or listed from the master server folder.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    /// <summary>
    /// Console output stays redirected afterwards; input "2 Alice" makes the stub's second-drawn
    /// TextField return Alice, and input "4" makes the fourth control, if a Button, return true.
    /// </summary>
    static string Frame(MonoBehaviour script, string input)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Player.Run("OnGUI", input, script);
        return output.ToString();
    }

    [Fact]
    public void WrightTextSavesTypedText()
    {
        Frame(new WrightText(), "2 Alice");
        Assert.Equal("Alice\n", File.ReadAllText("Name.dat"));
    }

    [Fact]
    public void ReadTxtShowsFileTextAndHintWithoutFile()
    {
        File.WriteAllText("File.txt", "hello");
        Assert.Contains("Label: hello", Frame(new ReadTxt(), ""));
        File.Delete("File.txt");
        Assert.Contains("1 Label: And create file", Frame(new ReadTxt(), ""));
    }

    [Fact]
    public void RequestListsRegisteredServerAndConnects()
    {
        Frame(new RegisterSer(), "1");
        Network.InitializeServer(8, 25003, false);
        MasterServer.RegisterHost("MadBubbleSmashGame", "Bubble game", "other");
        Request request = new Request();
        request.Awake();
        string list = Frame(request, "4");
        Assert.Contains("Label: SampleHost game 0 / 32\n2 Label: [127.0.0.1:25002 ]\n3 Label: coment fa", list);
        Assert.DoesNotContain("Bubble game", list);
        Assert.Contains("Connected to 127.0.0.1:25002", list);
        // Each accepted connection appends a line to the host's entry file, which raises
        // connectedPlayers, so the list is polled up to 50 times at 100 ms until it shows 1.
        for (int tries = 0; tries < 50 && !list.Contains("1 / 32"); tries++)
        {
            Thread.Sleep(100);
            request.Awake();
            list = Frame(request, "");
        }
        Assert.Contains("SampleHost game 1 / 32", list);
        NewBehaviourScript other = new NewBehaviourScript();
        other.Awake();
        list = Frame(other, "");
        Assert.Contains("Bubble game", list);
        Assert.DoesNotContain("SampleHost game", list);
    }
}
