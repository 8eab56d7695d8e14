/*
 * Tests the map builder: the default scene, the Mods window and the script language of
 * semicolon-separated statements. Play.Mods opens the window and Play.Load feeds it script text.
 * Statements act on the current Object, the last spawned object in Map.justspawned, the player,
 * the camera, flags or the event lists. Loading again must undo what the earlier load spawned and
 * set.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's scene is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MakeMapTests
{
    [Fact]
    public void StartBuildsTheDefaultScene()
    {
        var scene = new Scene();
        Host.Frame();
        // DeleteObj[0] is the ground. Its name is fromMAP followed by seven digits from 1 to 9,
        // and it is a 100 by 100 flat at (-1, 63, 2) with the grass texture.
        var flat = (GameObject)scene.Map.DeleteObj[0];
        Assert.Matches("^fromMAP[1-9]{7}$", flat.name);
        Assert.Equal("(-1.0, 63.0, 2.0) (100.0, 1.0, 100.0)", $"{flat.transform.position} {flat.transform.localScale}");
        Assert.Equal("textureGrass", flat.renderer.material.mainTexture.name);
        Assert.Equal("(0.0, 68.0, -35.0)", scene.Player.transform.position.ToString());
    }

    [Fact]
    public void ModsWindowCutsTheTextResetsAndCloses()
    {
        var scene = Play.Mods();
        // Skip(2) drops the two menu draws. The window's text area must start empty.
        Assert.Equal(new[] { "Box (15, 15, 770, 450) Mods", "TextArea (30, 50, 530, 385) ", "Button (710, 30, 60, 30) Close", "Button (710, 70, 60, 30) Reset", "Button (710, 110, 60, 30) Load", "Button (710, 150, 60, 30) Save" }, Host.Draws.Skip(2));
        // Typing 20005 characters must leave the text at 20000.
        Host.Type(new string('x', 20005));
        Assert.Equal(20000, scene.Map.ANUS.Length);
        var old = (GameObject)scene.Map.DeleteObj[0];
        // Reset at 740, 85 writes a default script starting with base_Flat, destroys the old
        // ground and builds a new fromMAP flat with x scale 100.
        Host.Click(740, 85);
        Assert.StartsWith("new Object = base_Flat;", scene.Map.ANUS);
        Assert.DoesNotContain(old, Host.Objects);
        Assert.Contains(Host.Objects, o => o.name.StartsWith("fromMAP") && o.transform.localScale.x == 100);
        // Close at 740, 45 hides the panel and stops the window from drawing.
        Host.Click(740, 45);
        Assert.False(scene.Panel.active);
        Assert.DoesNotContain(Host.Draws, d => d.Contains("Mods"));
    }

    [Fact]
    public void ScriptStatementsBuildObjects()
    {
        var scene = Play.Mods();
        // Statements run in order. Rotation and position are set before SetLocation and Spawn, so
        // the box appears at (1, 64, 5) with a yaw of 90. flagbox names it box, attachbox parents
        // the later Droid to it, and Event=a:b is stored as a;b.
        Play.Load("new Object = base_Cube;Object.rotation.y = 90;Object.x = 1;Object.y = 64;Object.z = 5;SetLocation(Object);Spawn(Object);SetScale(Object);Object.scale.x = 2;"
            + "Object.Mesh.texture = Logo;Object.flagbox;Object.AddScript(Move);Object.gravity=false;new Object = base_Droid;Object.z = 9;Spawn(Object);Object.attachbox;"
            + "Event=a:b;Camera.FOV=40;flag:gui=false;flag:2d=true");
        var box = GameObject.Find("box").transform;
        Assert.Equal("(1.0, 64.0, 5.0) (0.0, 90.0, 0.0) (2.0, 1.0, 1.0)", $"{box.position} {box.eulerAngles} {box.localScale}");
        Assert.Equal("textureLogo", box.renderer.material.mainTexture.name);
        Assert.NotNull(box.gameObject.GetComponent<Move>());
        Assert.False(box.rigidbody.useGravity);
        var droid = scene.Map.justspawned.transform;
        Assert.Equal(box, droid.parent);
        box.position += new Vector3(0, 0, 10);
        // Moving the box 10 along z carries the Droid from z 9 to 19, which proves it is parented.
        Assert.Equal(19, droid.position.z, 3);
        Assert.Equal("a;b", scene.Map.listTestb[0]);
        Assert.Equal(40, Camera.main.fieldOfView);
        // flag:gui=false turns Tools off and flag:2d=true turns Flag2d on.
        Assert.Equal((false, true), (scene.Tools.active, scene.Flag2d.active));
    }

    [Fact]
    public void ScriptStatementsMoveThePlayerAndTheCamera()
    {
        var scene = Play.Mods();
        // Player2d gets x 4 and keeps y 68 and z -35. The Camera statements must leave the player
        // at (0, 70, 1) and the camera pitched 32. Camera=static makes the player kinematic, and
        // Object.destroy removes the cube just spawned.
        Play.Load("Object=Player2d;Object.x=4;SetLocationLatter(Object);Object=Camera;Object.x=0;Object.y=70;Object.z=1;SetLocationLatter(Object);Camera=static;new Object = base_Cube;Spawn(Object);Object.destroy");
        Assert.Equal("(4.0, 68.0, -35.0)", scene.Map.Player2D.transform.position.ToString());
        Assert.Equal("(0.0, 70.0, 1.0) (32.0, 0.0, 0.0)", $"{scene.Player.transform.position} {scene.Camera.transform.eulerAngles}");
        Assert.True(scene.Map.use2d && scene.Player.rigidbody.isKinematic && scene.Map.Player2D.active);
        Assert.Null(GameObject.FindWithTag("flag:gravity"));
        Assert.DoesNotContain(scene.Map.justspawned, Host.Objects);
    }

    [Fact]
    public void TextureScaleTilesBothAxes()
    {
        var scene = Play.Mods();
        // A texture scale of 3 tiles the texture three times on both axes.
        Play.Load("new Object = base_Cube;Object.y = 64;Spawn(Object);Object.Mesh.texture = Wood;Object.Mesh.texture.scale = 3");
        var material = scene.Map.justspawned.renderer.material;
        Assert.Equal("textureWood (3.0, 3.0)", material.mainTexture.name + " " + material.mainTextureScale);
    }

    [Fact]
    public void EventTimesComeOutAscending()
    {
        var scene = Play.Mods();
        // Event times given as 9 then 4 must be stored ascending as 4 then 9, and lastmaa must end
        // at 9.
        Play.Load("Event.OnTime=9;Event.OnTime=4");
        Assert.Equal(new object[] { 4, 9 }, scene.Map.listTesta.Cast<object>());
        Assert.Equal(9, scene.Map.lastmaa);
    }

    [Fact]
    public void CommandSlotRunsOnceThroughScriptFunc()
    {
        var scene = new Scene();
        Host.Frame();
        // The script in Command's name runs on the next frame and the name is cleared. A further
        // frame therefore spawns nothing, and justspawned stays the same ball. ghost() makes the
        // ball kinematic.
        scene.Command.name = "new Object = base_Ball;Object.y = 70;Spawn(Object);Object.ghost()";
        Host.Frame();
        Assert.Equal(string.Empty, scene.Command.name);
        var ball = scene.Map.justspawned;
        Assert.Equal((scene.Map.ball, 70f, true), (scene.Map.newobjectfrom, ball.transform.position.y, ball.rigidbody.isKinematic));
        Host.Frame();
        Assert.Equal(ball, scene.Map.justspawned);
    }

    [Fact]
    public void LoadResetsSpawnsAndFields()
    {
        var scene = Play.Mods();
        // This load changes rotation, spawns a cube, sets FOV 40, turns on the 2d flag and fills
        // both event lists. Loading empty text must undo all of it: the cube is gone, FOV is 60,
        // 2d is off, both lists are empty, lastmaa is -1, and the player and sprotation are back
        // at identity.
        Play.Load("Object.rotation.x = 30;SetLocation(Object);new Object = base_Cube;Spawn(Object);Camera.FOV=40;flag:2d=true;Event.OnTime=3;Event=x");
        var cube = scene.Map.justspawned;
        scene.Player.transform.eulerAngles = new Vector3(0, 45, 0);
        Play.Load(string.Empty);
        Assert.DoesNotContain(cube, Host.Objects);
        Assert.Equal((60f, false, 0, 0, -1), (Camera.main.fieldOfView, scene.Flag2d.active, scene.Map.listTesta.length, scene.Map.listTestb.length, scene.Map.lastmaa));
        Assert.Equal((Quaternion.identity, Quaternion.identity), (scene.Player.transform.rotation, scene.Map.sprotation));
    }

    [Fact]
    public void DownloadIMStoresTheImageInItsSlot()
    {
        var map = new Scene().Map;
        Host.Frame();
        // TexPicURL slot 1 gets a served URL. DownloadIM sets asstex when done and stores the
        // bytes in LoadedTextures[1]. AddImage then leaves listendTexPic at 2.
        map.TexPicURL[1] = Play.Serve(new byte[] { 1, 2, 3 });
        map.StartCoroutine(map.DownloadIM());
        Play.Until(() => map.asstex);
        Assert.Equal(new byte[] { 1, 2, 3 }, ((Texture2D)map.LoadedTextures[1]).bytes);
        map.AddImage();
        Assert.Equal(2, map.listendTexPic);
    }

    [Fact]
    public void PublicHelpersToggleRotateAndEmptyLists()
    {
        var map = Play.Mods().Map;
        Play.Load("new Object = base_Cube;Spawn(Object);Event.OnTime=1");
        // ToggleVisibility hides the map's own renderer. findrotateLatter sets the x rotation of
        // both justspawned and sprotation. startUNTIL empties listTesta.
        map.ToggleVisibility();
        Assert.False(map.renderer.enabled);
        map.findrotateLatter("90", "0", "0");
        Assert.Equal(90, map.justspawned.transform.eulerAngles.x, 2);
        Assert.Equal(90, map.sprotation.eulerAngles.x, 2);
        map.startUNTIL();
        Assert.Equal(0, map.listTesta.length);
    }

    [Fact]
    public void FindintTakesWholeNumbersOnly()
    {
        var log = new StringWriter();
        Console.SetError(log);
        var map = Play.Mods().Map;
        // "-1" sets both tempint and test2 to -1. A fractional x of 1.5 is rejected with a message
        // on stderr, so the cube stays at x 0. Non-numeric text gives 0.
        map.findint("-1", "t");
        Assert.Equal((-1, -1), ((int)map.tempint, map.test2));
        Play.Load("new Object = base_Cube;Object.x = 1.5;Object.y = 64;Object.z = 0;Spawn(Object)");
        Assert.Equal(0, map.justspawned.transform.position.x);
        Assert.Contains("Numbers only! loc 1.5", log.ToString());
        map.findint("abc", "t");
        Assert.Equal((0, 0), ((int)map.tempint, map.test2));
    }

    [Fact]
    public void UnknownTextureNameLeavesTheMaterial()
    {
        var map = Play.Mods().Map;
        // Stone and lowercase grass are not accepted as texture names, so the Wood texture set
        // first stays.
        Play.Load("new Object = base_Cube;Spawn(Object);Object.Mesh.texture = Wood;Object.Mesh.texture = Stone;Object.Mesh.texture = grass");
        Assert.Equal("textureWood", map.justspawned.renderer.material.mainTexture.name);
    }

    [Fact]
    public void GrabTakesTheFirstLetterAndFindsNoUnknownName()
    {
        var map = Play.Mods().Map;
        // Object.flaga names the cube a. Grab(Object)=ab must select it by the first letter, a.
        // Grab(Object)=q matches no name and leaves justspawned null.
        Play.Load("new Object = base_Cube;Spawn(Object);Object.flaga;new Object = base_Droid;Spawn(Object);Grab(Object)=ab");
        Assert.Equal("a", map.justspawned.name);
        Play.Load("Grab(Object)=q");
        Assert.Null(map.justspawned);
    }
}
