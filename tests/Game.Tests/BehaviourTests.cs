/*
 * Drives behaviour scripts on spawned objects through the engine host and checks their state after
 * set numbers of frames. Most tests start a game with Play.Started and write a script into the
 * name of the scene's Command object. The map runs that script, and the test then reads the object
 * in Map.justspawned. The last test instead runs the program's entry point on redirected console
 * text.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class BehaviourTests
{
    [Fact]
    public void MovePushesAlongTheCameraForward()
    {
        var scene = Play.Started();
        // Gravity is off, so the body's velocity.z changes only through the Move script.
        scene.Command.name = "new Object = base_Cube;Spawn(Object);Object.gravity=false;Object.AddScript(Move)";
        Host.Frame(11);
        var body = scene.Map.justspawned.rigidbody;
        // The third argument compares to four decimal places. Eleven frames must give z 0.4. After
        // type is set to 1, a single frame must add 0.08, giving 0.48.
        Assert.Equal(0.4f, body.velocity.z, 4);
        body.gameObject.GetComponent<Move>().type = 1;
        Host.Frame();
        Assert.Equal(0.48f, body.velocity.z, 4);
    }

    [Fact]
    public void MoveGPushesForwardAndFromFrame51Down()
    {
        var scene = Play.Started();
        scene.Command.name = "new Object = base_Cube;Spawn(Object);Object.gravity=false;Object.AddScript(MoveG)";
        Host.Frame(52);
        var body = scene.Map.justspawned.rigidbody;
        // The rounded z is paired with the raw y. After 52 frames the body must move forward only,
        // and one more frame must give y -0.004.
        Assert.Equal((3.06f, 0f), (MathF.Round(body.velocity.z, 4), body.velocity.y));
        Host.Frame();
        Assert.Equal(-0.004f, body.velocity.y, 5);
    }

    [Fact]
    public void DestroyRemovesItsObjectAfterTwoSeconds()
    {
        var scene = Play.Started();
        scene.Command.name = "new Object = base_Cube;Spawn(Object);Object.AddScript(Destroy)";
        // The cube must still exist after 96 frames and be gone 10 frames later, which brackets
        // when Destroy removes it.
        Host.Frame(96);
        var cube = scene.Map.justspawned;
        Assert.Contains(cube, Host.Objects);
        Host.Frame(10);
        Assert.DoesNotContain(cube, Host.Objects);
    }

    [Fact]
    public void DestroyGLeavesOneExplosionAfterItsTimeEvenOverAPause()
    {
        Play.Started();
        Play.Tool(4);
        Play.Click(Play.Spawn);
        var grenade = GameObject.Find("Grenade(Clone)");
        Assert.Equal(2, grenade.GetComponent<DestroyG>().time);
        // The two Menu presses pause and resume the game. Even so, 94 running frames must not yet
        // produce the explosion. Ten more must remove the grenade and leave exactly one Explode
        // clone.
        Host.Key(KeyCode.Menu);
        Host.Frame(3);
        Host.Key(KeyCode.Menu);
        Host.Frame(94);
        Assert.Null(GameObject.Find("Explode(Clone)"));
        Host.Frame(10);
        Assert.DoesNotContain(grenade, Host.Objects);
        Assert.Single(Host.Objects, o => o.name == "Explode(Clone)");
    }

    [Fact]
    public void UrlInTheNameDownloadsOntoTheMaterial()
    {
        var scene = new Scene();
        // Play.Serve returns a URL that serves the two bytes. Putting "url " and that URL into the
        // picture's name makes the script download it. The test waits for useurl to turn false,
        // and one more frame then puts the texture on the material, named after the URL.
        var url = Play.Serve(new byte[] { 7, 8 });
        scene.Picture.name = "picture; url " + url;
        var script = scene.Picture.GetComponent<NewBehaviourScript>();
        Play.Until(() => !script.useurl);
        Host.Frame();
        var texture = (Texture2D)scene.Picture.renderer.material.mainTexture;
        Assert.Equal(url, texture.name);
        Assert.Equal(new byte[] { 7, 8 }, texture.bytes);
    }

    [Fact]
    public void FollowRunsTowardThePlayerIn2dAndIdlesNearIt()
    {
        var scene = Play.Started("flag:2d=true;new Object = base_Ai_Rouge;Object.x = 0;Object.y = 60;Object.z = 20;Spawn(Object)");
        var rouge = scene.Map.justspawned.transform;
        var follow = rouge.gameObject.GetComponent<Follow>();
        Host.Hold(400, 240, 150);
        // After the hold the Rouge must be within 45 units of the player and at y 64, not its
        // spawn y of 60. It must be running, with AniRun shown and playing and iAniRun hidden.
        Assert.InRange(Vector3.Distance(rouge.position, scene.Player.transform.position), 0, 45);
        Assert.Equal(64, rouge.position.y);
        Assert.True(follow.AniRun.renderer.enabled && !follow.iAniRun.renderer.enabled && follow.AniRun.animation.isPlaying);
        // With the player placed 5 units ahead, one held frame must swap to iAniRun and hide
        // AniRun.
        scene.Player.transform.position = rouge.position + new Vector3(0, 0, 5);
        Host.Hold(400, 240, 1);
        Assert.True(follow.iAniRun.renderer.enabled && !follow.AniRun.renderer.enabled);
    }

    [Fact]
    public void GrassAiShowsItsTextureAndKeepsItsTiltAtYaw180()
    {
        new Scene();
        Host.Frame();
        var grass = GameObject.Find("grass");
        // The tilt is set after the first frame. The next frame must keep x 20 and z 10 but force
        // the yaw to 180.
        grass.transform.eulerAngles = new Vector3(20, 30, 10);
        Host.Frame();
        Assert.Equal("textureGrass", grass.renderer.material.mainTexture.name);
        Assert.Equal("(20.0, 180.0, 10.0)", grass.transform.eulerAngles.ToString());
    }

    [Fact]
    public void ExampleRunsTypedCommands()
    {
        // The previous stdout is kept so it can be restored before the captured text is checked.
        var (output, console) = (new StringWriter(), Console.Out);
        Console.SetOut(output);
        // Each line is one typed command. The click at 260, 90 presses New Game, and "objects"
        // lists the player at its start position.
        Console.SetIn(new StringReader("frame\nclick 260 90\nframe\nobjects\n"));
        typeof(Scene).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        Console.SetOut(console);
        Assert.Contains("Label (230, 70, 100, 50) New Game", output.ToString());
        Assert.Contains("Label (10, 50, 300, 50) Spawner", output.ToString());
        Assert.Contains("Player [Player] (0.0, 68.0, -35.0)", output.ToString());
    }
}
