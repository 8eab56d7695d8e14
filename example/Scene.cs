// The game's scene, built in code as the scene file would have built it: the MakeMap and
// GunController, their objects, prefabs, tags and blank placeholder art named after its field.
// Fields that two scripts mean as one object point at the same object.
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds every object in its constructor. The readonly fields keep the objects that Program
/// reaches later, such as Command, which the command line renames.
/// </summary>
public class Scene
{
    public readonly GameObject Player, Camera, Command, Panel, Tools, Flag2d, Picture;
    public readonly MakeMap Map;
    public readonly GunController Gun;

    public Scene()
    {
        // This comes before any object is made, because each GameObject constructor adds itself to
        // Host.scene.
        Host.Reset();
        // nopause is static, so each new Scene sets it back by hand.
        GunController.nopause = false;
        Player = new GameObject("Player") { tag = "Player" };
        Player.AddComponent<Rigidbody>().useGravity = false;
        // With an offset of 0 the camera sits at the player's position. The MainCamera tag is what
        // Camera.main looks for.
        Camera = Child("Camera", Player, 0);
        Camera.tag = "MainCamera";
        Camera.AddComponent<Camera>();
        // No field keeps this object; it exists for its tag, which FindWithTag can look up.
        new GameObject("Gravity") { tag = "flag:gravity" };
        Command = new GameObject(string.Empty) { tag = "CTR" };
        // It starts inactive, so GameObject.Find and FindWithTag skip it until something activates
        // it.
        Panel = new GameObject("menu") { active = false };
        Tools = new GameObject("guns2d");
        Flag2d = new GameObject("2d") { active = false };
        var skin = new GUISkin();
        var textureGrass = Art("textureGrass");
        // A prefab without a body. It reaches the game only as DestroyG.Explode on the grenade
        // below.
        var explode = Prefab("Explode", false);
        explode.AddComponent<Destroy>();
        var rouge = Prefab("Rouge", false);
        // Spinner and Base both get the rouge's own transform, and obj gets the inactive 2d flag
        // object.
        var follow = rouge.AddComponent<Follow>();
        (follow.Spinner, follow.Base, follow.obj, follow.movSpeed, follow.rotationSpeed, follow.Y1, follow.useani) =
            (rouge.transform, rouge.transform, Flag2d, 5, 5, 64, true);
        follow.AniRun = Child("run", rouge, 0);
        follow.iAniRun = Child("idle", rouge, 0);
        // Each animation part gets a Renderer and an Animation of its own.
        foreach (var part in new[] { follow.AniRun, follow.iAniRun })
        {
            part.AddComponent<Renderer>();
            part.AddComponent<Animation>();
        }
        // The rouge goes to Host.Prefab a second time, now that its Follow and child parts are in
        // place.
        Host.Prefab(rouge);

        var gun = new GameObject("GunController");
        gun.AddComponent<Renderer>();
        gun.AddComponent<AudioSource>();
        // Kinematic, so AddForce leaves its velocity unchanged.
        gun.AddComponent<Rigidbody>().isKinematic = true;
        Gun = gun.AddComponent<GunController>();
        Gun.playerLocation = Player.transform;
        (Gun.Weapon, Gun.Pgun, Gun.Pgun3, Gun.PStock, Gun.ak) = (Child("Weapon", Camera, 1), Child("Pgun", Camera, 1), Child("Pgun3", Camera, 1), Child("PStock", Camera, 1), Child("ak", Camera, 1));
        (Gun.akflash, Gun.akflash2) = (Child("akflash", Camera, 1.5f), Child("akflash2", Camera, 1.5f));
        // Each weapon model here and above is a camera child one unit ahead, and the flashes sit
        // at 1.5. One object serves both fields on each line, so changing RocketLauncherModel
        // changes rocket too.
        Gun.RocketLauncherModel = Gun.rocket = Child("RocketLauncherModel", Camera, 1);
        Gun.swordmodel = Gun.sword1 = Child("sword", Camera, 1);
        Gun.abcsholder = Camera.transform;
        (Gun.Sign1, Gun.Ninja, Gun.Shoot, Gun.drop, Gun.grab, Gun.swordtex, Gun.Grenade) = (Art("Sign1"), Art("Ninja"), Art("Shoot"), Art("drop"), Art("grab"), Art("swordtex"), Art("Grenade"));
        (Gun.Bulletex, Gun.rpgo, Gun.tut, Gun.settings, Gun.onezeroone) = (Art("Bulletex"), Art("rpgo"), Art("tut"), Art("settings"), Art("onezeroone"));
        // The title art is 512 by 256, unlike the 64 by 64 that Art makes.
        Gun.CTITLE = new Texture2D(512, 256) { name = "CTITLE" };
        Gun.Overlays = Enumerable.Range(0, 11).Select(i => Art("Overlay" + i)).ToArray();
        // Odd indices are true: Overlay1, 3, 5, 7 and 9 get true, and the six even ones get false.
        Gun.OverlayType = Enumerable.Range(0, 11).Select(i => i % 2 == 1).ToArray();
        // Starts as the same texture object as the first overlay.
        Gun.OverlayDis2 = Gun.Overlays[0];
        (Gun.guiobj, Gun.invpauseb, Gun.customSkin) = (Tools, Panel, skin);
        // invpause is a separate object from invpauseb, which is the menu Panel.
        Gun.invpause = new GameObject("invpause") { active = false };
        Gun.networkobj = new GameObject("networkobj") { active = false };
        Gun.networkobj2 = new GameObject("networkobj2") { active = false };
        Gun.empty = new GameObject("empty");
        // Kinematic, like the gun's own body.
        Gun.empty.AddComponent<Rigidbody>().isKinematic = true;
        (Gun.player, Gun.theCamera) = (Player, Camera);
        (Gun.DroidPrefab, Gun.GooglePrefab, Gun.MushroomPrefab) = (Prefab("New Prefab", true), Prefab("GoogleText", true), Prefab("shroom", true));
        (Gun.WakaPrefab, Gun.RagdollPrefab, Gun.ShroomPrefab, Gun.RougePrefab) = (Prefab("Waka", true), Prefab("Ragdoll", true), Prefab("Shroom", true), rouge);
        // Bullet and RocketPrefab both get Move and Destroy, and the rocket differs only in
        // Move.type 1. The grenade uses MoveG and DestroyG instead.
        Gun.Bullet = Prefab("Bullet", true);
        Gun.Bullet.AddComponent<Move>();
        Gun.Bullet.AddComponent<Destroy>();
        Gun.Bullet2 = Prefab("Grenade", true);
        Gun.Bullet2.AddComponent<MoveG>();
        Gun.Bullet2.AddComponent<DestroyG>().Explode = explode;
        Gun.RocketPrefab = Prefab("Rocket", true);
        Gun.RocketPrefab.AddComponent<Move>().type = 1;
        Gun.RocketPrefab.AddComponent<Destroy>();
        Gun.BPos = Child("BPos", Camera, 1).transform;
        (Gun.transform2, Gun.myAim) = (new GameObject("transform2").transform, new GameObject("myAim").transform);
        (Gun.Blast, Gun.M16, Gun.G19, Gun.lazor) = (new AudioClip { name = "Blast" }, new AudioClip { name = "M16" }, new AudioClip { name = "G19" }, new AudioClip { name = "lazor" });

        var map = new GameObject("MakeMap");
        map.AddComponent<Renderer>();
        Map = map.AddComponent<MakeMap>();
        (Map.customSkin, Map.invp, Map.flag2d, Map.playreset, Map.guns2d, Map.playermain) = (skin, Panel, Flag2d, Player, Tools, Player);
        // On the line above, Map shares the skin, menu, 2d flag and guns2d objects with the gun,
        // and playreset and playermain are both the Player. Player2d is a new inactive object.
        Map.Player2D = new GameObject("Player2d") { active = false };
        (Map.textureGrass, Map.textureWood, Map.textureLogo) = (textureGrass, Art("textureWood"), Art("textureLogo"));
        (Map.cube, Map.ball, Map.flat) = (Prefab("cube", true), Prefab("ball", true), Prefab("flat", false));
        (Map.droid, Map.airouge, Map.meshgoogletext) = (Gun.DroidPrefab, rouge, Gun.GooglePrefab);

        // On the line above, Map's droid and airouge reuse Gun.DroidPrefab and the rouge rather
        // than new prefabs.
        var grass = new GameObject("grass");
        grass.AddComponent<Renderer>();
        // The grass shares the same textureGrass instance that Map holds.
        grass.AddComponent<GrassAI>().TextureMain = textureGrass;
        Picture = new GameObject("Picture");
        Picture.AddComponent<Renderer>();
        Picture.AddComponent<NewBehaviourScript>().useurl = true;
    }

    /// <summary>
    /// Blank 64 by 64 art whose only content is its name, which the GUI draws report.
    /// </summary>
    static Texture2D Art(string name) => new Texture2D(64, 64) { name = name };

    /// <summary>
    /// The child keeps its world position when it is parented, then moves ahead along world z,
    /// because a new object's rotation is identity. With the camera at the origin, ahead 1 puts a
    /// model at (0, 0, 1).
    /// </summary>
    static GameObject Child(string name, GameObject parent, float ahead)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.transform.Translate(0, 0, ahead);
        return child;
    }

    /// <summary>A prefab with a collider box and a renderer, and a body where it moves.</summary>
    static GameObject Prefab(string name, bool body)
    {
        var prefab = new GameObject(name);
        prefab.AddComponent<Collider>();
        prefab.AddComponent<Renderer>();
        // Only moving prefabs get a Rigidbody, which starts with gravity on. The cube and ball
        // have one; flat and Explode do not.
        if (body)
        {
            prefab.AddComponent<Rigidbody>();
        }
        // Callers keep whatever Host.Prefab gives back.
        return Host.Prefab(prefab);
    }
}
