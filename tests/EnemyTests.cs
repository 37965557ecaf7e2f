using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
	static EnamyAI Soldier { get { return Find("Soldier").GetComponent<EnamyAI>(); } }

	// scene0, unpaused, with the player 5 units in front of the soldier.
	static void Level(System.Action extra = null)
	{
		LoadLevel(extra);
		Player.UnPause();
		Singles.Player.position = new Vector3(0, 0, 5);
	}

	[Fact]
	public void J23_Perception_SeesInFrontNotBehindNorThroughWallsHearsStepsAndShots()
	{
		Level(() => Find("Soldier").GetComponent<EnamyBeAgresive>().enabled = false);
		Host.Run(0.5f);
		Assert.True(Soldier.seePlayer);

		Singles.Player.position = new Vector3(0, 0, 15);
		Host.Run(0.5f);
		Assert.False(Soldier.seePlayer);

		var wall = Obj<BoxCollider>("Wall");
		wall.transform.position = new Vector3(0, 1.5f, 7);
		wall.size = new Vector3(4, 4, 0.5f);
		Singles.Player.position = new Vector3(0, 0, 5);
		Host.Run(0.5f);
		Assert.False(Soldier.seePlayer);
		wall.gameObject.layer = LayerMask.NameToLayer("Enamies");
		Host.Run(0.5f);
		Assert.True(Soldier.seePlayer);

		Singles.Player.position = new Vector3(0, 0, 15);
		Player.playerInfo.isPlayerRun = true;
		Player.playerInfo.isPlayerMoveing = true;
		Host.Run(8);
		Assert.True(Soldier.playerOnMyBack);
		Singles.Player.position = new Vector3(0, 0, 25);
		Host.Run(0.5f);
		Assert.False(Soldier.playerOnMyBack);

		Assert.False(Soldier.hearPlayer);
		Player.playerInfo.isPlayerShooting = 1;
		Host.Run(0.5f);
		Assert.True(Soldier.hearPlayer);
	}

	[Fact]
	public void J24_Suspicion_UndisguisedPlayerIsTargetedAndMakesHimAggressive()
	{
		Level();
		var soldier = Find("Soldier");
		Host.Run(0.5f);
		Assert.True(Soldier.IamTarget);
		Assert.True(Find("Icon").GetComponent<MeshRenderer>().enabled);
		Assert.True(ShowAwarnes.GetLastAwarnes() > 0);
		Assert.True(Find("SenseBar0").activeSelf);
		Assert.False(soldier.GetComponent<EnamyShooter>().enabled);
		Host.Run(2);
		Assert.True(soldier.GetComponent<EnamyShooter>().enabled);

		Level();
		Player.playerInfo.isWermaht = true;
		Host.Run(3);
		Assert.False(Soldier.IamTarget);
		Assert.False(Find("Soldier").GetComponent<EnamyShooter>().enabled);
	}

	[Fact]
	public void J24_Awareness_FallsWhenSightIsLost()
	{
		Level();
		Host.Run(1);
		float aware = ShowAwarnes.GetLastAwarnes();
		Singles.Player.position = new Vector3(0, 0, 20);
		Host.Run(1);
		Assert.True(ShowAwarnes.GetLastAwarnes() < aware);
		Assert.False(Soldier.IamTarget);
		Assert.False(Find("Soldier").GetComponent<EnamyShooter>().enabled);
	}

	[Fact]
	public void J24_Officer_RecognisesThePlayerInOfficersUniform()
	{
		Level(() =>
		{
			Obj<MeshRenderer>("OfficerIconMesh", Obj<IconOfficer>("OfficerIcon").gameObject);
			Find("Soldier").AddComponent<EnamyPatrol>();
			Find("Soldier").AddComponent<OfficerAgresive>();
		});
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
		Level(() =>
		{
			var flash = Obj<MeshRenderer>("HitFlash");
			flash.enabled = false;
			flash.gameObject.AddComponent<PlayerWasHitScreen>().TransformToKick = Find("CameraParent").transform;
		});
		Random.InitState(1);
		var soldier = Find("Soldier");
		var animator = soldier.GetComponent<Animator>();
		animator.SetState(1, "BulletHit.Empty", null, 0);
		animator.SetState(0, "Base Layer.Fire", "Fire", 0);
		soldier.GetComponent<EnamyBeAgresive>().GoAgresiveImidietly();
		Host.Run(2);
		Assert.True(Player.playerInfo.Health < 60);
		Assert.True(Find("HitFlash").GetComponent<MeshRenderer>().enabled);

		Player.playerInfo.isPlayerImmortal = true;
		Host.Run(15);
		Assert.True(animator.IsTriggerSet("Reload"));
		Player.playerInfo.isPlayerImmortal = false;

		Singles.Player.position = new Vector3(0, 0, 9);
		Host.Run(0.4f);
		Assert.True(animator.IsTriggerSet("MileAttack"));
		float before = Player.playerInfo.Health;
		animator.SetState(0, "Base Layer.MileAttack", "MileAttack", 0.6f);
		Host.Step();
		Assert.Equal(before - Find("Barrel").GetComponent<GunBarrel>().MileHarm, Player.playerInfo.Health);
		Host.Step();
		Assert.Equal(before - Find("Barrel").GetComponent<GunBarrel>().MileHarm, Player.playerInfo.Health);
	}

	[Fact]
	public void J26_ImmortalPlayer_IsNotHurtByBullets()
	{
		Level(() => Find("Soldier").GetComponent<EnamyBeAgresive>().enabled = false);
		Player.playerInfo.isPlayerImmortal = true;
		bool hit = false;
		PlayerClass.PlayerWasHit = () => hit = true;
		Find("Barrel").GetComponent<GunBarrel>().InstantiateBullet(Singles.PlayerHeadTracer.position - Find("Barrel").transform.position);
		Assert.True(hit);
		Assert.Equal(60, Player.playerInfo.Health);
	}
}
