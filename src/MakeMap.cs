using System;
using System.Text.RegularExpressions;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class MakeMap : MonoBehaviour
{
    public GUISkin customSkin;

    public Array DeleteObj = new Array();

    public GameObject invp;
    public GameObject invp2;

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

    public object fileContents;

    public Array LoadedTextures = new Array();

    public Array TexPicURL = new Array();

    public Texture TexPicLast;

    public bool asstex;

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

    public object Otype;

    public object Oplace;

    public object Orotate;

    public object spawnit;

    public object tempint;
    public GameObject justtimer;

    public Array listTesta = new Array();

    public Array listTestb = new Array();

    public bool listmadea;

    public bool listmadeb;

    public int lastmaa = -1;

    public int EventCounter;

    public GameObject NewCode;

    public Quaternion sprotation = Quaternion.identity;
    public Texture textureGrass;
    public Texture textureWood;
    public Texture textureLogo;
    public Texture textureRock;
    public Texture textureEarth;
    public Texture textureBlack;

    public GameObject justspawned;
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

    public object temptextx;

    public object temptexty;

    public object temptextz;

    public object temprotx;

    public object temproty;

    public object temprotz;

    public WWW TextureRequest;

    public bool booltest;

    public string ActiveUrl = string.Empty;

    public string DefaultImageUrl = "http://atom.smasher.org/error/xp.png.php?icon=radiation&style=xp&title=Duke+Nukem+3D+Mod&text=Welcome+to+the+Chax+DukeNukem3D+Saga%2FMod%21%0D%0AAll+of+the+programmers+working+on+Chax+are+huge+%0D%0ADuke+Nukem+fans+and+we+thought+making+this+mod%0D%0Awould+be+a+laugh.&b1=&b2=&b3=";

    public string urlFIR = "http://www.devtopics.com/wordpress/wp-content/uploads/2008/05/comic.jpg";

    public string urlALT = "http://www.threadbombing.com/data/media/20/17-I-lol.jpg";

    public bool UseAltUrl = true;

    /// <summary>
    /// This is a coroutine and must be started with StartCoroutine. The request reads TexPicURL at
    /// listendTexPic, and asstex turns true only after the texture has been stored in that slot.
    /// </summary>
    public virtual System.Collections.IEnumerator DownloadIM()
    {
        bool a = true;
        bool abc = false;
        if (!UseAltUrl && !abc)
        {
            ActiveUrl = urlFIR;
            abc = true;
        }
        if (UseAltUrl == a && !abc)
        {
            ActiveUrl = urlALT;
            abc = true;
        }
        TextureRequest = new WWW((string)RuntimeServices.Coerce(TexPicURL[listendTexPic], typeof(string)));
        yield return TextureRequest;
        LoadedTextures[listendTexPic] = TextureRequest.texture;
        asstex = true;
    }
    /// <summary>
    /// The texture slot index starts at 1 and is also set back to 1 by RESET.
    /// </summary>
    public virtual void AddImage()
    {
        listendTexPic = checked(listendTexPic + 1);
    }
    public virtual void Start()
    {
        // This is the same scene as the Reset button: a flat ground scaled 100 by 1 by 100 with
        // grass, and the camera placed at 0, 68, -35.
        fileContents = "new Object = base_Flat;Object.rotation.x = 0;Object.rotation.y = 0;Object.rotation.z = 0;Object.x = -1;Object.y = 63;Object.z = 2;SetLocation(Object);Spawn(Object);SetScale(Object);Object.scale.x = 100;Object.scale.y = 1;Object.scale.z = 100;Object.Mesh.texture = Grass;Object = Camera;Object.x = 0;Object.y = 68;Object.z = -35;SetLocationLatter(Object);";
        // The object tagged "CTR" must exist before Update runs, because Update reads its name
        // every frame.
        NewCode = GameObject.FindWithTag("CTR");
        Script();
    }
    public virtual void OnGUI()
    {
        DrawModsGui();
    }
    public virtual void DrawModsGui()
    {
        bool a = true;
        if (booltest == a)
        {
            GUI.Label(new Rect((float)0, (float)0, (float)100, (float)50), "This is the text string for a Label Control");
        }
        if (invp.active == a)
        {
            if (invp.name == "mods")
            {
                GUI.skin = customSkin;
                // The box is inset by 15 pixels on every side of the screen.
                GUI.Box(checked(new Rect((float)15, (float)15, (float)(Screen.width - 30), (float)(Screen.height - 30))), "Mods");
            }
            if (invp.name == "mods")
            {
                // The editor text is limited to 20000 characters.
                ANUS = GUI.TextArea(checked(new Rect((float)30, (float)50, (float)(Screen.width / 2 + 130), (float)(Screen.height - 95))), ANUS, (int)20000);
                GUI.skin = customSkin;
                if (GUI.Button(new Rect((float)checked(Screen.width - 90), (float)30, (float)60, (float)30), "Close"))
                {
                    invp.active = false;
                }
                // The default script is restored first. Then the old objects are cleared before
                // the text is run again.
                if (GUI.Button(new Rect((float)checked(Screen.width - 90), (float)70, (float)60, (float)30), "Reset"))
                {
                    ANUS = "new Object = base_Flat;Object.rotation.x = 0;Object.rotation.y = 0;Object.rotation.z = 0;Object.x = -1;Object.y = 63;Object.z = 2;SetLocation(Object);Spawn(Object);SetScale(Object);Object.scale.x = 100;Object.scale.y = 1;Object.scale.z = 100;Object.Mesh.texture = Grass;Object = Camera;Object.x = 0;Object.y = 68;Object.z = -35;SetLocationLatter(Object);";
                    RESET();
                    fileContents = ANUS;
                    Script();
                }
                if (GUI.Button(new Rect((float)checked(Screen.width - 90), (float)110, (float)60, (float)30), "Load"))
                {
                    // RESET must come before Script so that the previous objects are destroyed
                    // before new ones are spawned.
                    RESET();
                    fileContents = ANUS;
                    Script();
                }
                if (GUI.Button(new Rect((float)checked(Screen.width - 90), (float)150, (float)60, (float)30), "Save"))
                {
                    RESET();
                    fileContents = ANUS;
                    Script();
                }
                GUI.skin = customSkin;
            }
        }
    }
    /// <summary>
    /// NewCode's name is used as a command slot. Any text written into it runs once through
    /// ScriptFunc and is then cleared, so it does not run again on the next frame.
    /// </summary>
    public virtual void Update()
    {
        if (NewCode.name != string.Empty)
        {
            ScriptFunc(NewCode.name);
            NewCode.name = string.Empty;
        }
    }
    public virtual void Script()
    {
        // The text is cut first at newlines and then at ';', so a statement ends at either one.
        // The checks below are separate ifs rather than else-ifs, so every matching branch runs
        // for a statement.
        object y = UnityRuntimeServices.Invoke(fileContents, "Split", new object[]
        {
            "\n"[0]
        }, typeof(MonoBehaviour));
        System.Collections.IEnumerator e = UnityRuntimeServices.GetEnumerator(y);
        while (e.MoveNext())
        {
            object z = e.Current;
            object @as = UnityRuntimeServices.Invoke(z, "Split", new object[]
            {
                ";"[0]
            }, typeof(MonoBehaviour));
            UnityRuntimeServices.Update(e, z);
            System.Collections.IEnumerator ie = UnityRuntimeServices.GetEnumerator(@as);
            while (ie.MoveNext())
            {
                object au = ie.Current;
                // Only spaces are stripped, so "new Object = base_Flat" becomes
                // "newObject=base_Flat", which is why the checks below use forms like
                // "newObject=". Tabs and carriage returns stay in, so a line ending in "\r" no
                // longer equals "Spawn(Object)".
                string sExp1 = Regex.Replace((string)RuntimeServices.Coerce(au, typeof(string)), " ", string.Empty);
                UnityRuntimeServices.Update(ie, au);
                if (sExp1 == "flag:gui=false")
                {
                    guns2d.active = false;
                }
                if (sExp1 == "flag:gui=true")
                {
                    guns2d.active = true;
                }
                if (sExp1 == "flag:2d=false")
                {
                    flag2d.active = false;
                }
                if (sExp1 == "flag:2d=true")
                {
                    flag2d.active = true;
                }
                if (sExp1.StartsWith("Object.attach"))
                {
                    // "Object.attach" is 13 characters long, so the rest of the statement is the
                    // parent's name. GameObject.Find returns null when no object has that name,
                    // and then the object is left unattached.
                    string sExp2 = sExp1.Substring(13, checked(sExp1.Length - 13));
                    GameObject parent = GameObject.Find(sExp2);
                    if (parent != null)
                    {
                        justspawned.transform.parent = parent.transform;
                    }
                }
                if (sExp1.StartsWith("Object.flag"))
                {
                    // Everything after "Object.flag" becomes the name, so an "=" typed after it
                    // becomes part of the name.
                    justspawned.name = sExp1.Substring(11, checked(sExp1.Length - 11));
                }
                if (sExp1.StartsWith("Object=Player2d"))
                {
                    Player2D.active = true;
                    justspawned = Player2D;
                }
                // Later statements address the object found as playermain. SetLocationLatter then
                // moves it to the stored x/y/z values.
                if (sExp1.StartsWith("Object=Camera"))
                {
                    justspawned = playermain;
                }
                // This needs objects tagged "flag:gravity" and "MainCamera" and one named "Player"
                // that has a rigidbody. It tilts the camera to 32 degrees about x.
                if (sExp1.StartsWith("Camera=static"))
                {
                    use2d = true;
                    GameObject.FindGameObjectWithTag("flag:gravity").active = false;
                    GameObject.FindGameObjectWithTag("MainCamera").transform.eulerAngles = new Vector3((float)32, (float)0, (float)0);
                    GameObject.Find("Player").rigidbody.isKinematic = true;
                }
                if (sExp1.StartsWith("SetLocationLatter(Object)"))
                {
                    findplacelatter(temptextx, temptexty, temptextz);
                }
                if (sExp1.StartsWith("newObject="))
                {
                    if (sExp1.EndsWith("base_Cube"))
                    {
                        Otype = "cubeN";
                    }
                    if (sExp1.EndsWith("base_Droid"))
                    {
                        Otype = "droidN";
                    }
                    if (sExp1.EndsWith("base_Ai_Rouge"))
                    {
                        Otype = "jeffA";
                    }
                    if (sExp1.EndsWith("base_GoogleLogo"))
                    {
                        Otype = "GoogleL";
                    }
                    if (sExp1.EndsWith("base_Flat"))
                    {
                        Otype = "flatN";
                    }
                }
                if (sExp1.StartsWith("Event.OnTime="))
                {
                    // "Event.OnTime=" is 13 characters long, so the rest of the statement is the
                    // time value.
                    string sExp3 = sExp1.Substring(13, checked(sExp1.Length - 13));
                    findint(sExp3, "wat");
                    // lastmaa keeps only the first time parsed since the last RESET, which sets it
                    // back to -1.
                    if (lastmaa == -1)
                    {
                        lastmaa = RuntimeServices.UnboxInt32(tempint);
                    }
                    addUntilInt(tempint, listTesta.length, listTesta);
                    sortUntil(listTesta);
                    listmadea = true;
                }
                if (sExp1.StartsWith("Event="))
                {
                    string sExp4 = sExp1.Substring(6, checked(sExp1.Length - 6));
                    // Colons let an event body survive the outer split on ';'. Turning them back
                    // into ';' restores the statement separator in the stored text.
                    string sExp5 = Regex.Replace(sExp4, ":", ";");
                    addUntilString(sExp5, listTesta.length, listTestb.length, listTestb);
                    sortUntil(listTestb);
                    listmadeb = true;
                }
                if (sExp1.StartsWith("Object.AddScript("))
                {
                    // "Object.AddScript(" is 17 characters long, and the closing ")" is then
                    // dropped, so "Object.AddScript(Foo)" adds a component named "Foo".
                    string sExp6 = sExp1.Substring(17, checked(sExp1.Length - 17));
                    string sExp7 = sExp6.Substring(0, checked(sExp6.Length - 1));
                    justspawned.AddComponent(sExp7);
                    Component sExp8 = justspawned.GetComponent(sExp7);
                }
                if (sExp1 == "Object.gravity=false")
                {
                    justspawned.rigidbody.useGravity = false;
                }
                if (sExp1.StartsWith("Camera.FOV="))
                {
                    // "Camera.FOV=" is 11 characters long, and the value is parsed as a whole
                    // number.
                    findint(sExp1.Substring(11, checked(sExp1.Length - 11)), "ass");
                    setfov();
                }
                // Coordinates are only stored as text here. They take effect at SetLocation, Spawn
                // or SetLocationLatter, and they carry over to later objects unless those objects
                // set them again.
                if (sExp1.StartsWith("Object.x="))
                {
                    temptextx = sExp1.Substring(9, checked(sExp1.Length - 9));
                }
                if (sExp1.StartsWith("Object.y="))
                {
                    temptexty = sExp1.Substring(9, checked(sExp1.Length - 9));
                }
                if (sExp1.StartsWith("Object.z="))
                {
                    temptextz = sExp1.Substring(9, checked(sExp1.Length - 9));
                }
                // "Object.scale.x=" is 15 characters long. The scale takes effect immediately on
                // the current object.
                if (sExp1.StartsWith("Object.scale.x="))
                {
                    findint(sExp1.Substring(15, checked(sExp1.Length - 15)), "sca");
                    ScaleIt(tempint, "x");
                }
                if (sExp1.StartsWith("Object.scale.y="))
                {
                    findint(sExp1.Substring(15, checked(sExp1.Length - 15)), "sca");
                    ScaleIt(tempint, "y");
                }
                if (sExp1.StartsWith("Object.scale.z="))
                {
                    findint(sExp1.Substring(15, checked(sExp1.Length - 15)), "sca");
                    ScaleIt(tempint, "z");
                }
                // Rotation parts are stored as text here and applied by findrotate at
                // SetLocation(Object). They carry over between objects in the same way as the
                // coordinates.
                if (sExp1.StartsWith("Object.rotation.x="))
                {
                    temprotx = sExp1.Substring(18, checked(sExp1.Length - 18));
                }
                if (sExp1.StartsWith("Object.rotation.y="))
                {
                    temproty = sExp1.Substring(18, checked(sExp1.Length - 18));
                }
                if (sExp1.StartsWith("Object.rotation.z="))
                {
                    temprotz = sExp1.Substring(18, checked(sExp1.Length - 18));
                }
                // "Object.Mesh.texture.scale=" is 26 characters long. It does not also match the
                // "Object.Mesh.texture=" check, because a "." follows "texture" here rather than
                // "=".
                if (sExp1.StartsWith("Object.Mesh.texture.scale="))
                {
                    Debug.Log(RuntimeServices.op_Addition("I DID IT", sExp1.Substring(26, checked(sExp1.Length - 26))));
                    checked
                    {
                        textmore(sExp1.Substring(26, sExp1.Length - 26), sExp1.Substring(26, sExp1.Length - 26));
                    }
                }
                if (sExp1.StartsWith("Object.Mesh.texture="))
                {
                    textit(sExp1.Substring(20, checked(sExp1.Length - 20)));
                }
                if (sExp1 == "SetLocation(Object)")
                {
                    findrotate(temprotx, temproty, temprotz);
                    findplace(temptextx, temptexty, temptextz);
                }
                if (sExp1 == "Spawn(Object)")
                {
                    SpawnOne();
                }
                if (sExp1 == "SetScale(Object)")
                {
                    SetScale();
                }
                if (sExp1.StartsWith("Object.destroy"))
                {
                    UnityEngine.Object.Destroy(justspawned);
                }
                if (sExp1.StartsWith("Grab(Object)="))
                {
                    // "Grab(Object)=" is 13 characters long. Only the first character of the rest
                    // is used as the name, so "Grab(Object)=ab" finds "a".
                    string sExp9 = sExp1.Substring(13, checked(sExp1.Length - 13));
                    findob(sExp9.Substring(0, 1));
                }
            }
        }
    }
    /// <summary>
    /// This is a smaller command set than Script. It has no flags, attach, Camera, Event or
    /// SetLocationLatter handling, but it adds base_Ball and Object.ghost().
    /// </summary>
    public virtual void ScriptFunc(object fileContents)
    {
        object obj = UnityRuntimeServices.Invoke(fileContents, "Split", new object[]
        {
            "\n"[0]
        }, typeof(MonoBehaviour));
        System.Collections.IEnumerator e = UnityRuntimeServices.GetEnumerator(obj);
        while (e.MoveNext())
        {
            object z = e.Current;
            object obj2 = UnityRuntimeServices.Invoke(z, "Split", new object[]
            {
                ";"[0]
            }, typeof(MonoBehaviour));
            UnityRuntimeServices.Update(e, z);
            System.Collections.IEnumerator ie = UnityRuntimeServices.GetEnumerator(obj2);
            while (ie.MoveNext())
            {
                object current = ie.Current;
                string sExp = Regex.Replace((string)RuntimeServices.Coerce(current, typeof(string)), " ", string.Empty);
                UnityRuntimeServices.Update(ie, current);
                if (sExp.StartsWith("newObject="))
                {
                    if (sExp.EndsWith("base_Cube"))
                    {
                        Otype = "cubeN";
                    }
                    if (sExp.EndsWith("base_Ball"))
                    {
                        Otype = "ballN";
                    }
                    if (sExp.EndsWith("base_Droid"))
                    {
                        Otype = "droidN";
                    }
                    if (sExp.EndsWith("base_Ai_Rouge"))
                    {
                        Otype = "jeffA";
                    }
                    if (sExp.EndsWith("base_GoogleLogo"))
                    {
                        Otype = "GoogleL";
                    }
                    if (sExp.EndsWith("base_Flat"))
                    {
                        Otype = "flatN";
                    }
                }
                if (sExp.StartsWith("Object.AddScript("))
                {
                    string sExp2 = sExp.Substring(17, checked(sExp.Length - 17));
                    string sExp3 = sExp2.Substring(0, checked(sExp2.Length - 1));
                    justspawned.AddComponent(sExp3);
                    Component component = justspawned.GetComponent(sExp3);
                }
                if (sExp == "Object.gravity=false")
                {
                    justspawned.rigidbody.useGravity = false;
                }
                if (sExp == "Object.ghost()")
                {
                    justspawned.rigidbody.isKinematic = true;
                }
                if (sExp.StartsWith("Camera.FOV="))
                {
                    findint(sExp.Substring(11, checked(sExp.Length - 11)), "ass");
                    setfov();
                }
                if (sExp.StartsWith("Object.x="))
                {
                    temptextx = sExp.Substring(9, checked(sExp.Length - 9));
                }
                if (sExp.StartsWith("Object.y="))
                {
                    temptexty = sExp.Substring(9, checked(sExp.Length - 9));
                }
                if (sExp.StartsWith("Object.z="))
                {
                    temptextz = sExp.Substring(9, checked(sExp.Length - 9));
                }
                if (sExp.StartsWith("Object.scale.x="))
                {
                    findint(sExp.Substring(15, checked(sExp.Length - 15)), "sca");
                    ScaleIt(tempint, "x");
                }
                if (sExp.StartsWith("Object.scale.y="))
                {
                    findint(sExp.Substring(15, checked(sExp.Length - 15)), "sca");
                    ScaleIt(tempint, "y");
                }
                if (sExp.StartsWith("Object.scale.z="))
                {
                    findint(sExp.Substring(15, checked(sExp.Length - 15)), "sca");
                    ScaleIt(tempint, "z");
                }
                if (sExp.StartsWith("Object.rotation.x="))
                {
                    temprotx = sExp.Substring(18, checked(sExp.Length - 18));
                }
                if (sExp.StartsWith("Object.rotation.y="))
                {
                    temproty = sExp.Substring(18, checked(sExp.Length - 18));
                }
                if (sExp.StartsWith("Object.rotation.z="))
                {
                    temprotz = sExp.Substring(18, checked(sExp.Length - 18));
                }
                if (sExp.StartsWith("Object.Mesh.texture.scale="))
                {
                    Debug.Log(RuntimeServices.op_Addition("I DID IT", sExp.Substring(26, checked(sExp.Length - 26))));
                    checked
                    {
                        textmore(sExp.Substring(26, sExp.Length - 26), sExp.Substring(26, sExp.Length - 26));
                    }
                }
                if (sExp.StartsWith("Object.Mesh.texture="))
                {
                    textit(sExp.Substring(20, checked(sExp.Length - 20)));
                }
                if (sExp == "SetLocation(Object)")
                {
                    findrotate(temprotx, temproty, temprotz);
                    findplace(temptextx, temptexty, temptextz);
                }
                if (sExp == "Spawn(Object)")
                {
                    SpawnOne();
                }
                if (sExp == "SetScale(Object)")
                {
                    SetScale();
                }
                if (sExp.StartsWith("Object.destroy"))
                {
                    UnityEngine.Object.Destroy(justspawned);
                }
                if (sExp.StartsWith("Grab(Object)="))
                {
                    string sExp2 = sExp.Substring(13, checked(sExp.Length - 13));
                    findob(sExp2.Substring(0, 1));
                }
            }
        }
    }
    public virtual void findob(object name)
    {
        justspawned = GameObject.Find((string)RuntimeServices.Coerce(name, typeof(string)));
    }
    /// <summary>
    /// This uses the last number parsed by findint, so setfov must directly follow the parse.
    /// </summary>
    public virtual void setfov()
    {
        Camera.main.fieldOfView = RuntimeServices.UnboxSingle(tempint);
    }
    /// <summary>
    /// The result goes to Oplace, which SpawnOne reads. Each call to findint overwrites tempint, so
    /// every value is copied out before the next parse.
    /// </summary>
    public virtual void findplace(object x, object y, object z)
    {
        object obj = null;
        object obj2 = null;
        object obj3 = null;
        findint(x, "loc");
        obj = tempint;
        findint(y, "loc");
        obj2 = tempint;
        findint(z, "loc");
        obj3 = tempint;
        Oplace = new Vector3(RuntimeServices.UnboxSingle(obj), RuntimeServices.UnboxSingle(obj2), RuntimeServices.UnboxSingle(obj3));
    }
    /// <summary>
    /// This moves the current object directly instead of storing a spawn position.
    /// </summary>
    public virtual void findplacelatter(object x, object y, object z)
    {
        object obj = null;
        object obj2 = null;
        object obj3 = null;
        findint(x, "loc");
        obj = tempint;
        findint(y, "loc");
        obj2 = tempint;
        findint(z, "loc");
        obj3 = tempint;
        justspawned.transform.position = new Vector3(RuntimeServices.UnboxSingle(obj), RuntimeServices.UnboxSingle(obj2), RuntimeServices.UnboxSingle(obj3));
    }
    /// <summary>
    /// This sets sprotation, which the next spawn uses. It stays in effect until it is set again or
    /// RESET runs.
    /// </summary>
    public virtual void findrotate(object x, object y, object z)
    {
        object obj = null;
        object obj2 = null;
        object obj3 = null;
        findint(x, "rot");
        obj = tempint;
        findint(y, "rot");
        obj2 = tempint;
        findint(z, "rot");
        obj3 = tempint;
        sprotation.eulerAngles = new Vector3(RuntimeServices.UnboxSingle(obj), RuntimeServices.UnboxSingle(obj2), RuntimeServices.UnboxSingle(obj3));
    }
    public virtual void findrotateLatter(object x, object y, object z)
    {
        object obj = null;
        object obj2 = null;
        object obj3 = null;
        findint(x, "rot");
        obj = tempint;
        findint(y, "rot");
        obj2 = tempint;
        findint(z, "rot");
        obj3 = tempint;
        sprotation.eulerAngles = new Vector3(RuntimeServices.UnboxSingle(obj), RuntimeServices.UnboxSingle(obj2), RuntimeServices.UnboxSingle(obj3));
        justspawned.transform.rotation = Quaternion.Euler(RuntimeServices.UnboxSingle(obj), RuntimeServices.UnboxSingle(obj2), RuntimeServices.UnboxSingle(obj3));
    }
    /// <summary>
    /// The result always goes to tempint and test2, even when parsing fails, and a failed parse
    /// leaves 0. So "-1" gives -1, while "1.5" or "abc" log "Numbers only!" and give 0. Only whole
    /// numbers are accepted.
    /// </summary>
    public virtual void findint(object a2, object rel)
    {
        object obj = a2;
        int n = 0;
        if (!Int32.TryParse((string)RuntimeServices.Coerce(obj, typeof(string)), out n))
        {
            Debug.Log(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition("Numbers only!", " "), rel), " "), a2));
        }
        else
        {
            Debug.Log(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", rel, " "), n));
        }
        test2 = n;
        tempint = n;
    }
    /// <summary>
    /// Each renderer under this object is flipped individually, so renderers that were already
    /// hidden become visible.
    /// </summary>
    public virtual void ToggleVisibility()
    {
        Component[] array = gameObject.GetComponentsInChildren(typeof(Renderer));
        int num = 0;
        int length = array.Length;
        while (num < length)
        {
            Component component = array[num];
            checked
            {
                num++;
            }
            Renderer renderer = (Renderer)component;
            renderer.enabled = !renderer.enabled;
        }
    }
    /// <summary>
    /// An unmatched type leaves newobjectfrom on whatever prefab it held before.
    /// </summary>
    public virtual void setspawn()
    {
        if (RuntimeServices.EqualityOperator(Otype, "cubeN"))
        {
            newobjectfrom = cube;
        }
        if (RuntimeServices.EqualityOperator(Otype, "droidN"))
        {
            newobjectfrom = droid;
        }
        if (RuntimeServices.EqualityOperator(Otype, "text3N"))
        {
            newobjectfrom = text3d;
        }
        if (RuntimeServices.EqualityOperator(Otype, "null"))
        {
            newobjectfrom = empty;
        }
        if (RuntimeServices.EqualityOperator(Otype, "ballN"))
        {
            newobjectfrom = ball;
        }
        if (RuntimeServices.EqualityOperator(Otype, "flatN"))
        {
            newobjectfrom = flat;
        }
        if (RuntimeServices.EqualityOperator(Otype, "jeffA"))
        {
            newobjectfrom = airouge;
        }
        if (RuntimeServices.EqualityOperator(Otype, "GoogleL"))
        {
            newobjectfrom = meshgoogletext;
        }
        if (RuntimeServices.EqualityOperator(Otype, "wakaN"))
        {
            newobjectfrom = meshwaka;
        }
        if (RuntimeServices.EqualityOperator(Otype, "shroomN"))
        {
            newobjectfrom = meshshroom;
        }
    }
    /// <summary>
    /// This captures the current scale of the object so that ScaleIt keeps the axes that no
    /// statement sets. It must therefore run after Spawn(Object) and before the Object.scale lines,
    /// as in the default script.
    /// </summary>
    public virtual void SetScale()
    {
        scalex = justspawned.transform.localScale.x;
        scaley = justspawned.transform.localScale.y;
        scalez = justspawned.transform.localScale.z;
    }
    public virtual void textmore(object scaleX, object scaleY)
    {
        object obj = null;
        findint(scaleX, "tex");
        obj = tempint;
        findint(scaleY, "tex");
        justspawned.renderer.material.mainTextureScale = new Vector2(RuntimeServices.UnboxSingle(obj), RuntimeServices.UnboxSingle(tempint));
    }
    /// <summary>
    /// Only "Logo", "Grass" and "Wood" change the texture, and the match is case-sensitive. Any
    /// other name leaves the material as it is.
    /// </summary>
    public virtual void textit(object texturea)
    {
        if (RuntimeServices.EqualityOperator(texturea, "Logo"))
        {
            justspawned.renderer.material.mainTexture = textureLogo;
        }
        if (RuntimeServices.EqualityOperator(texturea, "Grass"))
        {
            justspawned.renderer.material.mainTexture = textureGrass;
        }
        if (RuntimeServices.EqualityOperator(texturea, "Wood"))
        {
            justspawned.renderer.material.mainTexture = textureWood;
        }
    }
    /// <summary>
    /// All three axes are rewritten on every call. The one named by axis1 takes the new amount, and
    /// the other two keep their stored values.
    /// </summary>
    public virtual void ScaleIt(object amount, object axis1)
    {
        if (RuntimeServices.EqualityOperator(axis1, "x"))
        {
            scalex = amount;
        }
        if (RuntimeServices.EqualityOperator(axis1, "y"))
        {
            scaley = amount;
        }
        if (RuntimeServices.EqualityOperator(axis1, "z"))
        {
            scalez = amount;
        }
        justspawned.transform.localScale = new Vector3(RuntimeServices.UnboxSingle(scalex), RuntimeServices.UnboxSingle(scaley), RuntimeServices.UnboxSingle(scalez));
    }
    /// <summary>
    /// The position is read again here from the stored x/y/z text, so the coordinates need not be
    /// applied first. The rotation comes only from sprotation, so SetLocation(Object) must run
    /// before Spawn(Object) for the rotation lines to take effect.
    /// </summary>
    public virtual void SpawnOne()
    {
        setspawn();
        findplace(temptextx, temptexty, temptextz);
        string text = (string)RuntimeServices.Coerce(Oname, typeof(string));
        string text2 = (string)RuntimeServices.Coerce(Otype, typeof(string));
        Vector3 vector = (Vector3)Oplace;
        GameObject gameObject = newobjectfrom;
        justspawned = (GameObject)UnityEngine.Object.Instantiate(newobjectfrom, vector, sprotation);
        // The name is "fromMAP" followed by seven digits, each from 1 to 9 because the upper bound
        // of Random.Range on ints is exclusive, giving names such as "fromMAP3719254". Two spawns
        // can draw the same name.
        justspawned.name = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("fromMAP", UnityEngine.Random.Range(1, 10)), UnityEngine.Random.Range(1, 10)), UnityEngine.Random.Range(1, 10)), UnityEngine.Random.Range(1, 10)), UnityEngine.Random.Range(1, 10)), UnityEngine.Random.Range(1, 10)), UnityEngine.Random.Range(1, 10));
        // Each spawned object is recorded so that RESET can destroy it before the scene is
        // rebuilt.
        DeleteObj.Add(justspawned);
    }
    public virtual void startUNTIL()
    {
        listTesta = new Array();
        listTestb = new Array();
    }
    public virtual void sortUntil(object list)
    {
        UnityRuntimeServices.Invoke(list, "Sort", new object[] { }, typeof(MonoBehaviour));
    }
    public virtual void addUntilInt(object n, object min, object list)
    {
        UnityRuntimeServices.Invoke(list, "Push", new object[] { n }, typeof(MonoBehaviour));
    }
    public virtual void addUntilString(object @string, object n, object min, object list)
    {
        UnityRuntimeServices.Invoke(list, "Push", new object[] { @string }, typeof(MonoBehaviour));
    }
    /// <summary>
    /// Every field the script reads is returned to its default here, so a rerun does not inherit
    /// coordinates, type or rotation from the previous text. The field of view goes back to 60.
    /// </summary>
    public virtual void RESET()
    {
        System.Collections.IEnumerator e = UnityRuntimeServices.GetEnumerator(DeleteObj);
        while (e.MoveNext())
        {
            object current = e.Current;
            UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce(current, typeof(UnityEngine.Object)));
            UnityRuntimeServices.Update(e, current);
        }
        test1 = string.Empty;
        test2 = 0;
        fileName = "TestFile.txt";
        flag2d.active = false;
        playreset.transform.rotation = Quaternion.identity;
        Camera.main.fieldOfView = (float)60;
        LoadedTextures = new Array();
        TexPicURL = new Array();
        asstex = false;
        listendTexPic = 1
        ;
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
