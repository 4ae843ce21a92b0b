/*
 * Plays the game's scenes through the command language that Player.Do parses (wait SECONDS, tap
 * BUTTON MESSAGE [N], drag OBJECT TARGET, key Escape) and then checks positions, scales, colours,
 * sounds and buttons. Each test starts with Play.Start, given a build index when it begins after
 * the menu, and most end with Play.Leads, given the Next tap, a number and the scene expected
 * next. Ride and DigAndLayPipes hold the steps that two scenes share. Each frame adds
 * Engine.FrameTime, 0.02 s, so "wait 0.1" runs five frames, and every expected value depends on
 * these running totals.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each thing the game offers, played as the player plays it.
public class JobTests
{
	/// <summary>
	/// These must equal the addresses Player.Menu gives ExitPopUp, because Application.OpenURL
	/// prints the address it is handed.
	/// </summary>
	const string Store = "https://play.google.com/store/apps/details?id=com.example.househelper";
	const string Developer = "https://play.google.com/store/apps/developer?id=ExampleStudio";

	[Fact]
	public void Menu_intro_brings_everything_in_and_opens_the_bus_door()
	{
		Play.Start();
		Play.Do("wait 0.1");
		Play.Printed("Ad banner TopLeft");
		// The stub camera starts at 16/9, so 1.5 shows that a menu script set the aspect within
		// the first five frames.
		Assert.Equal(1.5f, Camera.main.aspect);
		Play.Do("wait 2.8");
		Play.At("title-1", -2.91, 0.7);
		Play.At("Bus", 1.51, -0.65);
		Assert.True(Play.Obj("bus_door").transform.eulerAngles.y < 90f);
		Play.Do("wait 2.7");
		// With precision 2, Assert.Equal rounds both values to two decimals, so 89.996 passes; by
		// now 0.1 + 2.8 + 2.7 = 5.6 s have run.
		Assert.Equal(90, Play.Obj("bus_door").transform.eulerAngles.y, 2);
		// The cloud's 4.7 s pass towards x 6 has started again.
		Assert.InRange(Play.Obj("cloud").transform.position.x, 0.5f, 1.5f);
	}

	[Fact]
	public void Play_leads_to_Scene_1()
	{
		Play.Start();
		// 1 is Scene_1's build index in Player.Start's list; in the other Leads calls the number
		// also matches the named scene, except the last.
		Play.Leads("Play Next_Btn", 1, "Scene_1");
	}

	[Fact]
	public void Rate_us_and_more_games_open_the_store_and_developer_pages()
	{
		Play.Start();
		Play.Do("tap Rate Rate_Us", "tap More More_Games");
		Play.Printed("OpenURL " + Store);
		Play.Printed("OpenURL " + Developer);
	}

	[Fact]
	public void Exit_popup_hides_the_menu_and_No_puts_it_back()
	{
		Play.Start();
		// "key Escape" holds Escape in Input.keysDown for one frame only, so GetKeyDown sees it
		// once.
		Play.Do("wait 0.1", "key Escape");
		var popup = Play.Obj("ExitPopBg");
		string[] menu = { "Play", "Rate", "More" };
		Assert.True(popup.activeSelf);
		// Player.Menu gives ExitPopUp the palette as arrayOfColors, so the background's colour
		// must be one of its seven entries.
		Assert.Contains(popup.GetComponent<Image>().color, Play.Obj("Main").GetComponent<ExitPopUp>().arrayOfColors);
		Assert.All(menu, name => Assert.False(Play.Obj(name).activeSelf));
		// Play is hidden while the popup shows, so tk2dButton.Press refuses the tap and no scene
		// load is queued.
		Play.Do("tap Play Next_Btn");
		Assert.Equal("Main", Play.Scene);

		Play.Do("tap No NoButton");
		Assert.False(popup.activeSelf);
		Assert.Equal(Color.white, popup.GetComponent<Image>().color);
		Assert.All(menu, name => Assert.True(Play.Obj(name).activeSelf));

		Play.Do("tap RateIt rateButton", "tap MoreFun moreFunButton");
		Play.Printed("OpenURL " + Store);
		Play.Printed("OpenURL " + Developer);
		Play.Do("tap Yes YesButton");
		Play.Printed("Quit");
		// Engine.quit is also what ends the read loop in Player.Main.
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Callouts_move_up_then_out()
	{
		Play.Start();
		Play.Do("wait 2.62");
		Assert.Equal(1, Play.Obj("Callouts").transform.position.y, 2);
		Play.Do("wait 2.6");
		Assert.Equal(7.5, Play.Obj("Callouts").transform.position.y, 2);
	}

	[Fact]
	public void Flare_turns_every_frame()
	{
		Play.Start();
		Play.Do("wait 1");
		var turned = Play.Obj("flare").transform.eulerAngles;
		// One second is 50 frames, and Update runs in each of them, including the first, right
		// after Start; the expected angles are 50 equal turns of (-0.6, -1.2, -0.24) degrees.
		Assert.Equal(-30, turned.x, 2);
		Assert.Equal(-60, turned.y, 2);
		Assert.Equal(-12, turned.z, 2);
	}

	[Fact]
	public void Loading_scene_loads_the_numbered_scene_and_12_returns_to_the_menu()
	{
		Play.Start();
		LoadingScene.SceneNumber = 5;
		// 12 is LoadingScene. Its Start begins Load_Action on the first frame, at 0.02 s, which
		// makes the one-second wait due at 1.02 s.
		Engine.Load(12);
		Play.Do("wait 0.5");
		Assert.Equal("LoadingScene", Play.Scene);
		Play.Do("wait 0.6");
		// At 1.1 s the wait is over; SceneNumber 5 was queued as pending and loaded at the end of
		// that frame, which gives Scene_4.
		Assert.Equal("Scene_4", Play.Scene);

		LoadingScene.SceneNumber = 12;
		// SceneNumber is static and still 5 from above, so it must be set before this load.
		Engine.Load(12);
		Play.Do("wait 1.1");
		Assert.Equal("Main", Play.Scene);
	}

	[Fact]
	public void Back_key_loads_the_scene_one_build_index_earlier()
	{
		Play.Start(4);
		Play.Do("wait 0.1", "key Escape");
		// Scene_3b is at index 4, so Escape leads to index 3.
		Assert.Equal("Scene_3a", Play.Scene);
	}

	// The ride of Scene_1 and Scene_11: tyres and car sound, the background there and back, Next.
	static void Ride()
	{
		// The checks fall at running totals of 0.3, 7.32, 14.52 and 17.22 s after the scene loads.
		Play.Do("wait 0.3");
		Assert.True(Play.Obj("cars").GetComponent<AudioSource>().isPlaying);
		Assert.True(Play.Obj("car_T_1").transform.eulerAngles.z < 0);
		Assert.True(Play.Obj("car_T_3").transform.eulerAngles.z > 0);
		Play.Do("wait 7.02");
		Play.At("BackGround", -19.18, 0);
		Play.Do("wait 7.2");
		Play.At("BackGround", 0, 0);
		Play.Do("wait 2.7");
		Play.At("Next", -6, -1.5);
	}

	[Fact]
	public void Car_ride_drives_the_background_there_and_back()
	{
		Play.Start(1);
		Ride();
		Play.Leads("Next Next_Btn", 2, "Scene_2");
	}

	[Fact]
	public void Storm_pans_rains_sparks_floods_and_tips_the_town()
	{
		Play.Start(2);
		Play.Do("wait 0.1");
		Assert.True(Play.Obj("cloud").transform.position.x < 0);
		Play.Do("tap Forward Forward_Btn", "wait 15.6");
		Play.At("tk2dCamera", 9.51, 0);
		Play.At("Back_Btn", 10.7, 4.27);
		Play.Do("tap Back Back_Btn", "wait 0.2");
		Assert.True(Play.Obj("1_rain").GetComponent<ParticleSystem>().isPlaying);
		Play.Do("wait 12.8");
		var sparks = Play.Obj("PartTesla").GetComponent<ParticleSystem>();
		Assert.True(sparks.isPlaying);
		// The test stops the sparks itself, so the next check shows that something starts them
		// again within 9.2 s.
		sparks.Stop();
		Play.Do("wait 9.2");
		Assert.True(sparks.isPlaying);
		Play.Do("wait 55");
		// Player.Storm starts this sprite at alpha 0, so full alpha here shows that the fade-in
		// has finished.
		Assert.True(Play.Obj("waterani").GetComponent<SpriteRenderer>().color.a >= 1);
		Assert.Equal(-31.2, Play.Obj("house 1").transform.eulerAngles.z, 2);
		Assert.Equal(69.62, Play.Obj("shop").transform.eulerAngles.z, 2);
		Play.At("Next", -6, -1.5);
		Play.Leads("Next Next_Btn", 3, "Scene_3a");
	}

	[Fact]
	public void Poles_are_loaded_onto_the_truck_in_order()
	{
		Play.Start(3);
		Play.Do("wait 4.5");
		// Player.Poles placed the truck at x -20; after 4.5 s it is parked at -5.4.
		Play.At("Truck_Items", -5.4, -1.02);
		// Player.Poles added this button switched off, so the tap only goes through if it was
		// switched on by the time the truck parked.
		Play.Do("tap electric-pole Pole_Active_1", "wait 0.2");
		Assert.False(Play.Sprite("hand_pole_1"));
		// Drag moves the pole onto the truck's x and y, and Drag's own frame then runs Triggers,
		// which sends OnTriggerEnter only when both colliders are on.
		Play.Do("drag electric-pole Truck_Items", "wait 5");
		Play.At("BackGround", -2.52, -0.84);
		// The next pole's collider comes on only after this one has been loaded.
		Assert.True(Play.Obj("electric-pole (1)").GetComponent<BoxCollider>().enabled);
		// Names that contain spaces are quoted, because Player.Do's pattern splits the line on
		// whitespace outside quotes.
		for (int n = 1; n < 5; n++)
			Play.Do($"drag \"electric-pole ({n})\" Truck_Items", n < 4 ? "wait 5" : "wait 11");
		// The last wait is 11 s and not 5, which leaves time for the truck to drive off to x
		// 20.14.
		Play.At("Truck_Items", 20.14, -1.02);
		Play.At("BackGround", 0, -0.84);
		Play.At("Next", -6.78, -2.33);
		Play.Leads("Next Next_Btn", 4, "Scene_3b");
	}

	[Fact]
	public void Pools_are_drained_and_the_stone_pushed_away()
	{
		Play.Start(4);
		Play.Do("wait 0.1");
		foreach (var wait in new[] { "wait 22", "wait 22", "wait 33" })
			Play.Do("tap sucker_Btn Sucker_Machine", "tap sucker_Btn Sucker_Machine", wait);
		for (int n = 1; n <= 3; n++) {
			Assert.Equal(0, Play.Obj("water_Layer_" + n).transform.localScale.x, 2);
			Assert.Equal(0, Play.Obj("water_Layer_" + n).GetComponent<SpriteRenderer>().color.a, 2);
		}
		Play.At("round2", -13.3, 3);
		foreach (var wait in new[] { "wait 6", "wait 3", "wait 11.5", "wait 5.6" })
			Play.Do("tap Truck_Btn Truck_Move", "tap Truck_Btn Truck_Move", wait);
		Play.At("stone_onRoad", 22.79, -2.41);
		Play.At("Next", -6, -1.5);
		Play.Leads("Next Next_Btn", 5, "Scene_4");
	}

	[Fact]
	public void House_parts_are_placed_one_after_another()
	{
		Play.Start(5);
		string[] parts = { "p1", "p2", "p3", "p4", "upper-part-2 (1)", "window-upper-part (1)", "door-upper-part (1)" };
		// This table must match Player.House's: a drag puts the part exactly on its slot's
		// position, and it stays there.
		double[,] lands = { { -0.05, 1.33 }, { 3.42, 0.31 }, { 2.71, 2.46 }, { -1.27, 3.27 }, { -0.23, 2.81 }, { 3.42, 2.57 }, { -1.11, 0.55 } };
		for (int n = 1; n <= 7; n++) {
			// Player.House places each part at x -8, so it moves 5.48 along x and none along y.
			Play.Do($"tap p_Btn_{n} Placement_Parts", $"tap p_Btn_{n} Placement_Parts", "wait 2.9");
			Play.At(parts[n - 1], -2.52, -0.17);
			// The boxes are unit-sized, so two objects overlap when both gaps are below 1. Slots 3
			// and 6 are 0.71 apart on x and 0.11 on y, so part 3 dropped on its slot overlaps slot
			// 6 too.
			Play.Do($"drag \"{parts[n - 1]}\" Collider-P_{n}", "wait 2.9");
			Play.At(parts[n - 1], lands[n - 1, 0], lands[n - 1, 1]);
			Assert.Empty(Play.Obj(parts[n - 1]).Components.OfType<Drag>());
			Assert.False(Play.Sprite("h_P_" + n));
		}
		Play.Do("wait 2.7");
		Play.At("Button_C", -1.5, 0);
	}

	[Fact]
	public void Painting_parts_2_and_6_brings_the_window_button()
	{
		Play.Start(5);
		var palette = Play.Obj("Scene_4").GetComponent<Scene_4>().clr;
		// The number after C_Color_Parts counts from 1: 3 gives palette[2], and 5 below gives
		// palette[4].
		Play.Do("tap p_Btn_2_C Color_Parts_2", "wait 0.4", "tap Colour C_Color_Parts 3", "wait 1");
		Assert.False(Play.Sprite("p2"));
		Assert.Equal(palette[2], Play.Obj("p2_C").GetComponent<SpriteRenderer>().color);
		Play.Do("tap p_Btn_6_C Color_Parts_6", "wait 0.4", "tap Colour C_Color_Parts 5", "wait 5");
		Assert.Equal(palette[4], Play.Obj("window-upper-part (1)_C").GetComponent<SpriteRenderer>().color);
		Play.At("Button_W", 0.88, 1.18);
	}

	[Fact]
	public void Windows_and_door_are_stamped_in_a_chain()
	{
		Play.Start(5);
		for (int w = 1; w <= 4; w++) {
			Play.Do($"tap p_Btn_{w}_W Window_Active {w}", "wait 1.6");
			// Every window but the last must switch its own button off and the next one on;
			// Player.House starts buttons 2 to 4 switched off.
			Assert.True(w == 4 || !Play.Button($"p_Btn_{w}_W") && Play.Button($"p_Btn_{w + 1}_W"));
		}
		Assert.Equal(1.33, Play.Obj("door").transform.localScale.y, 2);
		Play.Do("wait 1.6");
		Play.At("Next", 4.18, -2.24);
		Play.At("Button_W", 5.68, -1.5);
		Play.Leads("Next Next_Btn", 6, "Scene_5");
	}

	[Fact]
	public void Bench_cracks_and_shop_are_set_right()
	{
		// Build index 6 is Scene_5, where Player switches Hammer_Btn and Shop_Btn off at the
		// start.
		Play.Start(6);
		Play.Do("tap Bench_Btn Bench_Come", "wait 2.9");
		Play.At("bench_paste", 7.33, 0.98);
		// A double tap counts once: the button is off until the hammer is back.
		Play.Do("tap Hammer_Btn Hammer_Btn", "tap Hammer_Btn Hammer_Btn", "wait 10", "tap Hammer_Btn Hammer_Btn", "wait 10");
		Assert.Equal(0, Play.Obj("crack_down").transform.localScale.x, 2);
		Assert.Equal(0, Play.Obj("crack_up").transform.localScale.x, 2);
		Play.Do("tap Shop_Btn Shop_Position", "wait 5.6");
		Play.At("shop", 11.62, 1.56);
		Play.At("Grid_Shop", 9.01, -1.12);
		Play.Do("tap Look_3 Active_Shop_3", "wait 3.6");
		Assert.Equal(0.8, Play.Obj("shop_3").transform.localScale.x, 2);
		Play.At("Next", 14.23, -1.5);
		Play.Leads("Next Next_Btn", 7, "Scene_6");
	}

	// The trench of Scene_6 and Scene_7: the digger, two passes of mud, five pipes.
	static void DigAndLayPipes()
	{
		// Player.Trench starts dig_off and Pipe_Btn switched off, so the digger has to arrive
		// before they can be tapped.
		Play.Do("tap Digging_Btn Digging_Machine", "wait 2.9");
		Play.At("Digging_Machine", -5.79, 2.06);
		Play.Do("tap dig_off Digging_Machine_Btn", "tap dig_off Digging_Machine_Btn", "wait 30");
		// Player.Trench starts every mud pile at y scale 0; the first pass fills piles 1 to 5
		// only, and the second fills 6 to 9.
		Assert.Equal(1, Play.Obj("mud (5)").transform.localScale.y, 2);
		Assert.Equal(0, Play.Obj("mud (6)").transform.localScale.y, 2);
		Play.Do("tap dig_off Digging_Machine_Btn", "wait 25");
		Assert.Equal(1, Play.Obj("mud (9)").transform.localScale.y, 2);
		for (int n = 1; n <= 5; n++)
			Play.Do("tap Pipe_Btn Pipe_Machine", "tap Pipe_Btn Pipe_Machine", "wait 7.4");
		Assert.False(Play.Sprite("pipe_in_machine_4"));
		Assert.False(Play.Button("Pipe_Btn"));
	}

	[Fact]
	public void Trench_is_dug_and_the_pipes_laid()
	{
		Play.Start(7);
		DigAndLayPipes();
		Play.Do("wait 2.7");
		Play.At("Next", -0.07, -2.31);
		Play.Leads("Next Next_Btn", 8, "Scene_7");
	}

	[Fact]
	public void Trench_pipes_and_the_water_pump()
	{
		Play.Start(8);
		DigAndLayPipes();
		Play.Do("wait 2.7");
		Play.At("tk2dCamera", 1.28, 0);
		Play.Do("tap water_off Water_Motor", "wait 3");
		Assert.True(Play.Obj("trbains").GetComponent<AudioSource>().isPlaying);
		Play.Do("wait 2.7");
		Play.At("Next", 5.04, -0.15);
		Play.Leads("Next Next_Btn", 9, "Scene_9_Road_Construction");
	}

	[Fact]
	public void Road_is_built_machine_by_machine()
	{
		Play.Start(9);
		string[,] machines = { { "Stone", "Stone" }, { "Cement", "Cement" }, { "Truck", "Layer" }, { "Green", "Green" } };
		for (int m = 0; m < 4; m++) {
			// Column 0 names the message and column 1 the button. For m = 2 the tap is
			// Layer_truck_center_button with the message Truck_Layer_Center_Button.
			Play.Do($"tap {machines[m, 1]}_truck_center_button {machines[m, 0]}_Layer_Center_Button", "wait 1.8");
			Play.Do($"tap {machines[m, 1]}_truck_right_button {machines[m, 0]}_Layer_Right_Button", "wait 7");
			Play.Do($"tap {machines[m, 1]}_truck_left_button {machines[m, 0]}_Layer_Left_Button", "wait 12.6");
		}
		for (int n = 1; n <= 3; n++) {
			Assert.True(Play.Sprite("road_stone_" + n));
			// Player.Road places these stones hidden with their colliders on; once the road is
			// built they are shown and their colliders are off.
			Assert.False(Play.Obj("road_stone_" + n).GetComponent<BoxCollider>().enabled);
		}
		Assert.Equal(2.99, Play.Obj("Road_Layer_2").transform.localScale.x, 2);
		Assert.Equal(0.98, Play.Obj("Road_Layer_2a").transform.localScale.x, 2);
		Assert.Equal(0.97, Play.Obj("Road_Layer_4").transform.localScale.x, 2);
		Assert.Equal(1.5, Play.Obj("Road_Layer_Front_2").transform.localScale.x, 2);
		Play.At("Next", -6.1, -1.65);
		Play.Leads("Next Next_Btn", 10, "Scene_Last_Pool_Adjustment");
	}

	[Fact]
	public void Poles_and_wires_are_set_and_the_lights_come_on()
	{
		Play.Start(10);
		for (int n = 1; n <= 7; n++)
			Play.Do("tap Pool_Btn Pool_PlaceMent", "tap Pool_Btn Pool_PlaceMent", "wait 11");
		for (int n = 5; n <= 8; n++)
			Assert.True(Play.Sprite($"electric-pole ({n})_p") && !Play.Sprite($"electric-pole ({n})_m"));
		for (int n = 5; n <= 7; n++)
			Assert.True(Play.Sprite($"wire_{n}_p") && !Play.Sprite($"wire_{n}_m"));
		Play.Do("tap Lights Lights_On", "wait 5.6");
		// Player.Lights adds all sixteen animators switched off, so each one here was switched on
		// by Lights_On.
		for (int n = 1; n <= 16; n++)
			Assert.True(Play.Obj("w" + n).GetComponent<Animator>().enabled);
		Play.At("Next", -6.07, -2.88);
		// Engine.Load takes every old object out of Engine.objects, so this reference is the only
		// way to read the camera's last position after the load.
		var camera = Play.Obj("tk2dCamera");
		Play.Leads("Next Next_Btn", 11, "Scene_11");
		Assert.Equal(9.52, camera.transform.position.x, 2);
	}

	[Fact]
	public void Last_ride_returns_to_the_menu()
	{
		Play.Start(11);
		Ride();
		// 12 is LoadingScene's own index, and Load_Action turns it into 0, the menu.
		Play.Leads("Next Next_Btn", 12, "Main");
	}

	[Fact]
	public void Every_scene_shows_the_banner_where_it_asks()
	{
		Play.Start();
		string[] positions = { "TopLeft", "TopRight", "Top", "Top", "TopLeft", "BottomCenter", "Top", "Bottom", "BottomCenter", "BottomLeft", "BottomCenter", "Bottom" };
		for (int scene = 0; scene < positions.Length; scene++) {
			Engine.Load(scene);
			// Waiting 0.02 s runs exactly one frame, and that frame calls each new script's Start.
			Play.Do("wait 0.02");
			// Print puts the game time before each line, so the check is EndsWith, and the banner
			// must be the last line printed in that frame.
			Assert.EndsWith("Ad banner " + positions[scene], Play.Output.ToString().TrimEnd());
		}
	}
}
