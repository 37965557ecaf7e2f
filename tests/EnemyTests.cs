/*
 * Exercises the soldier AI in the first test level. It covers what a soldier sees and hears, and
 * how the awareness slider, icons and music follow his suspicion. It also covers what makes
 * soldiers turn aggressive, the officer's uniform, the alarm, enemy fire and melee, death and the
 * dead body, resting rigidbodies, and patrol, runner, cover and guard movement. Most tests start
 * through Level, which loads, unpauses and puts the player at (0, 0, 5), and then advance time
 * with Run or Step. The movement tests call Walk and Turn before every step, so the animator
 * states the AI picks actually move and rotate the soldiers.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
	/// <summary>
	/// Looked up by name on every access, so after a reload it returns the new level's soldier.
	/// </summary>
	static EnamyAI Soldier { get { return Find("Soldier").GetComponent<EnamyAI>(); } }

	// scene0, unpaused, with the player 5 units in front of the soldier.
	static void Level(System.Action extra = null)
	{
		// The extra action goes to LoadLevel, so it runs before Continue is clicked and before the
		// player is placed.
		LoadLevel(extra);
		Host.Click(Find("Continue"));
		Singles.Player.position = new Vector3(0, 0, 5);
	}

	[Fact]
	public void J23_Perception_SeesInFrontNotBehindNorThroughWallsHearsStepsAndShots()
	{
		// Aggression is switched off so that only perception is tested.
		Level(() => Find("Soldier").GetComponent<EnamyBeAgresive>().enabled = false);
		Host.Run(0.5f);
		Assert.True(Soldier.seePlayer);

		// Moving from z 5 to z 15 takes the player out of sight within half a second.
		Singles.Player.position = new Vector3(0, 0, 15);
		Host.Run(0.5f);
		Assert.False(Soldier.seePlayer);

		// A 4 × 4 × 0.5 box at z 7 stands between the two and hides the player. Once the box is on
		// the Enamies layer, it no longer blocks the view.
		var wall = Obj<BoxCollider>("Wall");
		wall.transform.position = new Vector3(0, 1.5f, 7);
		wall.size = new Vector3(4, 4, 0.5f);
		Singles.Player.position = new Vector3(0, 0, 5);
		Host.Run(0.5f);
		Assert.False(Soldier.seePlayer);
		wall.gameObject.layer = LayerMask.NameToLayer("Enamies");
		Host.Run(0.5f);
		Assert.True(Soldier.seePlayer);

		// Running and moving at z 15 for eight seconds makes him notice the player at his back. At
		// z 25 that is lost within half a second.
		Singles.Player.position = new Vector3(0, 0, 15);
		Player.playerInfo.isPlayerRun = true;
		Player.playerInfo.isPlayerMoveing = true;
		Host.Run(8);
		Assert.True(Soldier.playerOnMyBack);
		Singles.Player.position = new Vector3(0, 0, 25);
		Host.Run(0.5f);
		Assert.False(Soldier.playerOnMyBack);

		Assert.False(Soldier.hearPlayer);
		// The shooting flag is an integer; setting it to 1 makes him hear the player.
		Player.playerInfo.isPlayerShooting = 1;
		Host.Run(0.5f);
		Assert.True(Soldier.hearPlayer);
	}

	/// <summary>
	/// Value of the HUD slider named Awareness, which runs from 0 to 1.
	/// </summary>
	static float Awareness { get { return Find("Awareness").GetComponent<UISlider>().value; } }

	[Fact]
	public void J24_Suspicion_IconTurnsVeryAngryHeAttacksAt4sAndCalmReturnsOutOfSight()
	{
		Level(() =>
		{
			var stealth = Obj<AudioSource>("StealthMusic");
			stealth.gameObject.AddComponent<PlayAfretStart>().CombatSource = Obj<AudioSource>("CombatMusic");
		});
		// Immortal, so the long stretches of gunfire below can't end the test.
		Player.playerInfo.isPlayerImmortal = true;
		var shooter = Find("Soldier").GetComponent<EnamyShooter>();
		var icon = Find("Icon").GetComponent<MeshRenderer>();
		var angry = Find("AngryIcon").GetComponent<IconAngry>();
		// In view, he targets the player after 1.5 s, with the angry icon showing and awareness
		// between 0.2 and 0.5. At 2.5 s the icon is very angry but he doesn't shoot yet. By 4.3 s
		// he shoots and the PistSoldier message shows. Four seconds later combat music has
		// replaced stealth music.
		Host.Run(1.5f);
		Assert.True(Soldier.IamTarget);
		Assert.True(icon.enabled);
		Assert.Same(angry.Angry, icon.material.GetTexture("_MainTex"));
		Assert.InRange(Awareness, 0.2f, 0.5f);
		Assert.True(Find("SenseBar0").activeSelf);
		Host.Run(1);
		Assert.Same(angry.AngryVery, icon.material.GetTexture("_MainTex"));
		Assert.False(shooter.enabled);
		Host.Run(1.8f);
		Assert.True(shooter.enabled);
		Assert.Equal(TextsAndMessages.PistSoldier, Find("Message").GetComponent<UILabel>().text);
		Host.Run(4);
		Assert.True(Find("CombatMusic").GetComponent<AudioSource>().isPlaying);
		Assert.False(Find("StealthMusic").GetComponent<AudioSource>().isPlaying);

		// The wall hides the player again. Within a second he stops targeting and awareness starts
		// to fall. It reaches 0 after nine more seconds, when stealth music returns.
		var wall = Obj<BoxCollider>("Wall");
		wall.transform.position = new Vector3(0, 1.5f, 7);
		wall.size = new Vector3(4, 4, 0.5f);
		Host.Run(1);
		Assert.False(Soldier.IamTarget);
		Assert.True(Awareness < 0.9f);
		Host.Run(9);
		Assert.Equal(0f, Awareness);
		Assert.True(Find("StealthMusic").GetComponent<AudioSource>().isPlaying);
		Assert.False(Find("CombatMusic").GetComponent<AudioSource>().isPlaying);

		// Seen again until combat fades in, then hidden before the fade ends: the calm five seconds
		// count from the end of the fade.
		wall.transform.position = new Vector3(0, 1.5f, 70);
		// Capped at 1200 steps, so the loop ends even if combat music never starts.
		for (int i = 0; i < 1200 && !Find("CombatMusic").GetComponent<AudioSource>().isPlaying; i++)
			Host.Step();
		wall.transform.position = new Vector3(0, 1.5f, 7);
		Host.Run(3);
		Assert.False(Find("StealthMusic").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void J24_Aggression_NotForAUniformButForAHitOrAShotAndDeathClearsTheAwareness()
	{
		Level(() => Scenes.Soldier("Listener", new Vector3(10, 0, 10), 0));
		// In the Wermaht uniform, three seconds in view draw no aggression.
		Player.playerInfo.isWermaht = true;
		Host.Run(3);
		Assert.False(Soldier.IamTarget);
		Assert.False(Find("Soldier").GetComponent<EnamyShooter>().enabled);

		// A bullet hit of 5 on a collider tagged EnamySoldier makes the victim aggressive on the
		// next step. The Listener at (10, 0, 10) joins only once the player is shooting.
		var victim = Find("Soldier").GetComponent<EnamySoldier>();
		var hit = new RaycastHit { collider = Obj<BoxCollider>("Chest", victim.gameObject), point = victim.transform.position };
		hit.collider.tag = "EnamySoldier";
		victim.HitByBullet(ref hit, Vector3.forward, 5);
		Host.Step();
		Assert.True(Find("Soldier").GetComponent<EnamyShooter>().enabled);
		Assert.False(Find("Listener").GetComponent<EnamyShooter>().enabled);
		Player.playerInfo.isPlayerShooting = 1;
		Host.Run(0.5f);
		Assert.True(Find("Listener").GetComponent<EnamyShooter>().enabled);

		// Out of uniform, awareness climbs above 0.3 in two seconds; killing the soldier must drop
		// it to 0.
		Player.playerInfo.isPlayerShooting = 0;
		Player.playerInfo.isWermaht = false;
		Player.playerInfo.isPlayerImmortal = true;
		Host.Run(2);
		Assert.True(Awareness > 0.3f);
		HeadShot("Soldier");
		Assert.Equal(0f, Awareness);
	}

	[Fact]
	public void J24_Death_ClearsHisAwarenessAndSenseBarWithTheHudOnOrOff()
	{
		// After the first soldier dies, Second, at (3, 0, 12), is turned to yaw 180 so he faces
		// the player at (0, 0, 5), and he fills the slider to 1 in five seconds. Killing him while
		// paused must still leave 0 once play resumes.
		Level(() => Scenes.Soldier("Second", new Vector3(3, 0, 12), 0));
		Player.playerInfo.isPlayerImmortal = true;
		Host.Run(1.5f);
		Assert.True(Find("SenseBar0").activeSelf);
		HeadShot("Soldier");
		Assert.False(Find("SenseBar0").activeSelf);
		Assert.Equal(0f, Awareness);

		Find("Second").transform.eulerAngles = new Vector3(0, 180, 0);
		Host.Run(5);
		Assert.Equal(1f, Awareness);
		Host.Click(Find("PauseButton"));
		HeadShot("Second");
		Host.Click(Find("Resume"));
		Assert.Equal(0f, Awareness);
	}

	[Fact]
	public void J24_Officer_RecognisesThePlayerInOfficersUniform()
	{
		Level(() =>
		{
			Obj<MeshRenderer>("OfficerIconMesh", Obj<IconOfficer>("OfficerIcon").gameObject);
			Find("Soldier").AddComponent<CharacterController>();
			Find("Soldier").AddComponent<EnamyPatrol>();
			Find("Soldier").AddComponent<OfficerAgresive>();
		});
		// Seeing the officer's uniform, he leaves his patrol and triggers Think. He shoots only
		// once his animator is forced into the PointPlayer state, and then the OfficerRecognized
		// message shows.
		Player.playerInfo.isOfficer = true;
		var soldier = Find("Soldier");
		Host.Run(0.5f);
		Assert.False(soldier.GetComponent<EnamyPatrol>().enabled);
		Assert.True(soldier.GetComponent<Animator>().IsTriggerSet("Think"));
		Assert.False(soldier.GetComponent<EnamyShooter>().enabled);
		soldier.GetComponent<Animator>().SetState(0, "PointPlayer", "PointPlayer", 0.5f);
		Host.Step();
		Assert.True(soldier.GetComponent<EnamyShooter>().enabled);
		Assert.Equal(TextsAndMessages.OfficerRecognized, Find("Message").GetComponent<UILabel>().text);
	}

	[Fact]
	public void J25_Alarm_AShotRaisesItThreeSecondsLaterAndTheHelmetShowsIt()
	{
		Level(() =>
		{
			// With the soldier inactive, only the gunfire flag can raise the alarm. It is not up
			// at 2.5 s but is up by 3.5 s, when the Alarm source plays and the helmet changes from
			// Wermaht_Ikon to Alarm_Ikon.
			Find("Soldier").SetActive(false);
			Obj<UISprite>("Helmet").gameObject.AddComponent<Helmet>();
		});
		Player.playerInfo.isWermaht = true;
		Host.Step();
		Assert.Equal("Wermaht_Ikon", Find("Helmet").GetComponent<UISprite>().spriteName);
		Player.playerInfo.gunFired = 1;
		Host.Run(2.5f);
		Assert.False(AlarmTrigger.IsAlarmOn);
		Host.Run(1);
		Assert.True(AlarmTrigger.IsAlarmOn);
		Assert.True(Find("Alarm").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("Alarm_Ikon", Find("Helmet").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void J26_EnemyFire_BurstsHurtThePlayerFlashTheScreenReloadAndMelee()
	{
		Level();
		// A fixed seed makes the burst hits repeatable; hits counts every health change.
		Random.InitState(1);
		int hits = 0;
		Player.playerInfo.OnHealthChange += health => hits++;
		Find("Soldier").GetComponent<EnamyBeAgresive>().GoAgresiveImidietly();
		Host.Run(2);
		Assert.True(Player.playerInfo.Health < 60);
		Assert.True(Find("PlayerHealth").GetComponent<UISlider>().value < 1);
		Assert.True(Find("HitFlash").GetComponent<MeshRenderer>().enabled);
		// After 16 s in all he must have hit more times than one clip holds, and the player is
		// dead.
		Host.Run(14);
		Assert.True(hits > new GunData().BulletsInClip);
		Assert.True(Find("RestartWindowDead").activeSelf);

		// Moved to z 9, the player takes one melee blow between 0.4 and 1.1 s, so health falls by
		// exactly MileHarm.
		Singles.Player.position = new Vector3(0, 0, 9);
		Host.Run(0.4f);
		float before = Player.playerInfo.Health;
		Host.Run(0.7f);
		Assert.Equal(before - Find("Barrel").GetComponent<GunBarrel>().MileHarm, Player.playerInfo.Health);
	}

	[Fact]
	public void J26_ImmortalPlayer_IsNotHurtByBullets()
	{
		Level(() => Find("Soldier").GetComponent<EnamyBeAgresive>().enabled = false);
		Player.playerInfo.isPlayerImmortal = true;
		bool hit = false;
		// The static hit callback is replaced to record the strike; health must stay at its
		// starting 60.
		PlayerClass.PlayerWasHit = () => hit = true;
		Find("Barrel").GetComponent<GunBarrel>().InstantiateBullet(Singles.PlayerHeadTracer.position - Find("Barrel").transform.position);
		Assert.True(hit);
		Assert.Equal(60, Player.playerInfo.Health);
	}
}

public class EnemyDeathAndMovementTests : GameTest
{
	[Fact]
	public void J27_Death_HitsLowerHealthAHeadShotKillsTheDollIsPosedAndTheBodyIsFound()
	{
		LoadLevel(() =>
		{
			Find("Soldier").GetComponent<EnamyBeAgresive>().enabled = false;
			Scenes.Soldier("Witness", new Vector3(3, 0, 3), 0).GetComponent<EnamyBeAgresive>().enabled = false;
		});
		Host.Click(Find("Continue"));
		var victim = Find("Soldier").GetComponent<EnamySoldier>();
		// Two colliders on the victim, tagged as body and head, decide how HitByBullet treats a
		// hit.
		var body = Obj<BoxCollider>("VictimBody", victim.gameObject);
		body.tag = "EnamySoldier";
		var head = Obj<BoxCollider>("VictimHead", victim.gameObject);
		head.tag = "EnamyHead";

		var hit = new RaycastHit { collider = body, point = victim.transform.position };
		// A body shot of 10 leaves 19 health, marks him harmed, shows the bar and sets the
		// BulletHitFront trigger.
		victim.HitByBullet(ref hit, Vector3.forward, 10);
		Assert.Equal(19, victim.Health);
		Assert.True(victim.ai.isHarmed);
		Assert.True(Find("Bar").activeSelf);
		Assert.True(victim.GetComponent<Animator>().IsTriggerSet("BulletHitFront"));

		hit.collider = head;
		// A head shot of the same 10 kills him. After one step he is inactive and out of
		// MissionManager.Soldiers. His weapon drops free as a collectible. A posed doll in a
		// bloody Wermaht uniform lies at (0, 0, 10), and objective 1 is complete.
		victim.HitByBullet(ref hit, Vector3.forward, 10);
		Host.Step();
		Assert.True(victim.dead);
		Assert.False(victim.ai.isAlive);
		Assert.False(victim.gameObject.activeSelf);
		Assert.DoesNotContain(victim, MissionManager.Soldiers);
		Assert.True(victim.Weapon.GetComponent<CollectibleWeapon>().enabled);
		Assert.False(victim.Weapon.GetComponent<Rigidbody>().isKinematic);
		Assert.Null(victim.Weapon.transform.parent);
		var doll = victim.DeadBody.GetComponent<PoseDoll>();
		Assert.Equal(new Vector3(0, 0, 10), doll.transform.position);
		Assert.Equal(Uniforms.Wermaht, doll.GetComponentInChildren<CollectableUniform>().uniform);
		Assert.True(doll.GetComponentInChildren<CollectableUniform>().Bloody);
		Assert.True(Find("Mission").GetComponent<Mission_0>().Objectives[1].isComplete);

		// The Witness at (3, 0, 3) turns aggressive within three seconds of the death.
		Assert.False(Find("Witness").GetComponent<EnamyShooter>().enabled);
		Host.Run(3);
		Assert.True(Find("Witness").GetComponent<EnamyShooter>().enabled);

		// Killing the last soldier must empty the list and log no exception.
		var log = Logged(() =>
		{
			HeadShot("Witness");
			Host.Run(2);
		});
		Assert.Empty(MissionManager.Soldiers);
		Assert.DoesNotContain(log, line => line.StartsWith("Exception"));
	}

	[Fact]
	public void J27_Bodies_AtRestSleepAndTakeTheirDrags()
	{
		Rigidbody rest = null, moving = null, limb = null;
		Host.Build(() =>
		{
			rest = Obj<Rigidbody>("Rest");
			rest.gameObject.AddComponent<PutToSleep>();
			rest.gameObject.AddComponent<testRigid>();
			moving = Obj<Rigidbody>("Moving");
			moving.velocity = Vector3.one;
			moving.gameObject.AddComponent<PutToSleep>();
			Obj<SetDrags>("Drags", rest.gameObject).Drag = 0.7f;
			limb = Obj<Rigidbody>("Limb", Find("Drags"));
		});
		// After one step the resting body is kinematic, has collisions off and is flagged
		// sleeping. The one moving at (1, 1, 1) stays dynamic. The rigidbody under Drags takes the
		// drag of 0.7.
		Host.Step();
		Assert.True(rest.isKinematic);
		Assert.False(rest.detectCollisions);
		Assert.True(rest.GetComponent<testRigid>().sleeping);
		Assert.False(moving.isKinematic);
		Assert.Equal(0.7f, limb.drag);
	}

	// The walk animation's root motion, which the engine would apply: forward while walking.
	static void Walk(Animator animator, int walkState, float speed = 1.5f)
	{
		// Moves only while the State integer equals walkState; at the default 1.5, two seconds of
		// walking cover 3 units.
		if (animator.GetInteger("State") == walkState)
			animator.transform.position += animator.transform.forward * speed * Time.deltaTime;
	}

	// The turn animations' root motion: 5001 turns left, 5002 right.
	static void Turn(Animator animator)
	{
		// Either turn state rotates 90 degrees per second, so one second in 5002 turns him 90
		// degrees right.
		int state = animator.GetInteger("State");
		if (state == 5001 || state == 5002)
			animator.transform.Rotate(0, (state == 5001 ? -90 : 90) * Time.deltaTime, 0);
	}

	[Fact]
	public void J28_Movement_PatrolWalksWaitsGoesOnAndChecksItsBackRunnerHandsOver()
	{
		EnamyPatrol patrol = null;
		EnamyAI runner = null;
		LoadLevel(() =>
		{
			var soldier = Find("Soldier");
			soldier.GetComponent<EnamyBeAgresive>().enabled = false;
			// The route runs A (20, 0, 0), then B (20, 0, 5) with a 1 s wait in state 5021, then C
			// (25, 0, 5) with a 1 s wait in 5022.
			var route = Obj<WayPoints>("Route");
			var a = Obj("A", route.gameObject);
			a.transform.position = new Vector3(20, 0, 0);
			var b = Obj("B", route.gameObject);
			b.transform.position = new Vector3(20, 0, 5);
			var wait = b.AddComponent<PatrolData>();
			wait.time = 1;
			wait.action = 5021;
			var c = Obj("C", route.gameObject);
			c.transform.position = new Vector3(25, 0, 5);
			var waitAtC = c.AddComponent<PatrolData>();
			waitAtC.time = 1;
			waitAtC.action = 5022;
			route.PatrolTransforms = new[] { a.transform, b.transform, c.transform };
			soldier.AddComponent<CharacterController>();
			patrol = soldier.AddComponent<EnamyPatrol>();
			patrol.wayPoints = route;

			// The runner follows R0 to R1, 6 units up z, and ignores the player.
			runner = Scenes.Soldier("Runner", new Vector3(-20, 0, 0), 0);
			var path = Obj<WayPoints>("RunPath");
			var p0 = Obj("R0", path.gameObject);
			p0.transform.position = new Vector3(-20, 0, 0);
			var p1 = Obj("R1", path.gameObject);
			p1.transform.position = new Vector3(-20, 0, 6);
			path.PatrolTransforms = new[] { p0.transform, p1.transform };
			runner.gameObject.AddComponent<EnamyTrigerRunner>().wayPoints = path;
			runner.gameObject.AddComponent<EnamyRunnerFinish>().IgnorePlayer = true;
		});
		Host.Click(Find("Continue"));
		Singles.Player.position = new Vector3(0, 0, -30);
		var animator = patrol.GetComponent<Animator>();
		var runAnimator = runner.GetComponent<Animator>();
		Assert.Equal(new Vector3(20, 0, 0), patrol.transform.position);
		bool waited = false, waitedAtC = false, reachedC = false, backAtA = false;
		// Capped at 900 steps, the loop ends once he has waited at B, reached C and come back
		// below z 0.5. The runner walks at 4 units per second in state 5012, but only while its
		// runner script is enabled.
		for (int i = 0; i < 900 && !backAtA; i++)
		{
			Walk(animator, 5010);
			Turn(animator);
			if (runner.GetComponent<EnamyTrigerRunner>().enabled) Walk(runAnimator, 5012, 4);
			Host.Step();
			Assert.Equal(0f, patrol.transform.position.y, 3);
			if (animator.GetInteger("State") == 5021)
			{
				waited = true;
				// The 5021 wait may only play at B, where z is about 5.
				Assert.Equal(5f, patrol.transform.position.z, 1);
			}
			waitedAtC |= animator.GetInteger("State") == 5022;
			reachedC |= waited && patrol.transform.position.x > 24.5f;
			backAtA = reachedC && patrol.transform.position.z < 0.5f;
		}
		Assert.True(waited);
		Assert.True(waitedAtC);
		Assert.True(reachedC);
		Assert.True(backAtA);

		Assert.True(runner.GetComponent<EnamyTrigerRunner>().Finish);
		Assert.True(runner.GetComponent<EnamyShooter>().enabled);
		// Once finished, the runner turns aggressive near R1's z of 6.
		Assert.InRange(runner.transform.position.z, 5.5f, 6.5f);

		// The running player placed 5 units behind the patrol makes him check his back.
		Singles.Player.position = patrol.transform.position - patrol.transform.forward * 5;
		Player.playerInfo.isPlayerRun = true;
		Player.playerInfo.isPlayerMoveing = true;
		Host.Run(8);
		Assert.True(patrol.checkingMyBack);

		// A player who comes close while the soldier in cover is about to peek sends him to his
		// end post, and he turns aggressive there.
		EnamyWallCover cover = null;
		LoadLevel(() =>
		{
			Find("Soldier").GetComponent<EnamyBeAgresive>().enabled = false;
			cover = Find("Soldier").AddComponent<EnamyWallCover>();
			cover.endTeleport = Obj("CoverEnd").transform;
			cover.endTeleport.position = new Vector3(3, 0, 12);
			cover.AgresiveOnEnd = true;
		});
		Host.Click(Find("Continue"));
		// With the player at z 7, the peek is forced by putting the animator into Cover.InCover.
		// One step later he stands at his end post, (3, 0, 12), and shoots.
		Singles.Player.position = new Vector3(0, 0, 7);
		Host.Run(2.5f);
		cover.GetComponent<Animator>().SetState(0, "Cover", "InCover", 0);
		Host.Step();
		Assert.True(cover.Ended);
		Assert.Equal(new Vector3(3, 0, 12), cover.transform.position);
		Assert.True(cover.GetComponent<EnamyShooter>().enabled);
	}

	[Fact]
	public void J28_Guards_FollowTheirCaptainAndTakeTheirPostWhenHeStops()
	{
		EnamyPatrol2 captain = null;
		EnamyPatrolGuard guard = null;
		LoadLevel(() =>
		{
			Find("Soldier").SetActive(false);
			var route = Obj<WayPoints>("Route");
			var a = Obj("A", route.gameObject);
			a.transform.position = new Vector3(20, 0, 0);
			var b = Obj("B", route.gameObject);
			b.transform.position = new Vector3(20, 0, 6);
			var post = Obj("Post");
			post.transform.position = new Vector3(21, 0, 6);
			// At B the captain stops for 5 s and sends the guard to Post, (21, 0, 6), to play
			// LookingAround1.
			var data = b.AddComponent<PatrolDataV2>();
			data.pointData.timeToPlay = 5;
			data.pointData.guardPosition = post.transform;
			data.pointData.guardAnimation = EnamyPatrol2.Idles.LookingAround1;
			route.PatrolTransforms = new[] { a.transform, b.transform };
			var c = Scenes.Soldier("Captain", new Vector3(20, 0, 0), 0).gameObject;
			c.AddComponent<CharacterController>();
			captain = c.AddComponent<EnamyPatrol2>();
			captain.wayPoints = route;
			var g = Scenes.Soldier("Guard", new Vector3(20, 0, 0), 0).gameObject;
			g.AddComponent<CharacterController>();
			guard = g.AddComponent<EnamyPatrolGuard>();
			Host.SetField(guard, "Captain", captain);
		});
		Host.Click(Find("Continue"));
		Singles.Player.position = new Vector3(0, 0, -30);
		var captainAnimator = captain.GetComponent<Animator>();
		var guardAnimator = guard.GetComponent<Animator>();
		// The guard moves in any of the walk states 5010, 5011 and 5012 (the last at 4 units per
		// second) and turns. 240 steps let both reach B.
		for (int i = 0; i < 240; i++)
		{
			Walk(captainAnimator, 5010);
			Walk(guardAnimator, 5010);
			Walk(guardAnimator, 5011);
			Walk(guardAnimator, 5012, 4);
			Turn(guardAnimator);
			Host.Step();
		}
		Assert.InRange(captain.transform.position.z, 5.5f, 6.5f);
		// Only x and z are compared, so the guard's height doesn't matter.
		Assert.Equal(new Vector3(21, 0, 6), new Vector3(guard.transform.position.x, 0, guard.transform.position.z));
		Assert.Equal((int)EnamyPatrol2.Idles.LookingAround1, guardAnimator.GetInteger("State"));

		// A destroyed guard is no longer told when the captain moves on.
		var log = Logged(() =>
		{
			// Six seconds outlast the captain's 5-second stop, so he moves on after the guard is
			// gone, and no call to the guard may be logged.
			Object.Destroy(guard.gameObject);
			Host.Run(6);
		});
		Assert.DoesNotContain("OnCaptainStartMove: Guard", log);
	}
}
