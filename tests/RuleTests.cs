/*
 * Starts each scene through Play and checks that game state stays put when the player acts out of
 * turn. It covers buttons tapped before their step, step counters tapped past their last step,
 * paint when the part picked first is not the one painted, parts dropped on the wrong slot, and a
 * repeated Escape.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules the game rests on: steps in order and once, counters that stop, picks and matches.
public class RuleTests
{
	[Fact]
	public void A_tap_before_the_step_that_switches_its_button_on_runs_nothing()
	{
		Play.Start(7);
		// Digging_Btn, which brings the machine in, is never tapped, so dig_off is still off; the
		// wait gives any wrongly started step time to show.
		Play.Do("tap dig_off Digging_Machine_Btn", "wait 10");
		Play.Printed("dig_off is switched off: nothing happens");
		Assert.Equal(0, Play.Obj("Scene_6").GetComponent<Scene_6>().dig);
		Assert.Equal(0, Play.Obj("mud (1)").transform.localScale.y, 2);
	}

	// Each counter set to its last step, its button brought in; one tap more must start no step.
	[Theory]
	[InlineData(4, "", "suck", 3, "sucker_Btn", "Sucker_Machine", "round2")]
	[InlineData(6, "tap Bench_Btn Bench_Come", "hammer", 2, "Hammer_Btn", "Hammer_Btn", "hammer_up_crack")]
	[InlineData(7, "tap Digging_Btn Digging_Machine", "dig", 2, "dig_off", "Digging_Machine_Btn", "Digging_Machine")]
	[InlineData(10, "", "pool", 7, "Pool_Btn", "Pool_PlaceMent", "Pool_Machine_5")]
	public void A_counter_past_its_last_step_runs_no_step(int scene, string bringIn, string counter, int last, string button, string message, string moved)
	{
		Play.Start(scene);
		// The scene's root object bears the scene's name, and its first component is the scene
		// script, whose public counter field is found by name and set by reflection.
		var script = Play.Obj(Engine.Scenes[scene].name).Components.First();
		var count = script.GetType().GetField(counter);
		count.SetValue(script, last);
		Play.Do(bringIn, "wait 3");
		var still = Play.Obj(moved).transform.position;
		Play.Do($"tap {button} {message}", "wait 40");
		// The extra tap still counts, to last + 1, yet nothing moves and the button switches off.
		Assert.Equal(last + 1, count.GetValue(script));
		Assert.Equal(still, Play.Obj(moved).transform.position);
		Assert.False(Play.Button(button));
	}

	[Fact]
	public void Paint_goes_only_to_the_part_picked_last_and_one_painted_part_brings_no_window_button()
	{
		Play.Start(5);
		var palette = Play.Obj("Scene_4").GetComponent<Scene_4>().clr;
		// Colour 4 is palette index 3; p3 was picked last, so only p3_C takes it while p2_C stays
		// white.
		Play.Do("tap p_Btn_2_C Color_Parts_2", "wait 0.4", "tap p_Btn_3_C Color_Parts_3", "wait 0.4", "tap Colour C_Color_Parts 4", "wait 1");
		Assert.Equal(palette[3], Play.Obj("p3_C").GetComponent<SpriteRenderer>().color);
		Assert.True(Play.Sprite("p2"));
		Assert.Equal(Color.white, Play.Obj("p2_C").GetComponent<SpriteRenderer>().color);
		Play.Do("tap p_Btn_2_C Color_Parts_2", "wait 0.4", "tap Colour C_Color_Parts 1", "wait 3");
		Assert.Equal(palette[0], Play.Obj("p2_C").GetComponent<SpriteRenderer>().color);
		// Button_W left at the origin means the window button was not brought in.
		Play.At("Button_W", 0, 0);
	}

	[Fact]
	public void A_part_dropped_on_another_parts_slot_is_not_placed()
	{
		Play.Start(5);
		// Each part is dropped on the other's collider.
		Play.Do("tap p_Btn_1 Placement_Parts", "wait 2.9", "drag p2 Collider-P_1", "drag p1 Collider-P_2", "wait 3");
		Play.At("p1", 3.42, 0.31);
		Assert.Single(Play.Obj("p1").Components.OfType<Drag>());
		Assert.Single(Play.Obj("p2").Components.OfType<Drag>());
		Assert.True(Play.Sprite("h_P_1"));
	}

	[Fact]
	public void A_pole_whose_collider_is_still_off_is_not_taken()
	{
		Play.Start(3);
		// At 4.5 seconds the pole's collider is still off.
		Play.Do("wait 4.5", "drag \"electric-pole (1)\" Truck_Items", "wait 5");
		Play.At("BackGround", 0, 0);
		Assert.True(Play.Sprite("electric-pole (1)"));
		Assert.Single(Play.Obj("electric-pole (1)").Components.OfType<Drag>());
	}

	[Fact]
	public void Escape_while_the_popup_is_open_changes_nothing()
	{
		Play.Start();
		Play.Do("wait 0.1", "key Escape");
		var image = Play.Obj("ExitPopBg").GetComponent<Image>();
		// White marks the image, so any change made by the second Escape would show.
		image.color = Color.white;
		Play.Do("key Escape");
		Assert.Equal(Color.white, image.color);
		Assert.True(Play.Obj("ExitPopBg").activeSelf);
	}
}
