using UnityEngine;
using Xunit;

public class FrontEndTests : GameTest
{
	[Fact]
	public void J05_MissionSelection_ShowsRowsLocksTheNextAndSelectsOnClick()
	{
		MainMenu.MissionsCount = 3;
		MainMenu.MissionsFinished = 0;
		MySettings.MissionsFinished = 0;
		LevelUnlocker.LastUnlockedLevel = 0;
		MissionSelect select = null;
		var rows = new MissionClick[3];
		Host.Build(() =>
		{
			var root = Obj("MissionSelect", null, false);
			select = root.AddComponent<MissionSelect>();
			root.AddComponent<UIScrollView>();
			select.startButton = Obj("Start", root);
			select.unlockButton = Obj("Unlock", root);
			select.sprite = Obj<UISprite>("Mini", root);
			for (int i = 0; i < 3; i++)
			{
				var row = Obj<MissionClick>("Row" + i, root);
				row.label = Obj<UILabel>("Label", row.gameObject);
				row.lockSprite = Obj<UISprite>("Lock", row.gameObject);
				row.button = row.gameObject.AddComponent<UIButton>();
				rows[i] = row;
			}
		});

		select.gameObject.SetActive(true);

		Assert.True(rows[0].gameObject.activeSelf);
		Assert.True(rows[1].gameObject.activeSelf);
		Assert.False(rows[2].gameObject.activeSelf);
		Assert.False(rows[0].isLocked);
		Assert.True(rows[1].isLocked);
		Assert.Equal(1, MissionSelect.SelectedMission);
		Assert.Equal("scene1", MySettings.LevelToLoad);
		Assert.True(select.unlockButton.activeSelf);
		Assert.False(select.startButton.activeSelf);

		Host.Click(rows[0].gameObject);

		Assert.Equal("scene0", MySettings.LevelToLoad);
		Assert.Equal(0, MissionSelect.SelectedMission);
		Assert.True(select.startButton.activeSelf);
	}

	[Fact]
	public void J07_Options_SlidersChangeSettingsAndCancelSavesThem()
	{
		LookSensivityChange look = null;
		CoverSensivityChange cover = null;
		OpButtonCancel cancel = null;
		Host.Build(() =>
		{
			var options = Obj("Options");
			look = Obj<LookSensivityChange>("Look", options);
			look.lookSensivity = look.gameObject.AddComponent<UISlider>();
			cover = Obj<CoverSensivityChange>("Cover", options);
			cover.coverSensivity = cover.gameObject.AddComponent<UISlider>();
			cancel = Obj<OpButtonCancel>("Cancel", options);
			cancel.window = options;
			Obj<AudioSource>("Music").gameObject.AddComponent<AmbientSound>();
		});
		MySettings.lookSensivity = 2;
		MySettings.coverSensivity = 1;
		Host.Step();

		look.lookSensivity.value = 0.75f;
		look.ChangeSensivity();
		cover.coverSensivity.value = 0.25f;
		cover.ChangeSensivity();
		Assert.Equal(1.5f, MySettings.lookSensivity);
		Assert.Equal(0.5f, MySettings.coverSensivity);

		Host.Click(cancel.gameObject);
		Assert.False(cancel.window.activeSelf);

		MySettings.lookSensivity = 9;
		MySettings.coverSensivity = 9;
		Host.ReloadPrefs();
		MySettings.LoadGameSettings();
		Assert.Equal(1.5f, MySettings.lookSensivity);
		Assert.Equal(0.5f, MySettings.coverSensivity);
	}
}
