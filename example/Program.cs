// The start: does the engine's part for the main menu scene that the engine opens, then delivers each
// argument as a key (a KeyCode name, down for one frame) or as a main menu button's handler.
using System.Linq;
using UnityEngine;

Application.LoadLevel("MainMenu");
GameObject menu = new GameObject("MainMenu");
GameObject soundOff = new GameObject("SoundOff");
soundOff.transform.parent = menu.transform;
menu.AddComponent<MainMenuListener>().soundOffSprite = soundOff;
GameObject ui = new GameObject("UI");
ui.tag = "UI";
ui.AddComponent<AdManager>();
GameObject music = new GameObject("MenuMusic");
music.AddComponent<AudioSource>();
music.AddComponent<MenuMusicController>();
GameObject[] scene = { menu, soundOff, ui, music };
foreach(GameObject go in scene)
{
	go.SendMessage("Awake");
}
foreach(GameObject go in scene)
{
	go.SendMessage("Start");
}

foreach(string arg in args)
{
	System.Console.WriteLine("> " + arg);
	KeyCode key;
	if(System.Enum.TryParse(arg, out key))
	{
		Input.keysDown.Add(key);
	}
	else if(menu)
	{
		menu.SendMessage(arg);
	}
	foreach(GameObject go in Object.FindObjectsOfType<GameObject>())
	{
		go.SendMessage("Update");
	}
	Input.keysDown.Clear();
	System.Console.WriteLine("Active: " + string.Join(", ", Object.FindObjectsOfType<GameObject>().Select(go => go.name)));
}
