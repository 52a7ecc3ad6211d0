using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test begins as a new app run: the statics of the game, the stand-in and the host are set as a
/// fresh start sets them, then the program starts from scene 0 and takes the commands a player types.
/// </summary>
public abstract class Game {
	static readonly string[] numbers = { "One", "Two", "Three", "Four", "Five" };
	/// <summary>Read before any test runs; the collections among them start empty.</summary>
	static readonly (FieldInfo field, object value)[] fresh = new[] { typeof(GameManager), typeof(GameObject), typeof(Program) }
		.SelectMany(t => t.Assembly.GetTypes()).Where(t => !t.Name.StartsWith("<"))
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();
	readonly StringWriter output = new StringWriter();

	protected Game() {
		foreach ((FieldInfo field, object value) in fresh)
			field.SetValue(null, value is IEnumerable && !(value is string) ? Activator.CreateInstance(value.GetType()) : value);
		Console.SetOut(output);
		Program.Start();
	}

	protected string Output => output.ToString();

	/// <summary>Runs the commands as typed and returns the lines they wrote.</summary>
	protected string Run(params string[] commands) {
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands)
			Program.Command(command);
		return output.ToString().Substring(from);
	}

	/// <summary>From a level picker: plays that level to its success dialog.</summary>
	protected string Clear(int level) =>
		Run("click Level" + numbers[(level - 1) % 5], "click Play", "touch Player Finish" + level, "wait 7.6");

	/// <summary>From the mission picker: clears every level of the first missions, back to the mission picker.</summary>
	protected void ClearMissions(int count) {
		for (int mission = 1; mission <= count; mission++) {
			Run("click Mission" + numbers[mission - 1]);
			for (int level = mission * 5 - 4; level <= mission * 5; level++) {
				Clear(level);
				Run("click Next");
			}
		}
	}

	/// <summary>From the main menu: opens level 1 and presses Play on its mission dialog.</summary>
	protected void PlayLevelOne() => Run("click Play", "click MissionOne", "click LevelOne", "click Play");

	protected static GameObject Obj(string name) => SceneManager.objects.Find(o => o.name == name);

	protected static bool Shown(string name) => Obj(name).activeInHierarchy;

	protected static int Count(string lines, string line) => lines.Split('\n').Count(l => l == line);
}
