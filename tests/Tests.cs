/*
 * Each test resets level and time with Begin, builds just the objects one behaviour needs, steps
 * Engine.Frame at 0.02 s and checks positions, angles, colours, text or the loaded level.
 */
using UnityEngine;
using Xunit;

// One class: the engine's stand-in keeps its state in statics.
public class Jobs {

	/// <summary>
	/// LoadLevel empties the component list, so earlier tests' behaviours stop running; Time.time
	/// is zeroed because Frame only adds to it.
	/// </summary>
	static void Begin(int level) {
		Application.LoadLevel(level);
		Time.time = 0;
	}

	static void Run(int frames) {
		for (int i = 0; i < frames; i++)
			Engine.Frame(0.02f);
	}

	/// <summary>
	/// The start (30, 5, 40) is 50 from the y axis: level 1 keeps that radius, level 4 expects 100.
	/// </summary>
	[Theory, InlineData(1, 50), InlineData(4, 100)]
	public void CloudOrbitsAtItsDistanceAndHeight(int level, float radius) {
		Begin(level);
		GameObject cloud = new GameObject();
		cloud.transform.position = new Vector3(30, 5, 40);
		cloud.AddComponent<Cloud>();
		Run(3);
		Vector3 before = cloud.transform.position;
		Run(50);
		Vector3 p = cloud.transform.position;
		Assert.Equal(radius, Mathf.Sqrt(p.x * p.x + p.z * p.z), 2);
		Assert.Equal(5, p.y);
		Assert.NotEqual(before.x, p.x);
	}

	[Fact]
	public void SunTurnsThenSways() {
		Begin(1);
		GameObject sun = new GameObject();
		sun.AddComponent<Sun>();
		Engine.Frame(0.02f);
		// About -25 after one frame, then near +25 and -25 again after each 78 frames (1.56 s).
		Assert.InRange(sun.transform.eulerAngles.y, -25.1f, -24.9f);
		Run(78);
		Assert.InRange(sun.transform.eulerAngles.y, 24, 26);
		Run(78);
		Assert.InRange(sun.transform.eulerAngles.y, -26, -24);
	}

	[Fact]
	public void TextTurnsBlack() {
		Begin(1);
		GameObject text = new GameObject();
		text.renderer.material.color = Color.white;
		text.AddComponent<Text>();
		Engine.Frame(0.02f);
		Assert.Equal(Color.black, text.renderer.material.color);
	}

	[Fact]
	public void XBetweenTheMarkersDropsTheTunnelAndFadesPaintings() {
		Begin(1);
		GameObject tunnel = new GameObject();
		Tunel t = tunnel.AddComponent<Tunel>();
		t.painting = new GameObject();
		t.painting2 = new GameObject();
		t.painting3 = new GameObject();
		t.painting5 = new GameObject();
		t.painting.renderer.material.color = Color.white;
		t.Point = new GameObject();
		t.Point2 = new GameObject();
		// Point stays at the origin, so the markers span 0 to 2 in x and z; at x = 5 the player is
		// outside them and X must not move the tunnel.
		t.Point2.transform.position = new Vector3(2, 0, 2);
		t.Player = new GameObject();
		t.Player.transform.position = new Vector3(5, 0, 1);
		Engine.Frame(0.02f, KeyCode.X);
		Assert.Equal(0, tunnel.transform.position.y);
		t.Player.transform.position = new Vector3(1, 0, 1);
		Engine.Frame(0.02f, KeyCode.X);
		Run(60);
		Assert.Equal(-9, tunnel.transform.position.y);
		Assert.Equal(-9, t.painting2.transform.position.y);
		Assert.Equal(-9, t.painting5.transform.position.y);
		Assert.InRange(t.painting.renderer.material.color.a, -0.05f, 0);
		Assert.Equal(t.painting.renderer.material.color.a, t.painting2.renderer.material.color.a);
		Assert.InRange(tunnel.renderer.material.color.a, 1, 1.05f);
	}

	[Theory, InlineData(1, "Press Enter for next level ..."), InlineData(4, "The End")]
	public void GoalFadesAndEnterLoadsTheNextLevel(int level, string message) {
		Begin(level);
		GameObject goal = new GameObject();
		goal.transform.position = new Vector3(5, 0, 0);
		Gol g = goal.AddComponent<Gol>();
		g.player = new GameObject();
		g.guiTextt = goal.AddComponent<GUIText>();
		// The player at the origin is 5 from the goal, so Return must not change the level and no
		// text shows yet.
		Engine.Frame(0.02f, KeyCode.Return);
		Assert.Equal(level, Application.loadedLevel);
		Assert.Null(g.guiTextt.text);
		Assert.NotEqual(0, goal.transform.eulerAngles.z);
		// Now 2 above the goal; after 10 frames the message and a faded goal must appear, and only
		// then does Return add one to the level.
		g.player.transform.position = new Vector3(5, 2, 0);
		Run(10);
		Assert.Equal(message, g.guiTextt.text);
		Assert.True(goal.renderer.material.color.a <= 0);
		Engine.Frame(0.02f, KeyCode.Return);
		Assert.Equal(level + 1, Application.loadedLevel);
	}
}
