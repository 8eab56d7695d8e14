/*
 * Reads an address from the object's name, downloads the image there and shows it as the object's
 * material texture. Update calls ReadName while useurl is set, and ReadName starts DownloadIM for
 * each url part, which stores the texture and clears useurl.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    public Texture2D Picture;

    public virtual void OnGUI()
    {
    }

    public NewBehaviourScript()
    {
        this.urlcode = "http://www.threadbombing.com/data/media/20/17-I-lol.jpg";
    }

    public virtual void Update()
    {
        if (this.useurl)
        {
            this.ReadName();
        }

        if (this.UrlPending)
        {
            this.renderer.material.mainTexture = this.Picture;
        }
    }

    public bool useurl;

    public virtual void Start()
    {
    }

    public virtual void ReadName()
    {
        var name = this.gameObject.name;
        // Name parts are separated by semicolons, e.g. "Box; url abc" gives "Box" and " url abc".
        var nameSplit = name.Split(';');
        string compact;
        
        foreach (var part in nameSplit)
        {
            // Spaces are removed, so " url abc" becomes "urlabc".
            compact = Regex.Replace(part, " ", string.Empty);
            if (compact.StartsWith("url"))
            {
                // For "urlabc", the length is 6, so 3 characters, "abc", are taken after the prefix.
                this.urlcode = compact.Substring(3, compact.Length - 3);
                this.UrlPending = true;
                this.StartCoroutine(this.DownloadIM());
            }
        }
    }

    public string urlcode;

    public bool UrlPending;

    public virtual IEnumerator DownloadIM()
    {
        var www = new WWW(this.urlcode);
        // Suspends until the download finishes before reading its texture.
        yield return www;
        this.Picture = www.texture;
        this.useurl = false;
    }
}
