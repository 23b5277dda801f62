using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, on a fresh player, and drives it with the example's
/// commands.
/// </summary>
public static class Play
{
	static StringWriter output;

	/// <summary>
	/// A fresh run at the splash scene, then the given level if there is one.
	/// </summary>
	public static void Start (string level = null)
	{
		Engine.Reset();
		UnityEngine.Random.seed = 1;
		output = new StringWriter();
		Console.SetOut(output);
		Scenes.Start();
		if (level != null)
			Engine.Load(level);
	}

	public static void Run (params string[] lines)
	{
		foreach (string line in lines)
			Commands.Run(line);
	}

	/// <summary>
	/// What the game printed since the last call.
	/// </summary>
	public static string Printed ()
	{
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}

	public static T Find<T> (string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// The active objects with that tag.
	/// </summary>
	public static List<GameObject> Tagged (string tag)
	{
		return Engine.objects.FindAll(obj => obj.tag == tag && obj.activeInHierarchy);
	}

	/// <summary>
	/// The screen point over a place in the game's world, "X Y".
	/// </summary>
	public static string At (Vector3 world)
	{
		return ((world.x + 4f) * 100f).ToString(CultureInfo.InvariantCulture) + " " + ((world.y + 3f) * 80f).ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Aims with the mouse at the object and fires once.
	/// </summary>
	public static void Shoot (GameObject target)
	{
		Run("mouse " + At(target.transform.position), "wait 0.1", "key Space", "wait 0.1");
	}
}
