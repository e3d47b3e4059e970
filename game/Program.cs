// The player: does Unity's part, and takes taps and button presses as typed commands.
using System;
using System.Linq;
using UnityEngine;

public class Program {
	static GUIText hud;
	static EZMenu_InGame menu;
	static PictureManager cube;

	public static void Main() {
		// LoadLevel calls BuildLevel, so the hook is set first; quitRequested is static and is
		// reset for repeated runs in one process.
		Application.buildLevel = BuildLevel;
		Application.quitRequested = false;
		Application.LoadLevel(0);
		// Starting with an empty line gives one frame and report before any input; the loop ends
		// when input runs out.
		for (string line = ""; line != null; line = Console.ReadLine()) {
			string[] word = line.Split(' ');
			switch (word[0]) {
			case "": break;
			case "tap":
				// The next frame sees the tap and then clears mouseDown, so it lasts one frame.
				Input.mousePosition = new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0);
				Input.mouseDown = true;
				break;
			// With the frame after every command, frames 30 runs 31 frames.
			case "frames": for (int i = int.Parse(word[1]); i > 0; i--) Frame(); break;
			case "pause": menu.TogglePauseMenu(); break;
			case "restart": menu.ReloadScene(); break;
			case "quit": menu.QuitApp(); break;
			case "photo": cube.OnBtnPress_ImageUpload(); break;
			default: Console.WriteLine("unknown command: " + line); break;
			}
			// Quitting ends the player before another frame or report.
			if (Application.quitRequested) return;
			Frame();
			// A null texture converts to false and prints as none.
			Texture photo = cube.testPlane.renderer.material.mainTexture;
			Console.WriteLine("paused: " + EZMenu_InGame.Show_InGameMenu + ", menu at " + menu.panel_PauseMenu.transform.position + ", " + hud.text
				+ ", photo: " + (photo ? photo.name + " " + photo.width + "x" + photo.height : "none"));
			// Only Instantiate copies carry (Clone), so the prefabs are left out.
			foreach (Rigidbody r in GameObject.all.Where(g => g.name.EndsWith("(Clone)")).Select(g => g.GetComponent<Rigidbody>()))
				Console.WriteLine("  " + r.name + " velocity " + r.velocity + " spin " + r.angularVelocity);
		}
	}

	static void Frame() {
		// A frame is a sixtieth of a second scaled by timeScale: at 0.5, deltaTime is 1/120.
		Time.deltaTime = Time.timeScale / 60;
		// Iterating copies lets behaviours add or destroy objects mid-frame; objects added now
		// first run next frame.
		foreach (GameObject g in GameObject.all.ToArray())
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
				if (b.enabled) {
					// Start runs once, before the first Update.
					if (!b.started) { b.started = true; b.Call("Start"); }
					b.Call("Update");
					b.Call("OnGUI");
				}
		Input.mouseDown = false;
	}

	static Transform Prefab(string name) {
		return new GameObject(name).AddComponent<Rigidbody>().transform;
	}

	/// <summary>
	/// The level number is ignored; each load rebuilds the same scene and replaces menu, hud and
	/// cube.
	/// </summary>
	static void BuildLevel(int level) {
		AudioMgr audio = new GameObject("AudioMgr").AddComponent<AudioMgr>();
		audio.aud_MouseClick = new AudioClip { name = "MouseClick" };
		audio.aud_Throw1 = new AudioClip { name = "Throw1" };
		audio.aud_Throw2 = new AudioClip { name = "Throw2" };
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 1, -10);
		Camera.main = camera.AddComponent<Camera>();
		InstantiateObj thrower = camera.AddComponent<InstantiateObj>();
		thrower.prefab_Apple = Prefab("Apple");
		thrower.prefab_Banana = Prefab("Banana");
		thrower.prefab_Chikku = Prefab("Chikku");
		thrower.prefab_Shoe = Prefab("Shoe");
		thrower.clothAnchor = new GameObject("Cloth").transform;
		thrower.clothAnchor.position = new Vector3(0, 3, 0);
		GameObject panel = new GameObject("PauseMenu");
		panel.transform.position = new Vector3(0, 10, 0);
		menu = new GameObject("InGameMenu").AddComponent<EZMenu_InGame>();
		menu.panel_PauseMenu = panel;
		hud = new GameObject("FPS").AddComponent<GUIText>();
		hud.gameObject.AddComponent<FPSHUD>();
		GameObject plane = new GameObject("Plane");
		plane.AddComponent<Renderer>();
		cube = new GameObject("Cube1").AddComponent<PictureManager>();
		cube.testPlane = plane;
		new GameObject("Admob").AddComponent<Start_Admob>();
	}
}
