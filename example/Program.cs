/*
 * Loads a level, wires Cloud, Sun, Text, Tunel and Gol to their objects, then steps Engine.Frame
 * at 0.02 s and prints each object's resulting state. The bare player object is moved by hand
 * between runs.
 */
using System;
using UnityEngine;

// Plays the engine's part for one level: builds the objects its scene would hold and runs frames.
void Run(float seconds, params KeyCode[] keys) {
	// Keys reach only the first frame; Frame replaces the key list, so the loop's frames press
	// nothing.
	Engine.Frame(0.02f, keys);
	// Counting from 0.02, Run(0.02f) is exactly one frame.
	for (float s = 0.02f; s < seconds; s += 0.02f)
		Engine.Frame(0.02f);
}

// Must precede every AddComponent, since LoadLevel empties the component list; a non-numeric
// argument makes int.Parse throw.
Application.LoadLevel(args.Length > 0 ? int.Parse(args[0]) : 1);
GameObject player = new GameObject();
GameObject cloud = new GameObject();
cloud.transform.position = new Vector3(30, 20, 40);
cloud.AddComponent<Cloud>();
GameObject sun = new GameObject();
sun.AddComponent<Sun>();
GameObject text = new GameObject();
text.AddComponent<Text>();
GameObject tunnel = new GameObject();
Tunel t = tunnel.AddComponent<Tunel>();
t.painting = new GameObject();
t.painting2 = new GameObject();
t.painting3 = new GameObject();
t.painting5 = new GameObject();
t.painting.renderer.material.color = Color.white;
t.Point = new GameObject();
t.Point.transform.position = new Vector3(20, 0, 0);
t.Point2 = new GameObject();
t.Point2.transform.position = new Vector3(22, 0, 0);
t.Player = player;
GameObject goal = new GameObject();
goal.transform.position = new Vector3(40, 0, 0);
Gol g = goal.AddComponent<Gol>();
g.player = player;
g.guiTextt = goal.AddComponent<GUIText>();

Run(3);
// x = 21 lies between the markers at 20 and 22 when X is pressed.
player.transform.position = new Vector3(21, 0, 0);
Run(1, KeyCode.X);
player.transform.position = goal.transform.position;
Run(0.5f);
Vector3 c = cloud.transform.position;
Console.WriteLine($"Cloud at ({c.x:F1}, {c.y:F1}, {c.z:F1}), {Mathf.Sqrt(c.x * c.x + c.z * c.z):F1} from the centre");
Console.WriteLine($"Sun turned {sun.transform.eulerAngles.y:F1} degrees about y");
Color k = text.renderer.material.color;
Console.WriteLine($"Text colour: {k.r} {k.g} {k.b} {k.a}");
Console.WriteLine($"Tunnel at height {tunnel.transform.position.y}, painting 1 alpha {t.painting.renderer.material.color.a:F2}");
Console.WriteLine("Goal says: " + g.guiTextt.text);
Run(0.02f, KeyCode.Return);
Console.WriteLine("Level after Enter: " + Application.loadedLevel);
