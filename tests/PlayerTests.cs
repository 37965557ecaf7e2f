/*
 * Runs the player's pickups, context commands, body dragging, furnace and weapon HUD as xUnit
 * facts on a loaded level. Each fact builds its extra objects inside the LoadLevel callback,
 * clicks Continue, and then either calls a behaviour's Command directly or moves the player and
 * advances game time through Host. The asserts read static state, such as PlayerClass ammo and
 * weapon slots and Player.playerInfo, right after the call that should change it.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
	/// <summary>
	/// Teleports the player and then runs 0.7 s of game time. The asserts that follow depend on the
	/// command zone and labels having refreshed within that time, so a shorter run could leave them
	/// showing the previous position.
	/// </summary>
	static void Near(Vector3 position)
	{
		Singles.Player.position = position;
		Host.Run(0.7f);
	}

	[Fact]
	public void J16_ContextCommands_NearbyPickupShowsDragSelectsReleaseRuns()
	{
		LoadLevel();
		Host.Click(Find("Continue"));
		var zone = Find("CommandZone");
		Host.Step();
		// After one step with nothing in reach, the command zone must still be hidden.
		Assert.False(zone.activeSelf);

		// At z = -2.5 the level's ammo box is in reach, so the zone appears and the Command4 label
		// offers its Parabellum ammo.
		Near(new Vector3(0, 0, -2.5f));
		Assert.True(zone.activeSelf);
		Assert.Equal(TextsAndMessages.TakeAmmo + TextsAndMessages.AmmoParab, Find("Command4").GetComponent<UILabel>().text);

		// Pressing the zone and dragging 60 pixels down highlights Command4 in yellow (1,1,0).
		// Releasing runs that command, which leaves 24 Parabellum rounds and deactivates the box.
		Host.Press(zone, true);
		Host.Drag(zone, new Vector2(0, -60));
		Host.Step();
		Assert.Equal(new Color(1, 1, 0), Find("Command4").GetComponent<UILabel>().color);
		Host.Press(zone, false);
		Host.Step();
		Assert.Equal(24, PlayerClass.ammoParabellum);
		Assert.False(Find("AmmoBox").activeSelf);

		// A pickup whose look is hidden offers nothing until it shows.
		var medkit = Obj("Medkit");
		// The renderer sits on a child of the medkit and starts disabled.
		var medkitLook = Obj<MeshRenderer>("MedkitLook", medkit);
		medkitLook.enabled = false;
		var health = medkit.AddComponent<CollectableHealth>();
		health.transform.position = new Vector3(0, 0, 5);
		Player.playerInfo.Health = 10;
		Near(new Vector3(0, 0, 5));
		Assert.False(zone.activeSelf);
		// After the renderer is enabled again, a 0.7 s run, not a single step, is what brings the
		// command back.
		medkitLook.enabled = true;
		Host.Run(0.7f);
		Assert.True(Find("Command4").activeSelf);
		// Moving 15 units away from the medkit hides both the command and the zone.
		Near(new Vector3(0, 0, 20));
		Assert.False(Find("Command4").activeSelf);
		Assert.False(zone.activeSelf);

		// The second load moves the ammo box beside the spot the player goes to, so several
		// pickups are in reach at once.
		LoadLevel(() => Find("AmmoBox").transform.position = new Vector3(0.5f, 0, 9));
		Host.Click(Find("Continue"));
		HeadShot("Soldier");
		Near(new Vector3(0, 0, 9));
		// Only active labels are counted. Five commands are expected at z = 9, and one of them
		// must be the MP40 pickup.
		var shown = System.Array.FindAll(Find("Commands").GetComponentsInChildren<UILabel>(), label => label.gameObject.activeSelf);
		Assert.Equal(5, shown.Length);
		Assert.Contains(shown, label => label.text == "Take Mp40");
	}

	[Fact]
	public void J17_Pickups_AmmoHealthWeaponsUniformsIdsAndDoors()
	{
		// Both locals are filled inside the LoadLevel callback so the fact can use them after the
		// level starts.
		PoseDoll doll = null;
		OpenDoorHinge door = null;
		LoadLevel(() =>
		{
			doll = Doll("Body", new Vector3(30, 0, 0));
			door = Obj<OpenDoorHinge>("Door", null, false);
			Obj<CollectableSetID>("Code").ID = 3;
		});
		Host.Click(Find("Continue"));

		// SetAmmo stores the count and returns true for a real ammo type, and returns false for
		// NoAmmo.
		Assert.True(PlayerClass.SetAmmo(AmmoType.ammo9mm, 5));
		Assert.Equal(5, PlayerClass.ammo9mm);
		Assert.False(PlayerClass.SetAmmo(AmmoType.NoAmmo, 5));

		var health = Obj<CollectableHealth>("Medkit");
		// With its default values the medkit is not valid. Its Command still adds its Health to
		// the player's: 20 + 30 = 50.
		Assert.False(health.IsValid());
		Player.playerInfo.Health = 20;
		health.Health = 30;
		health.Command();
		Assert.Equal(50, Player.playerInfo.Health);

		var mp40 = Obj<CollectibleWeapon>("Mp40Pickup");
		mp40.gun = Guns.Mp40;
		mp40.gameObject.AddComponent<CollectableAmmo>().ammo = 30;
		// The MP40 pickup carries 30 rounds. Before it is taken its condition is true; afterwards
		// the gun is in slot 2 with those 30 rounds, and the condition turns false.
		Assert.True(mp40.AditionalCondition());
		mp40.Command();
		Assert.Equal(2, PlayerClass.WeaponHavePlayerWeapon(Guns.Mp40));
		Assert.Equal(30, PlayerClass.weaponSlots[2].GetAmmo());
		Assert.False(mp40.AditionalCondition());

		var mp44 = Scenes.Weapon(Find("Holster"), "Mp44", Guns.mp44, 3, AmmoType.ammo792mm, "Mp44_Ikon", false);
		var dropped = Obj<CollectibleWeapon>("DroppedMp40", null, false);
		dropped.gameObject.AddComponent<CollectableAmmo>().enabled = false;
		dropped.enabled = false;
		// Slot 2's prefab is pointed at a disabled dropped-MP40 object. The holster's weapon list
		// is then refilled with inactive children included, so the new MP44 is in it.
		Host.SetField(PlayerClass.weaponSlots[2], "prefab", dropped.gameObject);
		Host.SetField(Find("Holster").GetComponent<WeaponHolster>(), "weapons", Find("Holster").GetComponentsInChildren<Weapon>(true));
		var mp44Pickup = Obj<CollectibleWeapon>("Mp44Pickup");
		mp44Pickup.gun = Guns.mp44;
		// Taking the MP44 while slot 2 holds the MP40 replaces it. The MP44 ends up in slot 2, the
		// MP40 is gone, and a clone of the prefab appears with its ammo component enabled and
		// holding the slot's 30 rounds of 9 mm.
		mp44Pickup.Command();
		Assert.Equal(2, PlayerClass.WeaponHavePlayerWeapon(Guns.mp44));
		Assert.Equal(-1, PlayerClass.WeaponHavePlayerWeapon(Guns.Mp40));
		var copy = Find("DroppedMp40(Clone)").GetComponent<CollectableAmmo>();
		Assert.True(copy.enabled);
		Assert.Equal(30, copy.ammo);
		Assert.Equal(AmmoType.ammo9mm, copy.ammoType);

		// A bloody uniform is refused with the BloodyUniform message and the rank stays unchanged.
		// Once Bloody and isDead are cleared, the same Command makes the player an officer and
		// enables the doll's nude skin.
		var uniform = doll.GetComponentInChildren<CollectableUniform>(true);
		uniform.uniform = Uniforms.Officer;
		uniform.Bloody = true;
		uniform.poseDoll = doll;
		uniform.Command();
		Assert.False(Player.playerInfo.isOfficer);
		Assert.Equal(TextsAndMessages.BloodyUniform, Find("Message").GetComponent<UILabel>().text);
		uniform.Bloody = false;
		uniform.isDead = false;
		uniform.Command();
		Assert.True(Player.playerInfo.isOfficer);
		Assert.True(doll.nudeSkinnL.enabled);

		// The ID pickup was given ID 3 in the callback. Taking it sets IDBools 3, and afterwards
		// its condition reads false.
		var code = Find("Code").GetComponent<CollectableSetID>();
		Assert.True(code.AditionalCondition());
		code.Command();
		Assert.True(IDBools.GetBool(3));
		Assert.False(code.AditionalCondition());

		door.DoorLocked = true;
		// The key unlocks each door in its list and then deactivates its own object.
		var key = Obj<CollectibleUnlockDoors>("Key");
		key.DoorsToUnlock = new[] { door };
		key.Command();
		Assert.False(door.DoorLocked);
		Assert.False(key.gameObject.activeSelf);
	}

	[Fact]
	public void J17_Furnace_TakesThePlayerInAndOutAndSwitchesItsCommand()
	{
		CollectableFurnice furnace = null;
		FurniceTeleport teleport = null;
		// The callback wires the furnace and the teleport to each other and places the up point at
		// (0,10,0) and the exit point at (5,10,0).
		LoadLevel(() =>
		{
			furnace = Obj<CollectableFurnice>("Furnace");
			teleport = Obj<FurniceTeleport>("Teleport");
			teleport.furnice = furnace;
			Host.SetField(furnace, "teleport", teleport);
			teleport.upPoint = Obj("Up").transform;
			teleport.upPoint.position = new Vector3(0, 10, 0);
			teleport.exitPoint = Obj("Out").transform;
			teleport.exitPoint.position = new Vector3(5, 10, 0);
		});
		Host.Click(Find("Continue"));
		Assert.Equal(TextsAndMessages.GetIn, furnace.CommName);
		// Getting in moves the player to the up point at once. The command changes from GetIn to
		// Exit only after the 0.6 s run.
		furnace.Command();
		Assert.Equal(new Vector3(0, 10, 0), Singles.Player.position);
		Host.Run(0.6f);
		Assert.Equal(TextsAndMessages.Exit, furnace.CommName);
		Assert.True(furnace.IsValid());
		// Getting out needs the 0.6 s run before the player stands at the exit point and the
		// command reads GetIn again.
		furnace.Command();
		Host.Run(0.6f);
		Assert.Equal(new Vector3(5, 10, 0), Singles.Player.position);
		Assert.Equal(TextsAndMessages.GetIn, furnace.CommName);
	}

	[Fact]
	public void J18_BodyDrag_SlowsTheWalkNarrowsTheLookAndDropsBehind()
	{
		CollectableDragBody body = null;
		LoadLevel(() =>
		{
			var doll = Doll("Body", new Vector3(0, 0, 1));
			body = Obj<CollectableDragBody>("Drag", doll.gameObject);
			// DragPoint starts inactive on the doll's Spine4 and carries HandTest. It is the only
			// entry in dragPoints.
			var point = Obj("DragPoint", doll.Spine4.gameObject, false);
			point.AddComponent<HandTest>();
			Host.SetField(body, "dragPoints", new[] { point });
			// The run icon gets a touch zone and a WalkRunSneak with bob and sway. The soldier is
			// deactivated before the level starts.
			Obj<UISprite>("RunIcon").gameObject.AddComponent<UITouchZone>();
			var walk = Find("RunIcon").AddComponent<WalkRunSneak>();
			walk.bober = Obj<PlayerBob>("Bob", Find("Head"));
			walk.sway = Obj<WeaponLookSway>("Sway", Find("Holster"));
			Find("Soldier").SetActive(false);
		});
		Host.Click(Find("Continue"));
		Host.Run(0.5f);
		body.label = Find("Command1").GetComponent<UILabel>();
		// Starting the drag caps forward speed at 1, sets the look X range to (40,40) and blocks
		// weapon changes. After 1.5 s the active slot holds Empty and the now-active drag point
		// sits exactly at the player's hand.
		body.Command();
		Assert.True(Player.playerInfo.DraggingDeadBody);
		Assert.Equal(1f, Player.playerComponents.motor.movement.maxForwardSpeed);
		Assert.Equal(new Vector2(40, 40), Player.playerComponents.look.XMinAndMax);
		Assert.False(Player.playerInfo.canPlayerChangeWeapon);
		Host.Run(1.5f);
		Assert.Equal(Guns.Empty, PlayerClass.weaponSlots[PlayerClass.ActiveWeapon].GetGun());
		Assert.True(Find("DragPoint").activeSelf);
		Assert.Equal(Singles.PlayerHand.position, Find("DragPoint").transform.position);

		// A second Command drops the body and restores speed 4 and weapon changes. The 1.5 s run
		// comes before the next pickup.
		body.Command();
		Assert.False(Player.playerInfo.DraggingDeadBody);
		Assert.True(Player.playerInfo.canPlayerChangeWeapon);
		Assert.Equal(4f, Player.playerComponents.motor.movement.maxForwardSpeed);
		Host.Run(1.5f);

		body.Command();
		Assert.True(Player.playerInfo.DraggingDeadBody);
		Host.Run(1.5f);
		// Moving the player 10 units away while dragging ends the drag within a single step.
		Singles.Player.position = new Vector3(0, 0, 10);
		Host.Step();
		Assert.False(Player.playerInfo.DraggingDeadBody);
	}

	[Fact]
	public void J19_Weapons_SlotsSelectAndTheHudIconsFollow()
	{
		SetWeaponSprite next = null, prev = null;
		AnimateGunIcon icon = null;
		LoadLevel(() =>
		{
			var slots = Obj<ChangeWeaponV2>("Slots", null, false);
			// Four slot sprites numbered 0 to 3 sit under an inactive ChangeWeaponV2. Each is
			// given its number and parent through reflection.
			for (int i = 0; i < 4; i++)
				{ var s = Obj<UISprite>("Slot" + i, slots.gameObject).gameObject.AddComponent<SetWeaponSlot>(); Host.SetField(s, "slotNumber", i); Host.SetField(s, "parent", slots); }
			// The Next sprite (+1) and the Prev sprite (-1) show the neighbouring weapons in slot
			// order.
			next = Obj<UISprite>("Next", null, false).gameObject.AddComponent<SetWeaponSprite>();
			next.NextPrev = 1;
			prev = Obj<UISprite>("Prev", null, false).gameObject.AddComponent<SetWeaponSprite>();
			prev.NextPrev = -1;
			var iconObject = Obj("GunIcon");
			iconObject.AddComponent<UISprite>();
			iconObject.AddComponent<UIWipeZone>();
			icon = iconObject.AddComponent<AnimateGunIcon>();
			icon.left = Obj<UISprite>("Left", iconObject, false);
			icon.right = Obj<UISprite>("Right", iconObject, false);
			icon.ammo = Obj<UILabel>("Ammo", iconObject);
			icon.totalAmmo = Obj<UILabel>("TotalAmmo", iconObject);
		});
		Host.Click(Find("Continue"));
		// The MP40 is added quietly: the Luger stays drawn and the MP40 stays hidden.
		PlayerClass.WeaponAddQuaietly(WeaponHolster.GetWeapon(Guns.Mp40));
		Assert.True(Find("Luger").activeSelf);
		Assert.False(Find("Mp40").activeSelf);

		var slots = Find("Slots");
		// Every slot sprite is activated before the panel. Slot 2 then shows the MP40 icon, and
		// slot 3, which holds nothing, is inactive again.
		foreach (var slot in slots.GetComponentsInChildren<SetWeaponSlot>(true)) slot.GetComponent<UISprite>().gameObject.SetActive(true);
		slots.SetActive(true);
		Assert.Equal("Mp40_Ikon", Find("Slot2").GetComponent<UISprite>().spriteName);
		Assert.False(Find("Slot3").activeSelf);
		// Clicking slot 2 and waiting 0.6 s puts the Luger away and draws the MP40.
		Host.Click(Find("Slot2"));
		Host.Run(0.6f);
		Assert.False(Find("Luger").activeSelf);
		Assert.True(Find("Mp40").activeSelf);

		next.gameObject.SetActive(true);
		prev.gameObject.SetActive(true);
		// With the MP40 selected, Next shows the hand and Prev shows the Luger, so the order runs
		// hand, Luger, MP40.
		Assert.Equal("Hand_Ikon", next.GetComponent<UISprite>().spriteName);
		Assert.Equal("Luger_Ikon", prev.GetComponent<UISprite>().spriteName);
		// Holding the gun icon shows NULL_Icon in the centre with the hand on the left and the
		// Luger on the right. Releasing it restores the MP40 icon.
		Host.Press(icon.gameObject, true);
		Host.Step();
		Assert.Equal("NULL_Icon", icon.icon.spriteName);
		Assert.Equal("Hand_Ikon", icon.left.spriteName);
		Assert.Equal("Luger_Ikon", icon.right.spriteName);
		Host.Press(icon.gameObject, false);
		Host.Step();
		Assert.Equal("Mp40_Ikon", icon.icon.spriteName);

		// Deselecting leaves Empty in the active slot and shows the empty hand.
		// WeaponHavePlayerWeaponType(4) then returns -1.
		PlayerClass.WeapoDeselect();
		Host.Run(0.6f);
		Assert.Equal(Guns.Empty, PlayerClass.weaponSlots[PlayerClass.ActiveWeapon].GetGun());
		Assert.True(Find("EmptyHand").activeSelf);
		Assert.False(Find("Mp40").activeSelf);
		Assert.Equal(-1, PlayerClass.WeaponHavePlayerWeaponType(4));
	}
}
