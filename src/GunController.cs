/*
 * A MonoBehaviour that runs a sandbox weapon HUD and a pause menu. Update copies guiobj's active
 * state into useguns and showgui, shows the model for the current WeaponIndex, steps WeaponIndex
 * on Escape, carries HeldObject while infloat is set, and on a held left mouse button sets
 * TargetObject from a camera raycast. OnGUI draws one of two screens chosen by the static nopause
 * flag. When true, time runs and it draws the weapon buttons. When false, time is frozen and it
 * draws the main menu. The weapon buttons act on TargetObject and HeldObject through the spawn,
 * resize, overlay and firing methods, so a target must be picked in Update before most of them can
 * do anything.
 */
using System;

[Serializable]
public class GunController : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform playerLocation;

	public UnityEngine.Texture2D Blood;

	public UnityEngine.GameObject Weapon;

	public UnityEngine.GameObject Pgun;

	public UnityEngine.GameObject Pgun2;

	public UnityEngine.GameObject Pgun3;

	public UnityEngine.GameObject RocketLauncherModel;

	public UnityEngine.GameObject RocketPrefab;

	public UnityEngine.Texture2D Weapon2;

	public UnityEngine.Texture2D Primed;

	public UnityEngine.Texture2D Fire;

	public UnityEngine.Texture2D Fire2;

	public UnityEngine.Texture2D Ninja;

	public UnityEngine.Texture2D drop;

	public UnityEngine.Texture2D grab;

	public UnityEngine.Texture2D swordtex;

	public UnityEngine.Texture2D Shoot;

	public UnityEngine.Texture2D Grenade;

	public UnityEngine.Texture2D Bulletex;

	public UnityEngine.Vector3 ForwardDirection;

	/// <summary>
	/// Rotation that swipe copies back onto sword1 once a swing ends.
	/// </summary>
	public UnityEngine.Transform abcsholder;

	/// <summary>
	/// Update copies this object's active state into both useguns and showgui every frame, so it
	/// alone decides whether weapons and their buttons appear.
	/// </summary>
	public UnityEngine.GameObject guiobj;

	public UnityEngine.GameObject swordmodel;

	/// <summary>
	/// ChangeOverlay indexes this array from 0 to 10, so it needs at least eleven entries.
	/// </summary>
	public UnityEngine.Texture2D[] Overlays;

	/// <summary>
	/// Parallel to Overlays by index: true draws the overlay over the whole screen, false draws it
	/// as a 70 by 70 icon near the lower right corner.
	/// </summary>
	public bool[] OverlayType;

	/// <summary>
	/// Texture drawn while overlayd is set; ChangeOverlay replaces it, so it shows its inspector
	/// value until that is first called.
	/// </summary>
	public UnityEngine.Texture2D OverlayDis2;

	public bool showgui = true;

	public bool useguns = true;

	public UnityEngine.GameObject ak;

	public UnityEngine.GameObject akflash;

	public UnityEngine.GameObject akflash2;

	public UnityEngine.GameObject rocket;

	public UnityEngine.GameObject PStock;

	public UnityEngine.Texture2D onezeroone;

	public UnityEngine.Texture2D tut;

	/// <summary>
	/// Set by the menu's play button. After that the Menu key can toggle pause, and the button
	/// label reads Resume.
	/// </summary>
	public bool onego;

	/// <summary>
	/// Makes sure networkobj is turned on just once, on the first play press.
	/// </summary>
	public bool onego2;

	public UnityEngine.Texture2D settings;

	public UnityEngine.GameObject sword1;

	public UnityEngine.Texture2D Sign1;

	public UnityEngine.Texture2D rpgo;

	public bool test;

	public UnityEngine.GameObject Bullet;

	public UnityEngine.GameObject Bullet2;

	public UnityEngine.GameObject Bullet3;

	public UnityEngine.GameObject Bullet4;

	public UnityEngine.Transform transform2;

	/// <summary>
	/// While true, Update calls SWIPE1 every frame; swipe holds it true for 0.46 s.
	/// </summary>
	public bool swipea = false;

	public UnityEngine.AudioClip Blast;

	public UnityEngine.AudioClip M16;

	public UnityEngine.AudioClip G19;

	public UnityEngine.AudioClip lazor;

	public UnityEngine.Transform BPos;

	public UnityEngine.Transform myAim;

	public bool Sneak = false;

	public UnityEngine.Transform transform3;

	/// <summary>
	/// Weapon slot from 0 to 8: spawner, manipulator, resizer, overlay, grenades, sword, machine
	/// gun, pistol, rocket launcher; OnGUI and Update both branch on it.
	/// </summary>
	public int WeaponIndex = 0;

	/// <summary>
	/// Result of the most recent mouse raycast in Update.
	/// </summary>
	public UnityEngine.RaycastHit hit;

	/// <summary>
	/// Last object picked by mouse raycast, or the empty placeholder; read by the spawner's delete
	/// button, grab and SizeTest.
	/// </summary>
	public UnityEngine.GameObject TargetObject;

	/// <summary>
	/// Object that Update pins in front of playerLocation each frame while infloat is true.
	/// </summary>
	public UnityEngine.GameObject HeldObject;

	/// <summary>
	/// Placeholder object stored in TargetObject and HeldObject to mean that nothing is selected or
	/// held.
	/// </summary>
	public UnityEngine.GameObject empty;

	public UnityEngine.GameObject invpause;

	public UnityEngine.GameObject invpauseb;

	/// <summary>
	/// Static, so every instance shares it: true means playing with time running, false means the
	/// menu is shown with timeScale 0.
	/// </summary>
	public static bool nopause;

	public bool infloat = false;

	public UnityEngine.GUISkin customSkin;

	public UnityEngine.GameObject networkobj;

	public string GunName;

	public UnityEngine.GameObject networkobj2;

	/// <summary>
	/// Spawn choice that Spawntestchange cycles from 0 to 6 and Spawntest reads.
	/// </summary>
	public int objectsel = 0;

	public UnityEngine.GameObject player;

	public UnityEngine.GameObject DroidPrefab;

	public UnityEngine.GameObject GooglePrefab;

	public UnityEngine.GameObject MushroomPrefab;

	public UnityEngine.GameObject WakaPrefab;

	public UnityEngine.GameObject RagdollPrefab;

	public UnityEngine.GameObject ShroomPrefab;

	public UnityEngine.GameObject RougePrefab;

	public UnityEngine.GameObject RopeAnchorTwo;

	public UnityEngine.GameObject RopeAnchorOne;

	public UnityEngine.GameObject ropeobj;

	public string TextObj;

	public string GUIText1;

	public UnityEngine.GameObject theCamera;

	/// <summary>
	/// Per-weapon enable flags indexed like WeaponIndex; read by weptestbool.
	/// </summary>
	public UnityScript.Lang.Array WeaponsAble = new UnityScript.Lang.Array();

	public UnityEngine.Texture2D CTITLE;

	public bool overlayd;

	public int OverlayIndex = 0;

	/// <summary>
	/// Holds the spawn template or, for choice 0, a freshly made cube primitive.
	/// </summary>
	public UnityEngine.GameObject cube;

	public UnityEngine.GameObject invmenutestb;

	public static bool test1 = true;

	/// <summary>
	/// Turns the sword about the up axis at 440 degrees per second; over a 0.46 s swipe that adds
	/// up to about 202 degrees.
	/// </summary>
	public virtual void SWIPE1()
	{
		sword1.transform.Rotate(UnityEngine.Vector3.up * -440 * UnityEngine.Time.deltaTime);
	}

	public virtual void Start()
	{
		// The sword model stays hidden until the sword button starts a swipe.
		swordmodel.active = false;
		// Weapons 0 to 5 start enabled and 6 to 8 start disabled.
		WeaponsAble[0] = true;
		WeaponsAble[1] = true;
		WeaponsAble[2] = true;
		WeaponsAble[3] = true;
		WeaponsAble[4] = true;
		WeaponsAble[5] = true;
		WeaponsAble[6] = false;
		WeaponsAble[7] = false;
		WeaponsAble[8] = false;
		TextObj = "Cube";
		GUIText1 = "None";
	}

	public virtual void OnGUI()
	{
		// Reset to the default skin on each GUI pass because the menu branch switches to
		// customSkin part way through.
		UnityEngine.GUI.skin = null;
		if (nopause)
		{
			if (overlayd)
			{
				// With a 1280 by 720 screen, the corner icon's rectangle starts at (1175, 615),
				// 105 px in from the right and bottom edges.
				if (OverlayType[OverlayIndex])
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), OverlayDis2);
				}
				if (OverlayType[OverlayIndex] == false)
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width - 105, UnityEngine.Screen.height - 105, 70, 70), OverlayDis2);
				}
			}
			// Time is restored on every unpaused GUI pass; the paused branch sets it to 0.
			UnityEngine.Time.timeScale = 1f;
			if (showgui)
			{
				UnityEngine.GUI.Label(new UnityEngine.Rect(10, 50, 300, 50), GunName);
				// Clear button backgrounds leave just the icon textures visible.
				UnityEngine.GUI.backgroundColor = UnityEngine.Color.clear;
				if (WeaponIndex == 0)
				{
					GunName = "Spawner";
					// Buttons share one layout: the primary action at the top right, a secondary
					// action below it, and a third to its left.
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 260, 10, 120, 120), Sign1))
					{
						Spawntestchange();
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 130, 140, 120, 120), Ninja))
					{
						// The placeholder itself is never destroyed. Both references are then set
						// back to empty, so neither Update nor the other buttons act on the
						// destroyed object.
						if (TargetObject != empty)
						{
							UnityEngine.Object.Destroy(TargetObject);
						}
						infloat = false;
						HeldObject = empty;
						TargetObject = empty;
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 130, 10, 120, 120), Shoot))
					{
						// networkobj2 is turned on before each spawn.
						networkobj2.active = true;
						Spawntest();
					}
				}
				if (WeaponIndex == 1)
				{
					GunName = "Manipulator";
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 130, 140, 120, 120), drop))
					{
						// Dropping ends carrying, clears velocity and turns gravity and physics
						// back on. HeldObject still refers to the dropped object afterwards.
						HeldObject.rigidbody.isKinematic = false;
						infloat = false;
						HeldObject.rigidbody.velocity = UnityEngine.Vector3.zero;
						HeldObject.rigidbody.useGravity = true;
						HeldObject.rigidbody.isKinematic = false;
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 130, 10, 120, 120), grab))
					{
						// Grab only copies the current tap target, if it has a Rigidbody; Update
						// does the actual carrying from the next frame on.
						if (TargetObject.rigidbody != null)
						{
							HeldObject = TargetObject;
							infloat = true;
						}
					}
					// Unlike drop, this just stops carrying: the Rigidbody keeps the kinematic,
					// gravity-off state that Update last gave it.
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 260, 10, 120, 120), Sign1))
					{
						infloat = false;
						HeldObject = empty;
					}
				}
				if (WeaponIndex == 2)
				{
					GunName = "Resizer";
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 130, 140, 120, 120), drop))
					{
						// The secondary button shrinks and the primary button grows, both acting
						// on TargetObject.
						SizeTest(false);
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 130, 10, 120, 120), grab))
					{
						SizeTest(true);
					}
				}
				if (WeaponIndex == 3)
				{
					GunName = "Overlay Gun";
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 130, 140, 120, 120), Ninja))
					{
						// Overlay buttons just flip overlayd or pick the next texture; the drawing
						// happens at the top of OnGUI.
						RemoveOverlay();
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 130, 10, 120, 120), Shoot))
					{
						ApplyOverlay();
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 260, 10, 120, 120), Sign1))
					{
						ChangeOverlay();
					}
				}
				if (WeaponIndex == 5)
				{
					GunName = "Dueling Sword";
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 130, 10, 120, 120), swordtex))
					{
						// The sword model is shown for the swing, and swipe hides it again when
						// the swing ends.
						StartCoroutine(swipe());
						swordmodel.active = true;
					}
				}
				if (WeaponIndex == 4)
				{
					GunName = "Controlled Grenades";
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 130, 10, 120, 120), Grenade))
					{
						// Each press starts its own coroutine, so quick presses can overlap.
						StartCoroutine(Throwtest());
					}
				}
				if (WeaponIndex == 6)
				{
					GunName = "Machine Gun";
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 130, 10, 120, 120), Bulletex))
					{
						// The machine gun and pistol share one coroutine, which checks WeaponIndex
						// itself.
						StartCoroutine(Bullettest());
					}
				}
				if (WeaponIndex == 7)
				{
					GunName = "Pistol";
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 130, 10, 120, 120), Bulletex))
					{
						StartCoroutine(Bullettest());
					}
				}
				if (WeaponIndex == 8)
				{
					GunName = "Rocket Launcher";
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 130, 10, 120, 120), rpgo))
					{
						Rocket();
					}
				}
				// TextObj and GUIText1 are updated by Spawntest/Spawntestchange and by the mouse
				// raycast in Update.
				UnityEngine.GUI.Label(new UnityEngine.Rect(10, 10, 200, 50), ("Object to spawn: " + TextObj));
				UnityEngine.GUI.Label(new UnityEngine.Rect(10, 30, 500, 50), ("Object selected: " + GUIText1));
			}
			if (nopause)
			{
				invpause.active = true;
			}
		}
		// Paused branch: time is frozen, and the menu is drawn only when both screen sides exceed
		// 400 px.
		if (nopause == false)
		{
			invpause.active = false;
			UnityEngine.Time.timeScale = 0;
			if (UnityEngine.Screen.width > 400 && UnityEngine.Screen.height > 400)
			{
				UnityEngine.GUI.skin = customSkin;
				UnityEngine.GUI.backgroundColor = UnityEngine.Color.black;
				UnityEngine.GUI.Box(new UnityEngine.Rect(10, 10, UnityEngine.Screen.width - 20, UnityEngine.Screen.height - 20), string.Empty);
				UnityEngine.GUI.skin = null;
				// The title is drawn centred at half its size. A 512 by 256 texture becomes 256 by
				// 128 with its left edge 128 px left of centre.
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - CTITLE.width / 4, UnityEngine.Screen.height / 2 - CTITLE.height / 4, CTITLE.width / 2, CTITLE.height / 2), CTITLE, UnityEngine.ScaleMode.ScaleToFit, true, 0);
				UnityEngine.GUI.skin = customSkin;
				UnityEngine.GUI.backgroundColor = UnityEngine.Color.gray;
				// invpause was turned off just above, so in practice this hides the menu buttons
				// just while invpauseb is active.
				if (invpause.active == false && invpauseb.active == false)
				{
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 180, 50, 80, 80), Shoot))
					{
						// Starting or resuming clears pause, so the next pass takes the play
						// branch.
						onego = true;
						nopause = true;
						if (onego2 == false)
						{
							networkobj.active = true;
							onego2 = true;
						}
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 40, 50, 80, 80), tut))
					{
						// Help and options differ in the name they give invpauseb; the two lower
						// buttons below turn on invpauseb alone, leaving invpause off.
						invpause.active = true;
						invpauseb.active = true;
						invpauseb.name = "help";
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 100, 50, 80, 80), settings))
					{
						invpause.active = true;
						invpauseb.active = true;
						invpauseb.name = "opt";
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 170, UnityEngine.Screen.height - 70, 80, 80), onezeroone))
					{
						invpauseb.active = true;
						invpauseb.name = "mods";
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 100, UnityEngine.Screen.height - 70, 80, 80), "News"))
					{
						invpauseb.active = true;
						invpauseb.name = "news";
					}
					UnityEngine.GUI.skin = null;
					UnityEngine.GUI.contentColor = UnityEngine.Color.white;
					// The play button reads New Game until the first play press sets onego.
					string playLabel = "New Game";
					if (onego)
					{
						playLabel = "Resume";
					}
					UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 115, 70, 100, 50), "Options");
					UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 35, 70, 100, 50), "In game help");
					UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 170, 70, 100, 50), playLabel);
					UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 155, UnityEngine.Screen.height - 50, 100, 50), "Sagas");
				}
			}
		}
	}

	public virtual void Ropetest()
	{
		rope ropes = (rope)gameObject.GetComponent("ScriptName");
	}

	/// <summary>
	/// The pistol (7) waits 0.1 s and pushes with force 100, and the machine gun (6) waits 0.2 s
	/// with 500, along the shot. Both cast 100 units from their flash object, and a hit collider
	/// whose object has no Rigidbody is not pushed. Both flashes are turned off at the end
	/// whichever weapon fired.
	/// </summary>
	public virtual System.Collections.IEnumerator Bullettest()
	{
		UnityEngine.RaycastHit hitgun;
		if (WeaponIndex == 6)
		{
			akflash.active = true;
		}
		if (WeaponIndex == 7)
		{
			akflash2.active = true;
		}
		// Each flash is turned on before the wait, so it stays visible during the firing delay.
		if (WeaponIndex == 7)
		{
			yield return new UnityEngine.WaitForSeconds(0.1f);
			audio.clip = G19;
			audio.Play();
			// The push direction is the flash object's local forward in world space, also kept in
			// the ForwardDirection field.
			ForwardDirection = akflash2.transform.TransformDirection(UnityEngine.Vector3.forward);
			if (UnityEngine.Physics.Raycast(akflash2.transform.position, ForwardDirection, out hitgun, 100) && hitgun.collider.gameObject.rigidbody != null)
			{
				hitgun.collider.gameObject.rigidbody.AddForce(ForwardDirection * 100);
				UnityEngine.Debug.Log("NOE!");
			}
		}
		if (WeaponIndex == 6)
		{
			yield return new UnityEngine.WaitForSeconds(0.2f);
			audio.clip = M16;
			audio.Play();
			ForwardDirection = akflash.transform.TransformDirection(UnityEngine.Vector3.forward);
			if (UnityEngine.Physics.Raycast(akflash.transform.position, ForwardDirection, out hitgun, 100) && hitgun.collider.gameObject.rigidbody != null)
			{
				hitgun.collider.gameObject.rigidbody.AddForce(ForwardDirection * 500);
				UnityEngine.Debug.Log("YEAH!");
			}
		}
		// Both flashes are turned off at the end, whichever weapon fired.
		akflash.active = false;
		akflash2.active = false;
	}

	public virtual void ApplyOverlay()
	{
		overlayd = true;
	}

	public virtual void RemoveOverlay()
	{
		overlayd = false;
	}

	/// <summary>
	/// Steps to the next overlay and wraps after 10: from 10 the index goes to 11, then back to 0.
	/// The first press from 0 shows entry 1.
	/// </summary>
	public virtual void ChangeOverlay()
	{
		OverlayIndex = OverlayIndex + 1;
		if (OverlayIndex > 10)
		{
			OverlayIndex = 0;
		}
		OverlayDis2 = Overlays[OverlayIndex];
	}

	/// <summary>
	/// Moves transform2 to BPos, gives myAim the Bullet prefab's rotation, spawns a Bullet copy at
	/// transform2 and plays Blast. After 0.1 s it clears test.
	/// </summary>
	public virtual System.Collections.IEnumerator Runtest()
	{
		transform2.position = new UnityEngine.Vector3(BPos.transform.position.x, BPos.transform.position.y, BPos.transform.position.z);
		transform2.transform.Translate(0, 0, 0);
		Bullet.transform.rotation = new UnityEngine.Quaternion(Bullet.transform.rotation.x, Bullet.transform.rotation.y, Bullet.transform.rotation.z, Bullet.transform.rotation.w);
		myAim.transform.rotation = new UnityEngine.Quaternion(Bullet.transform.rotation.x, Bullet.transform.rotation.y, Bullet.transform.rotation.z, Bullet.transform.rotation.w);
		UnityEngine.Object.Instantiate(Bullet, transform2.position, Bullet.transform.rotation);
		audio.clip = Blast;
		audio.Play();
		yield return new UnityEngine.WaitForSeconds(0.1f);
		test = false;
	}

	/// <summary>
	/// True grows the target by 0.2 on each axis and false shrinks it by the same amount. Shrinking
	/// stops once x is 0.3 or less, so a 1.0 cube shrinks at most four times, ending at 0.2. The
	/// ±0.4 mass change applies to the target's Rigidbody, if it has one.
	/// </summary>
	public virtual void SizeTest(bool grow)
	{
		if (grow)
		{
			TargetObject.transform.localScale += new UnityEngine.Vector3(0.2f, 0.2f, 0.2f);
			if (TargetObject.rigidbody != null)
			{
				TargetObject.rigidbody.mass = TargetObject.rigidbody.mass + 0.4f;
			}
		}
		// The x scale alone measures size, so non-uniform objects are judged by their x axis.
		if (grow == false && TargetObject.transform.localScale.x > 0.3f)
		{
			TargetObject.transform.localScale -= new UnityEngine.Vector3(0.2f, 0.2f, 0.2f);
			if (TargetObject.rigidbody != null)
			{
				TargetObject.rigidbody.mass = TargetObject.rigidbody.mass - 0.4f;
			}
		}
	}

	/// <summary>
	/// Picks a template from objectsel and places it 2 units up and 7 ahead of the camera along the
	/// camera's own axes, then spawns a copy. For choice 0 the newly created primitive cube is
	/// itself the spawned object and no copy is made.
	/// </summary>
	public virtual void Spawntest()
	{
		test1 = true;
		if (objectsel == 0)
		{
			TextObj = "Cube";
			cube = UnityEngine.GameObject.CreatePrimitive(UnityEngine.PrimitiveType.Cube);
			cube.AddComponent(typeof(UnityEngine.Rigidbody));
		}
		if (objectsel == 1)
		{
			TextObj = "Droid";
			cube = DroidPrefab;
		}
		if (objectsel == 2)
		{
			TextObj = "Google";
			cube = GooglePrefab;
		}
		if (objectsel == 3)
		{
			TextObj = "Mushroom";
			cube = MushroomPrefab;
		}
		if (objectsel == 4)
		{
			TextObj = "Waka Waka";
			cube = WakaPrefab;
		}
		if (objectsel == 5)
		{
			TextObj = "Ragdoll";
			cube = RagdollPrefab;
		}
		if (objectsel == 6)
		{
			TextObj = "Shroom";
			cube = ShroomPrefab;
		}
		if (objectsel == 8)
		{
			TextObj = "Rouge";
			cube = RougePrefab;
		}
		UnityEngine.Quaternion playerRotation = player.transform.rotation;
		float spawnHeight = player.transform.position.y + 3;
		cube.transform.rotation = playerRotation;
		cube.transform.position = new UnityEngine.Vector3(player.transform.position.x, spawnHeight, player.transform.position.z);
		// The camera pose and local Translate set the final position, overwriting the player-based
		// position set just above.
		cube.gameObject.transform.position = theCamera.transform.position;
		cube.gameObject.transform.rotation = theCamera.transform.rotation;
		cube.gameObject.transform.Translate(0f, 2f, 7f);
		// Choices other than 0 and 1 clear the template's velocity before copying, so those
		// prefabs need a Rigidbody. Choice 1 is copied without touching physics.
		if (objectsel != 0 && objectsel != 1)
		{
			cube.rigidbody.velocity = UnityEngine.Vector3.zero;
			UnityEngine.Object.Instantiate(cube, cube.transform.position, cube.transform.rotation);
		}
		if (objectsel == 1)
		{
			UnityEngine.Object.Instantiate(cube, cube.transform.position, cube.transform.rotation);
		}
	}

	/// <summary>
	/// Places the rocket prefab at the camera pose, offset 0.1 right, 0.1 down and 1 forward in
	/// camera space, clears its velocity and spawns a copy there. The prefab needs a Rigidbody.
	/// </summary>
	public virtual void Rocket()
	{
		UnityEngine.Quaternion rotation = player.transform.rotation;
		float spawnHeight = player.transform.position.y + 3;
		UnityEngine.GameObject rocketObject = RocketPrefab;
		rocketObject.transform.rotation = rotation;
		rocketObject.transform.position = new UnityEngine.Vector3(player.transform.position.x, spawnHeight, player.transform.position.z);
		rocketObject.gameObject.transform.position = theCamera.transform.position;
		rocketObject.gameObject.transform.rotation = theCamera.transform.rotation;
		rocketObject.gameObject.transform.Translate(0.1f, -0.1f, 1f);
		rocketObject.rigidbody.velocity = UnityEngine.Vector3.zero;
		UnityEngine.Object.Instantiate(RocketPrefab, rocketObject.transform.position, rocketObject.transform.rotation);
	}

	/// <summary>
	/// Advances the spawn choice and wraps after 6: from 6 it becomes 7, then 0. Choosing 0 creates
	/// a new cube in the scene right away. Spawntest repeats this mapping, and for choice 0 makes
	/// another cube.
	/// </summary>
	public virtual void Spawntestchange()
	{
		objectsel = objectsel + 1;
		if (objectsel > 6)
		{
			objectsel = 0;
		}
		if (objectsel == 0)
		{
			TextObj = "Cube";
			cube = UnityEngine.GameObject.CreatePrimitive(UnityEngine.PrimitiveType.Cube);
			cube.AddComponent(typeof(UnityEngine.Rigidbody));
		}
		if (objectsel == 1)
		{
			TextObj = "Droid";
			cube = DroidPrefab;
		}
		if (objectsel == 2)
		{
			TextObj = "Google";
			cube = GooglePrefab;
		}
		if (objectsel == 3)
		{
			TextObj = "Mushroom";
			cube = MushroomPrefab;
		}
		if (objectsel == 4)
		{
			TextObj = "Waka Waka";
			cube = WakaPrefab;
		}
		if (objectsel == 5)
		{
			TextObj = "Ragdoll";
			cube = RagdollPrefab;
		}
		if (objectsel == 6)
		{
			TextObj = "Shroom";
			cube = ShroomPrefab;
		}
		if (objectsel == 8)
		{
			TextObj = "Rouge";
			cube = RougePrefab;
		}
	}

	/// <summary>
	/// Spawns a Bullet2 copy at BPos, shifted 0.02 along transform2's local x. myAim takes
	/// Bullet2's rotation, and test is cleared after 0.1 s.
	/// </summary>
	public virtual System.Collections.IEnumerator Throwtest()
	{
		transform2.position = new UnityEngine.Vector3(BPos.transform.position.x, BPos.transform.position.y, BPos.transform.position.z);
		transform2.transform.Translate(0.02f, 0, 0);
		Bullet2.transform.rotation = new UnityEngine.Quaternion(Bullet2.transform.rotation.x, Bullet2.transform.rotation.y, Bullet2.transform.rotation.z, Bullet2.transform.rotation.w);
		myAim.transform.rotation = new UnityEngine.Quaternion(Bullet2.transform.rotation.x, Bullet2.transform.rotation.y, Bullet2.transform.rotation.z, Bullet2.transform.rotation.w);
		UnityEngine.Object.Instantiate(Bullet2, transform2.position, Bullet2.transform.rotation);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		test = false;
	}

	public virtual void Update()
	{
		// Reading guiobj each frame lets another object hide the weapons and buttons by
		// deactivating it.
		useguns = guiobj.active;
		showgui = guiobj.active;
		if (!useguns)
		{
			// With weapons hidden, the Menu key still toggles pause once play has started. Every
			// weapon model and the flash are hidden on each frame.
			if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Menu) && onego)
			{
				nopause = !nopause;
				invpause.active = !nopause;
			}
			UnityEngine.Debug.Log("Everythingisgone!");
			Pgun.active = false;
			Weapon.active = false;
			Pgun3.SetActiveRecursively(false);
			akflash.active = false;
			ak.active = false;
			rocket.active = false;
		}
		if (useguns)
		{
			// Models are switched only while no overlay is applied; with an overlay on they stay
			// as they were last set.
			if (!overlayd)
			{
				// Grenades and sword hide every gun model; the sword model is shown separately by
				// its button.
				if (WeaponIndex == 4)
				{
					Weapon.active = false;
					Pgun3.SetActiveRecursively(false);
					PStock.SetActiveRecursively(false);
					ak.active = false;
					RocketLauncherModel.active = false;
					Pgun.active = false;
				}
				if (WeaponIndex == 5)
				{
					Weapon.active = false;
					Pgun3.SetActiveRecursively(false);
					PStock.SetActiveRecursively(false);
					ak.active = false;
					Pgun.active = false;
					RocketLauncherModel.active = false;
				}
				if (WeaponIndex == 6)
				{
					Weapon.active = false;
					Pgun3.SetActiveRecursively(false);
					PStock.SetActiveRecursively(false);
					ak.active = true;
					RocketLauncherModel.active = false;
					Pgun.active = false;
				}
				if (WeaponIndex == 7)
				{
					Weapon.active = false;
					Pgun3.SetActiveRecursively(false);
					PStock.SetActiveRecursively(true);
					ak.active = false;
					RocketLauncherModel.active = false;
					Pgun.active = false;
				}
				if (WeaponIndex == 8)
				{
					Weapon.active = false;
					Pgun3.SetActiveRecursively(false);
					PStock.SetActiveRecursively(false);
					ak.active = false;
					RocketLauncherModel.active = true;
					Pgun.active = false;
				}
				if (WeaponIndex == 0)
				{
					Weapon.active = true;
					Pgun3.SetActiveRecursively(false);
					PStock.SetActiveRecursively(false);
					ak.active = false;
					RocketLauncherModel.active = false;
					Pgun.active = false;
				}
				if (WeaponIndex == 1)
				{
					Pgun.active = true;
					ak.active = false;
					Pgun3.SetActiveRecursively(false);
					PStock.SetActiveRecursively(false);
					Weapon.active = false;
					RocketLauncherModel.active = false;
				}
				if (WeaponIndex == 3)
				{
					Pgun.active = false;
					Pgun3.SetActiveRecursively(true);
					PStock.SetActiveRecursively(false);
					ak.active = false;
					RocketLauncherModel.active = false;
					Weapon.active = false;
				}
				// Resizer and overlay gun both show the Pgun3 hierarchy.
				if (WeaponIndex == 2)
				{
					UnityEngine.Debug.Log("Pgun2.active = true;");
					Pgun.active = false;
					Weapon.active = false;
					ak.active = false;
					RocketLauncherModel.active = false;
					Pgun3.SetActiveRecursively(true);
					PStock.SetActiveRecursively(false);
				}
			}
			if (swipea)
			{
				SWIPE1();
			}
			// Escape cycles through all nine slots without checking WeaponsAble: 8 wraps to 0. The
			// sword is hidden in case a swing was cut short.
			if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
			{
				swordmodel.active = false;
				WeaponIndex = WeaponIndex + 1;
				if (WeaponIndex > 8)
				{
					WeaponIndex = 0;
				}
			}
		}
		// This and the toggle in the hidden-weapons branch never both run in one frame, since
		// useguns does not change between them.
		if (useguns && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Menu) && onego)
		{
			nopause = !nopause;
			invpause.active = !nopause;
		}
		// This object's own renderer is switched off every frame.
		renderer.enabled = false;
		// Each frame the held object snaps to playerLocation's pose, then moves 1 up and 3 forward
		// along its new local axes. Being kinematic with gravity off keeps physics from moving it.
		if (infloat)
		{
			HeldObject.transform.position = playerLocation.transform.position;
			HeldObject.transform.rotation = playerLocation.rotation;
			HeldObject.gameObject.transform.Translate(0, 1f, 3f);
			HeldObject.rigidbody.useGravity = false;
			HeldObject.rigidbody.isKinematic = true;
		}
		// Holding the button repeats the pick every frame. Picks happen only while playing, reach
		// 20 units, and ignore colliders whose names start with fromMAP.
		if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Mouse0))
		{
			UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
			int selectedCount = 0;
			if (nopause && UnityEngine.Physics.Raycast(ray, out hit, 20) && !hit.collider.name.StartsWith("fromMAP"))
			{
				// The label takes the name before any rename, so the first click on a clone shows
				// its clone name, and later clicks show the friendlier name.
				GUIText1 = hit.collider.name;
				if (hit.collider.name == "New Prefab(Clone)")
				{
					hit.collider.name = "Droid";
				}
				if (hit.collider.name == "Waka(Clone)")
				{
					hit.collider.name = "Waka Waka";
				}
				if (hit.collider.name == "GoogleText(Clone)")
				{
					hit.collider.name = "Google logo";
				}
				if (hit.collider.name == "shroom(Clone)")
				{
					hit.collider.name = "Mushroom";
				}
				// selectedCount is local and starts at 0, so any hit that is not named Ch_Plane
				// becomes the target.
				if (hit.collider.name != "Ch_Plane" && selectedCount == 0)
				{
					selectedCount = 1;
					TargetObject = hit.collider.gameObject;
				}
			}
		}
	}

	/// <summary>
	/// Skips forward while the current weapon is disabled, rechecking through runbool until it
	/// reaches an enabled slot. Equals compares the stored boxed bool with false.
	/// </summary>
	public virtual void weptestbool()
	{
		if (Equals(WeaponsAble[WeaponIndex], false))
		{
			WeaponIndex = WeaponIndex + 1;
			runbool();
		}
	}

	public virtual void runbool()
	{
		weptestbool();
	}

	/// <summary>
	/// Plays the laser clip and sets swipea, so Update turns the sword for 0.46 s. It then snaps
	/// the sword back to abcsholder's rotation and hides the model.
	/// </summary>
	public virtual System.Collections.IEnumerator swipe()
	{
		audio.clip = lazor;
		audio.Play();
		swipea = true;
		yield return new UnityEngine.WaitForSeconds(0.46f);
		swipea = false;
		sword1.transform.rotation = abcsholder.rotation;
		swordmodel.active = false;
	}
}
