// The start: builds the scene, runs its frames and hands on the typed commands:
// click NAME, tap [X Y], wait SECONDS, quit. After each, it prints the screen's texts and the log.
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

GameScene.Build();
Engine.Run(0.1f);
Show();
string line;
while ((line = System.Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    if (words[0] == "quit")
        break;
    if (words[0] == "click" && words.Length > 1)
    {
        if (!Engine.Click(string.Join(' ', words.Skip(1))))
            System.Console.WriteLine("no enabled button or toggle is shown by that name");
        Engine.Frame(1 / 60f);
    }
    else if (words[0] == "tap")
    {
        Engine.Tap(words.Length > 2 ? Number(words[1]) : Screen.width / 2f, words.Length > 2 ? Number(words[2]) : Screen.height / 2f);
        Engine.Frame(1 / 60f);
    }
    else if (words[0] == "wait" && words.Length > 1)
        Engine.Run(Number(words[1]));
    else
        System.Console.WriteLine("commands: click NAME, tap [X Y], wait SECONDS, quit");
    Show();
}

static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

static void Show()
{
    System.Console.WriteLine("screen: " + string.Join(" | ", Object.FindObjectsOfType<Text>().Select(t => t.gameObject.name + " " + t.text)));
    foreach (string entry in Debug.log)
        System.Console.WriteLine("log: " + entry);
    Debug.log.Clear();
}
