// The start: builds the scene and plays the engine's host, one command a line on standard input
// (see README). Debug.Log lines go to standard error.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Runs the scene as a text-driven host loop: each line of standard input is a command word plus
// arguments, turned into a call on Host or a direct edit of a scene object. The input commands
// (frame, click, hold, key, type) break out of the switch and reach the end of the loop, which
// prints everything in Host.Draws. The command, rename, objects and unknown words continue early
// and print no draws. The invariant culture is set before anything is parsed or printed.
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
var scene = new Scene();
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ');
    // This is the text after the first space, so "type hello world" gives "hello world"; a bare
    // word gives the empty string.
    var text = line.Length > words[0].Length ? line.Substring(words[0].Length + 1) : string.Empty;
    int Number(int index) => int.Parse(words[index]);
    switch (words[0])
    {
        case "frame":
            Host.Frame(words.Length > 1 ? Number(1) : 1);
            break;
        case "click":
            Host.Click(Number(1), Number(2));
            break;
        case "hold":
            Host.Hold(Number(1), Number(2), Number(3));
            break;
        case "key":
            Host.Key(Enum.Parse<KeyCode>(words[1]));
            break;
        case "type":
            Host.Type(text);
            break;
        case "command":
            scene.Command.name = text;
            continue;
        case "rename":
            // Find only sees active objects. The new name is the remaining words rejoined, so
            // "rename guns2d my tools" gives "my tools".
            var found = GameObject.Find(words[1]);
            if (found == null) Console.WriteLine("no object named " + words[1]);
            else found.name = string.Join(" ", words.Skip(2));
            continue;
        case "objects":
            foreach (var o in Host.Objects)
            {
                var material = o.renderer?.material;
                var look = material == null ? "-" : (material.mainTexture?.name ?? "none") + " " + material.mainTextureScale;
                Console.WriteLine($"{o.name} [{o.tag}] {o.transform.position} {o.transform.eulerAngles} {o.transform.localScale} {look}");
            }
            Console.WriteLine();
            continue;
        default:
            Console.WriteLine("unknown command: " + words[0]);
            continue;
    }
    // The appended empty string ends the output with a blank line, which separates one command's
    // draws from the next.
    Console.WriteLine(string.Join(Environment.NewLine, Host.Draws.Append(string.Empty)));
}
