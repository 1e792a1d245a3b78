// The start: plays the Unity player's part. It builds the objects that the game looks up (Canvas_ui/Root and the
// game scene), starts the game and runs its frames. Typed lines: "click PATH" clicks the button of the object at
// PATH, "wait SECONDS" lets that much time pass. After each line it prints the texts on screen.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

GameObject canvas = new GameObject("Canvas_ui");
GameObject root = new GameObject("Root");
root.transform.SetParent(canvas.transform);
root.AddComponent<uiManager>();
new GameObject("gameScene").AddComponent<gameSceneManager>();
GameManager.GetInstance();
Player.Frame(0f);
show(canvas.transform, "Canvas_ui");
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Trim().Split(' ', 2);
	if (words[0] == "click" && words.Length == 2)
	{
		Button button = GameObject.Find(words[1])?.GetComponent<Button>();
		if (button == null)
		{
			Console.WriteLine("no button at " + words[1]);
		}
		else
		{
			button.onClick.Invoke();
		}
	}
	else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], CultureInfo.InvariantCulture, out float seconds))
	{
		for (float time = 0f; time < seconds; time += 0.1f)
		{
			Player.Frame(0.1f);
		}
	}
	else
	{
		Console.WriteLine("type: click PATH, or wait SECONDS");
	}
	show(canvas.transform, "Canvas_ui");
}

static void show(Transform transform, string path)
{
	for (int i = 0; i < transform.childCount; i++)
	{
		Transform child = transform.GetChild(i);
		string childPath = path + "/" + child.gameObject.name;
		if (child.gameObject.activeSelf)
		{
			Text text = child.GetComponent<Text>();
			if (text != null)
			{
				Console.WriteLine(childPath + ": " + text.text);
			}
			show(child, childPath);
		}
	}
}
