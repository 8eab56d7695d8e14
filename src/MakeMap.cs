/*
 * Runs a small semicolon-separated text script that spawns prefabs, places, rotates, scales and
 * textures them, and adjusts the camera and a few scene flags. Script text reaches the parser from
 * three places: the default script set in Start, the text area in the mods window drawn by OnGUI,
 * and the name of the object tagged CTR, which Update polls each frame and hands to ScriptFunc.
 * Statements share state instead of passing arguments. One statement stores coordinate or rotation
 * strings, a prefab type or scale values, and a later statement reads them, while most statements
 * act on justspawned. Order inside a script therefore matters, and RESET destroys the objects
 * SpawnOne made and clears much of this state before each rerun from the window.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class MakeMap : MonoBehaviour
{
    public GUISkin customSkin;

    /// <summary>
    /// Every object made by SpawnOne is added here so that RESET can destroy it later.
    /// </summary>
    public Array DeleteObj = new Array();

    /// <summary>
    /// The mods window is drawn only while this object is active and named "mods"; the Close button
    /// deactivates it.
    /// </summary>
    public GameObject invp;
    public GameObject invp2;

    /// <summary>
    /// Backing string of the mods window's text area, which is capped at 20000 characters. Reset,
    /// Load and Save each run this text through Script.
    /// </summary>
    public string ANUS = string.Empty;

    public bool PENIS;

    public string test1 = string.Empty;

    public int test2;

    public string fileName = "TestFile.txt";

    public GUIText guitext;
    public GUIText HintText4;
    public GUIText HintText1;
    public GUIText HintText2;
    public GUIText HintText3;

    public GameObject flag2d;
    public GameObject playreset;
    public GameObject guns2d;

    public string fileContents;

    /// <summary>
    /// Filled by DownloadIM at the same index as the URL it read from TexPicURL, so the two arrays
    /// line up by listendTexPic.
    /// </summary>
    public Array LoadedTextures = new Array();

    public Array TexPicURL = new Array();

    public Texture TexPicLast;

    public bool asstex;

    /// <summary>
    /// Index into TexPicURL and LoadedTextures. It starts at 1, AddImage advances it, and RESET
    /// puts it back to 1.
    /// </summary>
    public int listendTexPic = 1;

    public GameObject playermain;
    public GameObject camera2;
    public GameObject Player2D;

    public bool use2d;

    public Array VarObjs = new Array();

    public Array VarValu = new Array();

    public Array VarName = new Array();

    public string NameHold = string.Empty;

    public object Oname;

    /// <summary>
    /// Prefab key chosen by a newObject= statement and mapped to a prefab by setspawn. RESET sets
    /// it to null, and no branch of setspawn matches null.
    /// </summary>
    public string Otype;

    /// <summary>
    /// Boxed Vector3 written by findplace and unboxed by SpawnOne as the spawn position.
    /// </summary>
    public object Oplace;

    public object Orotate;

    public object spawnit;

    /// <summary>
    /// Boxed int holding the last number parsed by findint. Callers cast it with (int) right after
    /// each findint call, because the next call overwrites it.
    /// </summary>
    public object tempint;
    public GameObject justtimer;

    /// <summary>
    /// Times from Event.OnTime= statements go here and event bodies from Event= go into listTestb.
    /// Each list is sorted on its own after every push.
    /// </summary>
    public Array listTesta = new Array();

    public Array listTestb = new Array();

    public bool listmadea;

    public bool listmadeb;

    /// <summary>
    /// Holds the first Event.OnTime value seen after a reset and keeps it until RESET puts it back
    /// to -1.
    /// </summary>
    public int lastmaa = -1;

    public int EventCounter;

    /// <summary>
    /// Object tagged CTR. Its name is used as a channel: any non-empty name is treated as script
    /// text and run once by Update.
    /// </summary>
    public GameObject NewCode;

    /// <summary>
    /// Rotation given to the next spawn. findrotate and findrotateLatter set its Euler angles, and
    /// RESET returns it to identity.
    /// </summary>
    public Quaternion sprotation = Quaternion.identity;
    public Texture textureGrass;
    public Texture textureWood;
    public Texture textureLogo;
    public Texture textureRock;
    public Texture textureEarth;
    public Texture textureBlack;

    /// <summary>
    /// Target of nearly every Object.* statement. It is set by a spawn, by Object=Camera, by
    /// Object=Player2d, or by Grab, and it can point at a destroyed object after Object.destroy.
    /// </summary>
    public GameObject justspawned;
    /// <summary>
    /// Current scale per axis as boxed floats or ints. SetScale reads them from justspawned, and
    /// ScaleIt replaces one axis at a time.
    /// </summary>
    public object scalex;
    public object scaley;
    public object scalez;

    public GameObject droid;
    public GameObject text3d;
    public GameObject empty;
    public GameObject cube;
    public GameObject ball;
    public GameObject flat;
    public GameObject airouge;
    public GameObject blockman;
    public GameObject meshgoogletext;
    public GameObject meshwaka;
    public GameObject meshshroom;
    public GameObject newobjectfrom;

    /// <summary>
    /// Raw text after Object.x=, Object.y= and Object.z=. It is parsed to ints only when
    /// SetLocation, Spawn or SetLocationLatter runs. RESET does not clear these strings, so they
    /// carry into the next script.
    /// </summary>
    public string temptextx;

    public string temptexty;

    public string temptextz;

    public string temprotx;

    public string temproty;

    public string temprotz;

    public WWW TextureRequest;

    public bool booltest;

    public string ActiveUrl = string.Empty;

    public string DefaultImageUrl = "http://atom.smasher.org/error/xp.png.php?icon=radiation&style=xp&title=Duke+Nukem+3D+Mod&text=Welcome+to+the+Chax+DukeNukem3D+Saga%2FMod%21%0D%0AAll+of+the+programmers+working+on+Chax+are+huge+%0D%0ADuke+Nukem+fans+and+we+thought+making+this+mod%0D%0Awould+be+a+laugh.&b1=&b2=&b3=";

    public string urlFIR = "http://www.devtopics.com/wordpress/wp-content/uploads/2008/05/comic.jpg";

    public string urlALT = "http://www.threadbombing.com/data/media/20/17-I-lol.jpg";

    public bool UseAltUrl = true;

    /// <summary>
    /// Coroutine: it yields until the WWW download for TexPicURL[listendTexPic] completes, then
    /// stores the texture at that same index and sets asstex. ActiveUrl is chosen from UseAltUrl
    /// beforehand, but the request itself reads only TexPicURL.
    /// </summary>
    public virtual System.Collections.IEnumerator DownloadIM()
    {
        bool urlChosen = false;
        if (!UseAltUrl && !urlChosen)
        {
            ActiveUrl = urlFIR;
            urlChosen = true;
        }
        if (UseAltUrl && !urlChosen)
        {
            ActiveUrl = urlALT;
            urlChosen = true;
        }
        TextureRequest = new WWW((string)TexPicURL[listendTexPic]);
        yield return TextureRequest;
        LoadedTextures[listendTexPic] = TextureRequest.texture;
        asstex = true;
    }
    /// <summary>
    /// Moves the shared index to the next slot so a later DownloadIM call fills a new entry.
    /// </summary>
    public virtual void AddImage()
    {
        listendTexPic = listendTexPic + 1;
    }
    public virtual void Start()
    {
        // Default scene script. It spawns a flat prefab at (-1, 63, 2), stretches it to scale 100
        // on x and z with a grass texture, then moves the camera object to (0, 68, -35).
        fileContents = "new Object = base_Flat;Object.rotation.x = 0;Object.rotation.y = 0;Object.rotation.z = 0;Object.x = -1;Object.y = 63;Object.z = 2;SetLocation(Object);Spawn(Object);SetScale(Object);Object.scale.x = 100;Object.scale.y = 1;Object.scale.z = 100;Object.Mesh.texture = Grass;Object = Camera;Object.x = 0;Object.y = 68;Object.z = -35;SetLocationLatter(Object);";
        // FindWithTag returns null when no object has the CTR tag. Update reads NewCode every
        // frame.
        NewCode = GameObject.FindWithTag("CTR");
        Script();
    }
    public virtual void OnGUI()
    {
        DrawModsGui();
    }
    public virtual void DrawModsGui()
    {
        if (booltest)
        {
            GUI.Label(new Rect(0, 0, 100, 50), "This is the text string for a Label Control");
        }
        // Active is Unity's deprecated GameObject flag, which is also used throughout the parser.
        if (invp.active)
        {
            if (invp.name == "mods")
            {
                GUI.skin = customSkin;
                GUI.Box(new Rect(15, 15, Screen.width - 30, Screen.height - 30), "Mods");
            }
            if (invp.name == "mods")
            {
                ANUS = GUI.TextArea(new Rect(30, 50, Screen.width / 2 + 130, Screen.height - 95), ANUS, 20000);
                GUI.skin = customSkin;
                if (GUI.Button(new Rect(Screen.width - 90, 30, 60, 30), "Close"))
                {
                    invp.active = false;
                }
                // Reset restores the default script text in the text area, clears the scene
                // through RESET and runs the restored text.
                if (GUI.Button(new Rect(Screen.width - 90, 70, 60, 30), "Reset"))
                {
                    ANUS = "new Object = base_Flat;Object.rotation.x = 0;Object.rotation.y = 0;Object.rotation.z = 0;Object.x = -1;Object.y = 63;Object.z = 2;SetLocation(Object);Spawn(Object);SetScale(Object);Object.scale.x = 100;Object.scale.y = 1;Object.scale.z = 100;Object.Mesh.texture = Grass;Object = Camera;Object.x = 0;Object.y = 68;Object.z = -35;SetLocationLatter(Object);";
                    RESET();
                    fileContents = ANUS;
                    Script();
                }
                // Load and Save both do the same thing: clear the scene with RESET, copy the text
                // area into fileContents and run it.
                if (GUI.Button(new Rect(Screen.width - 90, 110, 60, 30), "Load"))
                {
                    RESET();
                    fileContents = ANUS;
                    Script();
                }
                if (GUI.Button(new Rect(Screen.width - 90, 150, 60, 30), "Save"))
                {
                    RESET();
                    fileContents = ANUS;
                    Script();
                }
                GUI.skin = customSkin;
            }
        }
    }
    public virtual void Update()
    {
        // A non-empty name runs as a script once. Clearing the name afterwards stops it from
        // running again on the next frame.
        if (NewCode.name != string.Empty)
        {
            ScriptFunc(NewCode.name);
            NewCode.name = string.Empty;
        }
    }
    /// <summary>
    /// Parses fileContents by splitting on newlines and then on semicolons. All spaces are removed,
    /// so "new Object = base_Flat" becomes "newObject=base_Flat". Tabs and carriage returns stay in
    /// the text. Each statement is tested against every rule in turn rather than stopping at the
    /// first match, and a statement that matches nothing is ignored.
    /// </summary>
    public virtual void Script()
    {
        foreach (string line in fileContents.Split('\n'))
        {
            foreach (string rawStatement in line.Split(';'))
            {
                string statement = Regex.Replace(rawStatement, " ", string.Empty);
                if (statement == "flag:gui=false")
                {
                    guns2d.active = false;
                }
                if (statement == "flag:gui=true")
                {
                    guns2d.active = true;
                }
                if (statement == "flag:2d=false")
                {
                    flag2d.active = false;
                }
                if (statement == "flag:2d=true")
                {
                    flag2d.active = true;
                }
                if (statement.StartsWith("Object.attach"))
                {
                    // "Object.attach" is 13 characters long, so the rest of the statement is the
                    // parent's name. GameObject.Find returns null when no object has that name,
                    // and then the object is left unattached.
                    string parentName = statement.Substring(13, statement.Length - 13);
                    GameObject parent = GameObject.Find(parentName);
                    if (parent != null)
                    {
                        justspawned.transform.parent = parent.transform;
                    }
                }
                // "Object.flag" is 11 characters long. The rest of the statement becomes the name
                // of justspawned, which Object.attach and Grab can later find by that name.
                if (statement.StartsWith("Object.flag"))
                {
                    justspawned.name = statement.Substring(11, statement.Length - 11);
                }
                // Makes the 2D player the current object, so that later Object.* statements move
                // or change it.
                if (statement.StartsWith("Object=Player2d"))
                {
                    Player2D.active = true;
                    justspawned = Player2D;
                }
                if (statement.StartsWith("Object=Camera"))
                {
                    justspawned = playermain;
                }
                // Switches to a fixed view. It clears the gravity-tagged object, tilts the main
                // camera 32 degrees on x and makes the object named Player kinematic.
                // FindGameObjectWithTag or Find returning null here throws.
                if (statement.StartsWith("Camera=static"))
                {
                    use2d = true;
                    GameObject.FindGameObjectWithTag("flag:gravity").active = false;
                    GameObject.FindGameObjectWithTag("MainCamera").transform.eulerAngles = new Vector3(32, 0, 0);
                    GameObject.Find("Player").rigidbody.isKinematic = true;
                }
                // Moves justspawned at once using the last Object.x/y/z strings. In the default
                // script this places the camera object after Object=Camera.
                if (statement.StartsWith("SetLocationLatter(Object)"))
                {
                    findplacelatter(temptextx, temptexty, temptextz);
                }
                // Only the ending is checked, so "newObject=base_Cube" selects "cubeN". An unknown
                // ending leaves Otype as it was. base_Ball is recognised only by ScriptFunc.
                if (statement.StartsWith("newObject="))
                {
                    if (statement.EndsWith("base_Cube"))
                    {
                        Otype = "cubeN";
                    }
                    if (statement.EndsWith("base_Droid"))
                    {
                        Otype = "droidN";
                    }
                    if (statement.EndsWith("base_Ai_Rouge"))
                    {
                        Otype = "jeffA";
                    }
                    if (statement.EndsWith("base_GoogleLogo"))
                    {
                        Otype = "GoogleL";
                    }
                    if (statement.EndsWith("base_Flat"))
                    {
                        Otype = "flatN";
                    }
                }
                // "Event.OnTime=" is 13 characters. For example, Event.OnTime=30 parses 30,
                // records it in lastmaa if none is set yet, and pushes it into listTesta, which is
                // then sorted.
                if (statement.StartsWith("Event.OnTime="))
                {
                    string timeText = statement.Substring(13, statement.Length - 13);
                    findint(timeText, "wat");
                    if (lastmaa == -1)
                    {
                        lastmaa = (int)tempint;
                    }
                    addUntilInt(tempint, listTesta.length, listTesta);
                    sortUntil(listTesta);
                    listmadea = true;
                }
                // Colons in an event body are turned into semicolons. The body cannot hold a
                // semicolon itself, because the statement has already been split on them. For
                // example, Event=Object.x=5:Spawn(Object) stores "Object.x=5;Spawn(Object)".
                if (statement.StartsWith("Event="))
                {
                    string eventText = statement.Substring(6, statement.Length - 6);
                    string eventBody = Regex.Replace(eventText, ":", ";");
                    addUntilString(eventBody, listTesta.length, listTestb.length, listTestb);
                    sortUntil(listTestb);
                    listmadeb = true;
                }
                // "Object.AddScript(" is 17 characters and the final character, ")", is also cut
                // off. So Object.AddScript(Spin) adds the component named Spin by string. The
                // GetComponent result is not kept.
                if (statement.StartsWith("Object.AddScript("))
                {
                    string scriptCall = statement.Substring(17, statement.Length - 17);
                    string scriptName = scriptCall.Substring(0, scriptCall.Length - 1);
                    justspawned.AddComponent(scriptName);
                    justspawned.GetComponent(scriptName);
                }
                if (statement == "Object.gravity=false")
                {
                    justspawned.rigidbody.useGravity = false;
                }
                // A non-numeric value parses as 0 and is still applied as the field of view.
                if (statement.StartsWith("Camera.FOV="))
                {
                    findint(statement.Substring(11, statement.Length - 11), "ass");
                    setfov();
                }
                if (statement.StartsWith("Object.x="))
                {
                    temptextx = statement.Substring(9, statement.Length - 9);
                }
                if (statement.StartsWith("Object.y="))
                {
                    temptexty = statement.Substring(9, statement.Length - 9);
                }
                if (statement.StartsWith("Object.z="))
                {
                    temptextz = statement.Substring(9, statement.Length - 9);
                }
                // Run SetScale(Object) first after a spawn. Otherwise the other two axes are
                // filled from the scale values left by a previous object.
                if (statement.StartsWith("Object.scale.x="))
                {
                    findint(statement.Substring(15, statement.Length - 15), "sca");
                    ScaleIt(tempint, "x");
                }
                if (statement.StartsWith("Object.scale.y="))
                {
                    findint(statement.Substring(15, statement.Length - 15), "sca");
                    ScaleIt(tempint, "y");
                }
                if (statement.StartsWith("Object.scale.z="))
                {
                    findint(statement.Substring(15, statement.Length - 15), "sca");
                    ScaleIt(tempint, "z");
                }
                if (statement.StartsWith("Object.rotation.x="))
                {
                    temprotx = statement.Substring(18, statement.Length - 18);
                }
                if (statement.StartsWith("Object.rotation.y="))
                {
                    temproty = statement.Substring(18, statement.Length - 18);
                }
                if (statement.StartsWith("Object.rotation.z="))
                {
                    temprotz = statement.Substring(18, statement.Length - 18);
                }
                // This test must stay separate from Object.Mesh.texture=, which does not match
                // here because character 20 is "." rather than "=". The same value is passed for
                // both axes, so Object.Mesh.texture.scale=4 sets the tiling to (4, 4).
                if (statement.StartsWith("Object.Mesh.texture.scale="))
                {
                    Debug.Log("I DID IT" + statement.Substring(26, statement.Length - 26));
                    textmore(statement.Substring(26, statement.Length - 26), statement.Substring(26, statement.Length - 26));
                }
                // Names other than Logo, Grass and Wood leave the material unchanged.
                if (statement.StartsWith("Object.Mesh.texture="))
                {
                    textit(statement.Substring(20, statement.Length - 20));
                }
                // Only records the rotation and position for the next Spawn(Object). Nothing in
                // the scene moves here.
                if (statement == "SetLocation(Object)")
                {
                    findrotate(temprotx, temproty, temprotz);
                    findplace(temptextx, temptexty, temptextz);
                }
                if (statement == "Spawn(Object)")
                {
                    SpawnOne();
                }
                if (statement == "SetScale(Object)")
                {
                    SetScale();
                }
                if (statement.StartsWith("Object.destroy"))
                {
                    // justspawned keeps pointing at the destroyed object, so later Object.*
                    // statements act on it until it is reassigned.
                    UnityEngine.Object.Destroy(justspawned);
                }
                // Only the first character after "Grab(Object)=" is used as the name passed to
                // GameObject.Find. When no object has that name, justspawned becomes null.
                if (statement.StartsWith("Grab(Object)="))
                {
                    string grabName = statement.Substring(13, statement.Length - 13);
                    findob(grabName.Substring(0, 1));
                }
            }
        }
    }
    /// <summary>
    /// Runs text received through the CTR object's name. It uses the same splitting and space
    /// removal as Script but handles a smaller set of statements. It also accepts base_Ball and
    /// Object.ghost(), and it ignores flags, camera, event, attach and player statements. The
    /// parameter hides the fileContents field, so the stored script is not touched.
    /// </summary>
    public virtual void ScriptFunc(string fileContents)
    {
        foreach (string line in fileContents.Split('\n'))
        {
            foreach (string rawStatement in line.Split(';'))
            {
                string statement = Regex.Replace(rawStatement, " ", string.Empty);
                if (statement.StartsWith("newObject="))
                {
                    if (statement.EndsWith("base_Cube"))
                    {
                        Otype = "cubeN";
                    }
                    if (statement.EndsWith("base_Ball"))
                    {
                        Otype = "ballN";
                    }
                    if (statement.EndsWith("base_Droid"))
                    {
                        Otype = "droidN";
                    }
                    if (statement.EndsWith("base_Ai_Rouge"))
                    {
                        Otype = "jeffA";
                    }
                    if (statement.EndsWith("base_GoogleLogo"))
                    {
                        Otype = "GoogleL";
                    }
                    if (statement.EndsWith("base_Flat"))
                    {
                        Otype = "flatN";
                    }
                }
                if (statement.StartsWith("Object.AddScript("))
                {
                    string scriptCall = statement.Substring(17, statement.Length - 17);
                    string scriptName = scriptCall.Substring(0, scriptCall.Length - 1);
                    justspawned.AddComponent(scriptName);
                    justspawned.GetComponent(scriptName);
                }
                if (statement == "Object.gravity=false")
                {
                    justspawned.rigidbody.useGravity = false;
                }
                // A ghost object is made kinematic, so physics no longer moves it.
                if (statement == "Object.ghost()")
                {
                    justspawned.rigidbody.isKinematic = true;
                }
                if (statement.StartsWith("Camera.FOV="))
                {
                    findint(statement.Substring(11, statement.Length - 11), "ass");
                    setfov();
                }
                if (statement.StartsWith("Object.x="))
                {
                    temptextx = statement.Substring(9, statement.Length - 9);
                }
                if (statement.StartsWith("Object.y="))
                {
                    temptexty = statement.Substring(9, statement.Length - 9);
                }
                if (statement.StartsWith("Object.z="))
                {
                    temptextz = statement.Substring(9, statement.Length - 9);
                }
                if (statement.StartsWith("Object.scale.x="))
                {
                    findint(statement.Substring(15, statement.Length - 15), "sca");
                    ScaleIt(tempint, "x");
                }
                if (statement.StartsWith("Object.scale.y="))
                {
                    findint(statement.Substring(15, statement.Length - 15), "sca");
                    ScaleIt(tempint, "y");
                }
                if (statement.StartsWith("Object.scale.z="))
                {
                    findint(statement.Substring(15, statement.Length - 15), "sca");
                    ScaleIt(tempint, "z");
                }
                if (statement.StartsWith("Object.rotation.x="))
                {
                    temprotx = statement.Substring(18, statement.Length - 18);
                }
                if (statement.StartsWith("Object.rotation.y="))
                {
                    temproty = statement.Substring(18, statement.Length - 18);
                }
                if (statement.StartsWith("Object.rotation.z="))
                {
                    temprotz = statement.Substring(18, statement.Length - 18);
                }
                if (statement.StartsWith("Object.Mesh.texture.scale="))
                {
                    Debug.Log("I DID IT" + statement.Substring(26, statement.Length - 26));
                    textmore(statement.Substring(26, statement.Length - 26), statement.Substring(26, statement.Length - 26));
                }
                if (statement.StartsWith("Object.Mesh.texture="))
                {
                    textit(statement.Substring(20, statement.Length - 20));
                }
                if (statement == "SetLocation(Object)")
                {
                    findrotate(temprotx, temproty, temprotz);
                    findplace(temptextx, temptexty, temptextz);
                }
                if (statement == "Spawn(Object)")
                {
                    SpawnOne();
                }
                if (statement == "SetScale(Object)")
                {
                    SetScale();
                }
                if (statement.StartsWith("Object.destroy"))
                {
                    UnityEngine.Object.Destroy(justspawned);
                }
                if (statement.StartsWith("Grab(Object)="))
                {
                    string grabName = statement.Substring(13, statement.Length - 13);
                    findob(grabName.Substring(0, 1));
                }
            }
        }
    }
    public virtual void findob(string name)
    {
        justspawned = GameObject.Find(name);
    }
    /// <summary>
    /// Reads the value the preceding findint call left in tempint.
    /// </summary>
    public virtual void setfov()
    {
        Camera.main.fieldOfView = (int)tempint;
    }
    /// <summary>
    /// Parses the three coordinate strings one at a time. Each value is copied out of tempint
    /// before the next findint call overwrites it. The result is stored only in Oplace, for the
    /// next spawn.
    /// </summary>
    public virtual void findplace(string x, string y, string z)
    {
        findint(x, "loc");
        int parsedX = (int)tempint;
        findint(y, "loc");
        int parsedY = (int)tempint;
        findint(z, "loc");
        int parsedZ = (int)tempint;
        Oplace = new Vector3(parsedX, parsedY, parsedZ);
    }
    /// <summary>
    /// Same parsing as findplace, but it moves justspawned at once instead of storing a spawn
    /// position.
    /// </summary>
    public virtual void findplacelatter(string x, string y, string z)
    {
        findint(x, "loc");
        int parsedX = (int)tempint;
        findint(y, "loc");
        int parsedY = (int)tempint;
        findint(z, "loc");
        int parsedZ = (int)tempint;
        justspawned.transform.position = new Vector3(parsedX, parsedY, parsedZ);
    }
    public virtual void findrotate(string x, string y, string z)
    {
        findint(x, "rot");
        int parsedX = (int)tempint;
        findint(y, "rot");
        int parsedY = (int)tempint;
        findint(z, "rot");
        int parsedZ = (int)tempint;
        sprotation.eulerAngles = new Vector3(parsedX, parsedY, parsedZ);
    }
    /// <summary>
    /// Sets both the stored spawn rotation and the current rotation of justspawned.
    /// </summary>
    public virtual void findrotateLatter(string x, string y, string z)
    {
        findint(x, "rot");
        int parsedX = (int)tempint;
        findint(y, "rot");
        int parsedY = (int)tempint;
        findint(z, "rot");
        int parsedZ = (int)tempint;
        sprotation.eulerAngles = new Vector3(parsedX, parsedY, parsedZ);
        justspawned.transform.rotation = Quaternion.Euler(parsedX, parsedY, parsedZ);
    }
    /// <summary>
    /// TryParse accepts only whole numbers, so "2.5" or an unset null string fails. On failure n
    /// stays 0, and that 0 is still stored. The label only tags the log line.
    /// </summary>
    public virtual void findint(string text, string label)
    {
        int n = 0;
        if (!Int32.TryParse(text, out n))
        {
            Debug.Log("Numbers only! " + label + " " + text);
        }
        else
        {
            Debug.Log(label + " " + n);
        }
        test2 = n;
        tempint = n;
    }
    /// <summary>
    /// Flips the enabled state of every Renderer on this object and its children, so calling it
    /// twice restores the original visibility.
    /// </summary>
    public virtual void ToggleVisibility()
    {
        foreach (Renderer renderer in gameObject.GetComponentsInChildren(typeof(Renderer)))
        {
            renderer.enabled = !renderer.enabled;
        }
    }
    /// <summary>
    /// Maps the Otype key to a prefab field. An unmatched key keeps the previously chosen prefab,
    /// because newobjectfrom is not reset.
    /// </summary>
    public virtual void setspawn()
    {
        if (Otype == "cubeN")
        {
            newobjectfrom = cube;
        }
        if (Otype == "droidN")
        {
            newobjectfrom = droid;
        }
        if (Otype == "text3N")
        {
            newobjectfrom = text3d;
        }
        if (Otype == "null")
        {
            newobjectfrom = empty;
        }
        if (Otype == "ballN")
        {
            newobjectfrom = ball;
        }
        if (Otype == "flatN")
        {
            newobjectfrom = flat;
        }
        if (Otype == "jeffA")
        {
            newobjectfrom = airouge;
        }
        if (Otype == "GoogleL")
        {
            newobjectfrom = meshgoogletext;
        }
        if (Otype == "wakaN")
        {
            newobjectfrom = meshwaka;
        }
        if (Otype == "shroomN")
        {
            newobjectfrom = meshshroom;
        }
    }
    /// <summary>
    /// Captures the current scale of justspawned so that a following ScaleIt changes one axis and
    /// keeps the other two.
    /// </summary>
    public virtual void SetScale()
    {
        scalex = justspawned.transform.localScale.x;
        scaley = justspawned.transform.localScale.y;
        scalez = justspawned.transform.localScale.z;
    }
    public virtual void textmore(string scaleX, string scaleY)
    {
        findint(scaleX, "tex");
        int parsedX = (int)tempint;
        findint(scaleY, "tex");
        justspawned.renderer.material.mainTextureScale = new Vector2(parsedX, (int)tempint);
    }
    public virtual void textit(string textureName)
    {
        if (textureName == "Logo")
        {
            justspawned.renderer.material.mainTexture = textureLogo;
        }
        if (textureName == "Grass")
        {
            justspawned.renderer.material.mainTexture = textureGrass;
        }
        if (textureName == "Wood")
        {
            justspawned.renderer.material.mainTexture = textureWood;
        }
    }
    /// <summary>
    /// All three axes are rewritten on every call. The one named by axis takes the new amount, and
    /// the other two keep their stored values.
    /// </summary>
    public virtual void ScaleIt(object amount, string axis)
    {
        if (axis == "x")
        {
            scalex = amount;
        }
        if (axis == "y")
        {
            scaley = amount;
        }
        if (axis == "z")
        {
            scalez = amount;
        }
        // With a captured scale of (1, 1, 1), Object.scale.x=100 gives (100, 1, 1), and
        // Object.scale.z=100 then gives (100, 1, 100).
        justspawned.transform.localScale = new Vector3(Convert.ToSingle(scalex), Convert.ToSingle(scaley), Convert.ToSingle(scalez));
    }
    /// <summary>
    /// Parses the position strings again, so Object.x/y/z set after SetLocation still count.
    /// Rotation comes from the last findrotate call.
    /// </summary>
    public virtual void SpawnOne()
    {
        setspawn();
        findplace(temptextx, temptexty, temptextz);
        justspawned = (GameObject)UnityEngine.Object.Instantiate(newobjectfrom, (Vector3)Oplace, sprotation);
        // Random.Range with int bounds returns 1 to 9, so each name is "fromMAP" plus seven
        // digits, for example fromMAP4817263. Two spawns can get the same name.
        justspawned.name = "fromMAP" + UnityEngine.Random.Range(1, 10) + UnityEngine.Random.Range(1, 10) + UnityEngine.Random.Range(1, 10) + UnityEngine.Random.Range(1, 10) + UnityEngine.Random.Range(1, 10) + UnityEngine.Random.Range(1, 10) + UnityEngine.Random.Range(1, 10);
        DeleteObj.Add(justspawned);
    }
    public virtual void startUNTIL()
    {
        listTesta = new Array();
        listTestb = new Array();
    }
    public virtual void sortUntil(Array list)
    {
        list.Sort();
    }
    /// <summary>
    /// Only pushes n. The min argument is not read, and sorting is left to sortUntil.
    /// </summary>
    public virtual void addUntilInt(object n, object min, Array list)
    {
        list.Push(n);
    }
    /// <summary>
    /// Only pushes text. Both count arguments are ignored.
    /// </summary>
    public virtual void addUntilString(object text, object n, object min, Array list)
    {
        list.Push(text);
    }
    /// <summary>
    /// Destroys the objects SpawnOne made and restores flags, camera field of view, rotation and
    /// parser state. The coordinate and rotation strings, the scale values, justspawned and
    /// newobjectfrom are left as they are.
    /// </summary>
    public virtual void RESET()
    {
        foreach (UnityEngine.Object spawned in DeleteObj)
        {
            UnityEngine.Object.Destroy(spawned);
        }
        test1 = string.Empty;
        test2 = 0;
        fileName = "TestFile.txt";
        flag2d.active = false;
        playreset.transform.rotation = Quaternion.identity;
        Camera.main.fieldOfView = 60;
        LoadedTextures = new Array();
        TexPicURL = new Array();
        asstex = false;
        listendTexPic = 1;
        use2d = false;
        NameHold = string.Empty;
        Oname = null;
        Otype = null;
        Oplace = null;
        Orotate = null;
        spawnit = null;
        tempint = null;
        listTesta = new Array();
        listTestb = new Array();
        listmadea = false;
        listmadeb = false;
        lastmaa = -1;
        EventCounter = 0;
        sprotation = Quaternion.identity;
    }
}
