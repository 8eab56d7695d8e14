using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>Drives the example's scene the way a player does, through the stand-in's host.</summary>
static class Play
{
    public static readonly (float x, float y) Spawn = (730, 70), Ninja = (730, 200), Change = (600, 70);

    /// <summary>A new scene after its first frame, with the Mods window opened from the pause menu (Sagas).</summary>
    public static Scene Mods()
    {
        var scene = new Scene();
        Host.Frame();
        Host.Click(270, 440);
        return scene;
    }

    /// <summary>Types the script into the Mods window and presses Load.</summary>
    public static void Load(string script)
    {
        Host.Type(script);
        Host.Click(740, 125);
    }

    /// <summary>Loads the script, if any, closes the Mods window and starts a New Game.</summary>
    public static Scene Started(string script = null)
    {
        var scene = Mods();
        if (script != null)
        {
            Load(script);
        }
        Host.Click(740, 45);
        Host.Click(260, 90);
        return scene;
    }

    /// <summary>Steps to the tool with Escape; its model shows from the next frame.</summary>
    public static void Tool(int index)
    {
        for (int i = 0; i < index; i++)
        {
            Host.Key(KeyCode.Escape);
        }
        Host.Frame();
    }

    public static void Click((float x, float y) point) => Host.Click(point.x, point.y);

    public static void Until(Func<bool> done)
    {
        for (int i = 0; i < 500 && !done(); i++)
        {
            Host.Frame();
            Thread.Sleep(5);
        }
        Assert.True(done());
    }

    /// <summary>Serves the bytes on 127.0.0.1 at a free port; returns the address.</summary>
    public static string Serve(byte[] body)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                var context = await listener.GetContextAsync();
                await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            }
        });
        return $"http://127.0.0.1:{port}/image.png";
    }
}
