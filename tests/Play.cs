using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game and its engine stand-in are one static world: one test plays at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the player's own commands, with the scenes its setup builds.
static class Play
{
	public static StringWriter Output;

	public static void Start(int scene = 0)
	{
		Output = new StringWriter();
		Engine.Out = Output;
		Player.Start();
		if (scene > 0)
			Engine.Load(scene);
	}

	public static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Player.Do(command);
	}

	public static GameObject Obj(string name) => Player.Lookup(name);

	public static bool Sprite(string name) => Obj(name).GetComponent<SpriteRenderer>().enabled;

	public static bool Button(string name) => Obj(name).GetComponent<tk2dButton>().enabled;

	public static string Scene => Engine.Scenes[Application.loadedLevel].name;

	public static void At(string name, double x, double y)
	{
		var position = Obj(name).transform.position;
		Assert.Equal(x, position.x, 2);
		Assert.Equal(y, position.y, 2);
	}

	public static void Printed(string text) => Assert.Contains(text, Output.ToString());

	// A Next: the click plays, the loading scene opens with that number, then the scene it names.
	public static void Leads(string tap, int number, string scene)
	{
		Do("tap " + tap);
		var click = Obj("clicks").GetComponent<AudioSource>();
		for (int frame = 0; frame < 1000 && Application.loadedLevel != 12; frame++)
			Do("wait 0.02");
		Assert.True(click.isPlaying);
		Assert.Equal(number, LoadingScene.SceneNumber);
		Do("wait 1.1");
		Assert.Equal(scene, Scene);
	}
}
