// Does Unity's part for the game's menu scene: builds it as Unity would load it and plays it.
// Each argument is delivered before a frame: "x,y" is a click at that screen point, "esc" the Escape key.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

Screen.width = 800;
Screen.height = 640;

new GameObject("ArbitroGuardar").AddComponent<ArbitroGuardar>();
new GameObject("ArbitroTienda").AddComponent<ArbitroTienda>();
new GameObject("ArbitroCambio").AddComponent<ArbitroCambio>();
InterfazMenuPrinc menu = new GameObject("InterfazMenu").AddComponent<InterfazMenuPrinc>();
MenuTienda store = new GameObject("InterfazTienda").AddComponent<MenuTienda>();
Placeholders(menu);
Placeholders(store);

Play("start");
foreach (string argument in args)
{
	if (argument == "esc")
		Input.keysDown.Add(KeyCode.Escape);
	else
	{
		float[] point = argument.Split(',').Select(float.Parse).ToArray();
		Host.Click(point[0], point[1]);
	}
	Play(argument);
}

void Play(string input)
{
	Host.Frame();
	Console.WriteLine("== " + input + ": " + (menu.enabled ? "InterfazMenu" : "InterfazTienda, notes: " + store.anotacionesEventos).Replace("\n", " "));
	Console.WriteLine("   drawn: " + string.Join(" | ", Host.drawn).Replace("\n", " "));
	Console.WriteLine("   asked: levels [" + string.Join(", ", Host.levelsLoaded) + "] urls [" + string.Join(", ", Host.urlsOpened) + "] quit " + Host.quitRequested);
}

// The scene's art: a blank texture for each public texture of the script, named after its field.
static void Placeholders(MonoBehaviour script)
{
	foreach (FieldInfo field in script.GetType().GetFields())
	{
		if (field.FieldType == typeof(Texture2D))
			field.SetValue(script, new Texture2D { name = field.Name });
		else if (field.GetValue(script) is Texture2D[] textures)
			for (int i = 0; i < textures.Length; i++)
				textures[i] = new Texture2D { name = field.Name + "[" + i + "]" };
	}
}
