/*
 * Checks the gun controller's pause menu, its tool cycling, object selection and each tool's
 * action. Play.Click presses the on-screen Spawn, Change or Ninja buttons. Play.Tool advances the
 * current tool by the given count, so Tool(1) after Tool(6) reaches index 7, Pistol. Host.Draws
 * records each GUI call as text, so assertions compare drawn labels and rectangles.
 * GunController.nopause is static, so each test begins from a fresh Scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GunControllerTests
{
    [Fact]
    public void GameStartsPausedAndNewGameSwitchesNetworkOnOnce()
    {
        var gun = new Scene().Gun;
        Host.Frame();
        // A timeScale of 0 shows the game starts paused. The first two draws must be the menu box
        // and the title texture.
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(new[] { "Box (10, 10, 780, 460) ", "DrawTexture (272, 176, 256, 128) CTITLE" }, Host.Draws.Take(2));
        Assert.Contains("Label (230, 70, 100, 50) New Game", Host.Draws);
        // New Game sits at 260, 90. Clicking it must set nopause and switch networkobj on.
        Host.Click(260, 90);
        Assert.True(GunController.nopause && gun.networkobj.active);
        // networkobj is switched off by hand. This shows that Resume, clicked at the same spot,
        // restores timeScale 1 without switching networkobj on again.
        gun.networkobj.active = false;
        Host.Key(KeyCode.Menu);
        Assert.Contains("Label (230, 70, 100, 50) Resume", Host.Draws);
        Host.Click(260, 90);
        Assert.Equal((true, false, 1f), (GunController.nopause, gun.networkobj.active, Time.timeScale));
    }

    [Fact]
    public void MenuKeyPausesOnlyAfterTheGameStarted()
    {
        new Scene();
        // Before New Game the Menu key must not change nopause. After it, one press pauses with
        // timeScale 0 and the next press resumes.
        Host.Key(KeyCode.Menu);
        Assert.False(GunController.nopause);
        Host.Click(260, 90);
        Host.Key(KeyCode.Menu);
        Host.Frame();
        Assert.Equal((false, 0f), (GunController.nopause, Time.timeScale));
        Host.Key(KeyCode.Menu);
        Assert.True(GunController.nopause);
    }

    [Fact]
    public void EscapeStepsToolsWithTheirModelsAndWrapsToZero()
    {
        var gun = Play.Started().Gun;
        Assert.Contains("Label (10, 10, 200, 50) Object to spawn: Cube", Host.Draws);
        Assert.Contains("Label (10, 30, 500, 50) Object selected: None", Host.Draws);
        var names = new[] { "Spawner", "Manipulator", "Resizer", "Overlay Gun", "Controlled Grenades", "Dueling Sword", "Machine Gun", "Pistol", "Rocket Launcher" };
        // Expected visible model for each tool index. Overlay Gun shows Pgun3 like Resizer, and
        // the grenade and sword tools show none of the six models checked.
        var shown = new[] { gun.Weapon, gun.Pgun, gun.Pgun3, gun.Pgun3, null, null, gun.ak, gun.PStock, gun.RocketLauncherModel };
        for (int i = 0; i < 9; i++)
        {
            Host.Frame();
            Assert.Contains("Label (10, 50, 300, 50) " + names[i], Host.Draws);
            // SingleOrDefault also fails the test if two of the models are active at once.
            Assert.Equal(shown[i], new[] { gun.Weapon, gun.Pgun, gun.Pgun3, gun.ak, gun.PStock, gun.RocketLauncherModel }.SingleOrDefault(m => m.active));
            // The sword model is forced on so that each Escape press can be shown to hide it.
            gun.swordmodel.active = true;
            Host.Key(KeyCode.Escape);
            Assert.False(gun.swordmodel.active);
        }
        // Nine Escape presses starting from index 0 wrap back to 0.
        Assert.Equal(0, gun.WeaponIndex);
    }

    [Fact]
    public void HoldingSelectsAnObjectAndNamesAFreshClone()
    {
        var gun = Play.Started().Gun;
        // Change picks Droid and Spawn places it. Holding at 400, 121 aims at the clone.
        Play.Click(Play.Change);
        Play.Click(Play.Spawn);
        Host.Hold(400, 121, 1);
        // The first hold already gives TargetObject the name Droid, while GUIText1 still shows the
        // clone name. The second hold shows Droid.
        Assert.Equal(("Droid", "New Prefab(Clone)"), (gun.TargetObject.name, gun.GUIText1));
        Host.Hold(400, 121, 1);
        Assert.Equal("Droid", gun.GUIText1);
    }

    [Fact]
    public void SelectionPassesOverMapObjectsChPlaneAndFarOnes()
    {
        var gun = Play.Started().Gun;
        Play.Click(Play.Spawn);
        var cube = gun.cube;
        // Kinematic keeps the cube in place under the cursor while its name changes.
        cube.rigidbody.isKinematic = true;
        // A name starting with fromMAP, and the name Ch_Plane, are never selected. GUIText1 still
        // shows the last name hit.
        foreach (var name in new[] { "fromMAP1234567", "Ch_Plane" })
        {
            cube.name = name;
            Host.Hold(400, 121, 1);
            Assert.Null(gun.TargetObject);
        }
        Assert.Equal("Ch_Plane", gun.GUIText1);
        cube.name = "Cube";
        // At z -14 the cube is 21 units past the player's z of -35, too far to select.
        cube.transform.position = new Vector3(0, 74, -14);
        Host.Hold(400, 121, 1);
        Assert.Null(gun.TargetObject);
    }

    [Fact]
    public void SpawnerChangesSpawnsAndRemovesObjects()
    {
        var gun = Play.Started().Gun;
        var names = new List<string>();
        // Seven Change clicks walk the spawn list and wrap back to Cube.
        for (int i = 0; i < 7; i++)
        {
            Play.Click(Play.Change);
            names.Add(gun.TextObj);
        }
        Assert.Equal(new[] { "Droid", "Google", "Mushroom", "Waka Waka", "Ragdoll", "Shroom", "Cube" }, names);
        Play.Click(Play.Spawn);
        var cube = gun.cube;
        // Spawns appear at (0, 70, -28), which is 7 units ahead of and 2 units above the player at
        // (0, 68, -35).
        Assert.Equal("(0.0, 70.0, -28.0)", cube.transform.position.ToString());
        Assert.True(cube.rigidbody != null && gun.networkobj2.active);
        Play.Click(Play.Change);
        Play.Click(Play.Spawn);
        Assert.Equal("(0.0, 70.0, -28.0)", GameObject.Find("New Prefab(Clone)").transform.position.ToString());
        gun.TargetObject = cube;
        // With the Spawner selected, Ninja destroys TargetObject.
        Play.Click(Play.Ninja);
        Assert.DoesNotContain(cube, Host.Objects);
    }

    [Fact]
    public void ManipulatorCarriesDropsAndLetsGo()
    {
        var gun = Play.Started().Gun;
        Play.Click(Play.Spawn);
        // A target named wall must not be picked up, so infloat stays false.
        gun.TargetObject = new GameObject("wall");
        Play.Tool(1);
        Play.Click(Play.Spawn);
        Assert.False(gun.infloat);
        gun.TargetObject = gun.cube;
        Play.Click(Play.Spawn);
        // One frame after pickup, the cube must sit at (0, 69, -32), kinematic and without
        // gravity.
        Host.Frame();
        var held = gun.HeldObject.transform;
        Assert.Equal("(0.0, 69.0, -32.0)", held.position.ToString());
        Assert.True(held.rigidbody.isKinematic && !held.rigidbody.useGravity);
        // Ninja drops the cube. Five frames later gravity is back on and the cube has fallen below
        // y 69.
        Play.Click(Play.Ninja);
        Host.Frame(5);
        Assert.True(held.position.y < 69 && held.rigidbody.useGravity);
        // Spawn picks the cube up again at (0, 69, -32). Change then lets go, leaving HeldObject
        // as gun.empty at the origin and infloat false.
        Play.Click(Play.Spawn);
        Host.Frame();
        Play.Click(Play.Change);
        Host.Frame();
        Assert.Equal((gun.empty, false, new Vector3(0, 0, 0)), (gun.HeldObject, gun.infloat, gun.empty.transform.position));
        Assert.Equal("(0.0, 69.0, -32.0)", held.position.ToString());
    }

    [Fact]
    public void ResizerGrowsAndShrinksUntilXIsAtMostPoint3()
    {
        var gun = Play.Started().Gun;
        Play.Click(Play.Spawn);
        var cube = gun.TargetObject = gun.cube;
        Play.Tool(2);
        Play.Click(Play.Spawn);
        // One Spawn must give a scale y of 1.2 and a mass of 1.4, while the gun's own rigidbody
        // keeps mass 1.
        Assert.Equal((1.2f, 1.4f, 1f), (cube.transform.localScale.y, cube.rigidbody.mass, gun.rigidbody.mass));
        // Six Ninja clicks must end at x 0.2. Once x is at most 0.3, further clicks stop shrinking
        // it.
        for (int i = 0; i < 6; i++)
        {
            Play.Click(Play.Ninja);
        }
        Assert.Equal(0.2f, cube.transform.localScale.x, 4);
    }

    [Fact]
    public void OverlayGunAppliesChangesAndRemoves()
    {
        var gun = Play.Started().Gun;
        Play.Tool(3);
        Play.Click(Play.Spawn);
        // Spawn applies overlay 0 as a 70 by 70 corner texture. Change switches to Overlay1, drawn
        // over the whole 800 by 480 screen.
        Assert.Contains("DrawTexture (695, 375, 70, 70) Overlay0", Host.Draws);
        Play.Click(Play.Change);
        Assert.Contains("DrawTexture (0, 0, 800, 480) Overlay1", Host.Draws);
        // Eleven Change clicks in all bring OverlayIndex back to 0. Ninja then removes the
        // overlay, so no DrawTexture call remains.
        for (int i = 0; i < 10; i++)
        {
            Play.Click(Play.Change);
        }
        Assert.Equal(0, gun.OverlayIndex);
        Play.Click(Play.Ninja);
        Assert.DoesNotContain(Host.Draws, d => d.StartsWith("DrawTexture"));
    }

    [Fact]
    public void GrenadeToolThrowsFromBPos()
    {
        var gun = Play.Started().Gun;
        Play.Tool(4);
        Play.Click(Play.Spawn);
        var grenade = GameObject.Find("Grenade(Clone)").transform.position;
        // The grenade clone starts at BPos's y and z, with x 0.02.
        Assert.Equal((0.02f, gun.BPos.position.y, gun.BPos.position.z), (grenade.x, grenade.y, grenade.z));
    }

    [Fact]
    public void SwordSwingsAndIsPutBack()
    {
        var gun = Play.Started().Gun;
        Play.Tool(5);
        Play.Click(Play.Spawn);
        // Spawn shows the sword and plays the lazor clip. After 10 frames the blade's yaw reads
        // 272. Twenty frames later the sword is hidden and the yaw is back at 0.
        Assert.Equal((true, gun.lazor, true), (gun.swordmodel.active, gun.audio.clip, gun.audio.isPlaying));
        Host.Frame(10);
        Assert.Equal(272, gun.sword1.transform.eulerAngles.y, 1);
        Host.Frame(20);
        Assert.False(gun.swordmodel.active);
        Assert.Equal(0, gun.sword1.transform.eulerAngles.y, 2);
    }

    [Fact]
    public void MachineGunAndPistolPushTheBodyTheyHit()
    {
        var gun = Play.Started().Gun;
        Play.Click(Play.Spawn);
        var target = gun.cube.rigidbody;
        target.useGravity = false;
        // The target floats 10 units ahead of the player at z -35, and a collider wall at z -30
        // stands between them.
        target.transform.position = new Vector3(0, 68, -25);
        target.transform.rotation = Quaternion.Euler(0, 90, 0);
        var wall = new GameObject("wall");
        wall.AddComponent<Collider>();
        wall.transform.position = new Vector3(0, 68, -30);
        Play.Tool(6);
        Play.Click(Play.Spawn);
        Host.Frame(15);
        // While the wall blocks the shot, akflash stays off. Once the wall is disabled, the shot
        // flashes and the hit leaves velocity z at 10 with the M16 clip.
        Assert.False(gun.akflash.active);
        wall.active = false;
        Play.Click(Play.Spawn);
        Assert.True(gun.akflash.active);
        Host.Frame(15);
        Assert.Equal((10f, gun.M16), (target.velocity.z, gun.audio.clip));
        // Tool(1) from index 6 reaches Pistol. Its hit raises velocity z from 10 to 12 and
        // switches to the G19 clip, and both flashes end within 10 frames.
        Play.Tool(1);
        Play.Click(Play.Spawn);
        Host.Frame(10);
        Assert.Equal((12f, gun.G19), (target.velocity.z, gun.audio.clip));
        Assert.False(gun.akflash.active || gun.akflash2.active);
    }

    [Fact]
    public void RocketLauncherFiresFromBeforeTheCamera()
    {
        Play.Started();
        Play.Tool(8);
        Play.Click(Play.Spawn);
        var rocket = GameObject.Find("Rocket(Clone)");
        // The rocket starts at (0.1, 67.9, -34.0), 1 unit ahead of the player's z of -35, and its
        // Move type is 1.
        Assert.Equal("(0.1, 67.9, -34.0)", rocket.transform.position.ToString());
        Assert.Equal(1, rocket.GetComponent<Move>().type);
    }

    [Fact]
    public void ToolsOffHidesModelsAndHudAndMenuKeyStillPauses()
    {
        // With the GUI flag off, no model is shown and nothing is drawn, yet the Menu key still
        // toggles nopause.
        var gun = Play.Started("flag:gui=false").Gun;
        Host.Frame();
        Assert.False(gun.Weapon.active || gun.Pgun.active || gun.ak.active || gun.RocketLauncherModel.active);
        Assert.Empty(Host.Draws);
        Host.Key(KeyCode.Menu);
        Assert.False(GunController.nopause);
        Host.Key(KeyCode.Menu);
        Assert.True(GunController.nopause);
    }

    [Fact]
    public void PublicCallsStepSpawnAndLookUp()
    {
        var gun = Play.Started().Gun;
        // Starting from index 6, weptestbool must leave WeaponIndex at 9.
        gun.WeaponIndex = 6;
        gun.weptestbool();
        Assert.Equal(9, gun.WeaponIndex);
        // Runtest must put a Bullet clone at BPos and set the Blast clip. Ropetest only has to run
        // without throwing.
        gun.StartCoroutine(gun.Runtest());
        Assert.Equal(gun.BPos.position, GameObject.Find("Bullet(Clone)").transform.position);
        Assert.Equal(gun.Blast, gun.audio.clip);
        gun.Ropetest();
    }
}
