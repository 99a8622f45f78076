/*
 * Checks the menu's behaviour by sending the same messages the engine and the buttons send, then
 * asserting on active flags, saved prefs and printed lines. xUnit builds a new instance for each
 * test, so each test gets its own scene and a cleared prefs store. PlayerPrefs, Time.timeScale,
 * Compaign1Controller.compaingSelected and Console.Out are process-wide, which is why parallel
 * runs are turned off. Send redirects the console while it delivers messages, so that output from
 * sounds, ads and links can be asserted.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job of the main menu, plus the branches those jobs rest on. Each builds the
/// scene through the example's MenuScene and sends the messages that the engine and buttons send.
/// </summary>
public class MenuTests
{
    private readonly MenuScene scene = new MenuScene();

    public MenuTests()
    {
        // Clears both the cached dictionary and the file, so keys saved by an earlier test or run
        // do not reach this test's Start.
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// Sends the messages in order to one object. A name that matches no object throws
    /// NullReferenceException.
    /// </summary>
    private string Send(string objectName, params string[] messages)
    {
        var output = new StringWriter();
        var console = Console.Out;
        // Every handler's console output goes to this writer until the finally block puts the real
        // console back, even if a handler throws.
        Console.SetOut(output);
        try
        {
            foreach (var message in messages)
            {
                scene.Find(objectName).SendMessage(message);
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    private bool Active(string name)
    {
        return scene.Find(name).activeSelf;
    }

    [Fact]
    public void Start_SeedsUnlockKeysShowsSavedMapAndResetsTheScreen()
    {
        // This state is made dirty first so that the reset done by Start can be seen.
        scene.Find("EndMenu").SetActive(true);
        scene.Find("levelGui").SetActive(true);
        Time.timeScale = 0;
        scene.Start();

        // Range(2, 7) gives level2Unlock to level8Unlock, and Range(1, 18) gives gun1Unlock to
        // gun18Unlock. Start is expected to seed each key with 0.
        var keys = Enumerable.Range(2, 7).Select(i => $"level{i}Unlock").Concat(Enumerable.Range(1, 18).Select(i => $"gun{i}Unlock"));
        Assert.All(keys, key => Assert.True(PlayerPrefs.HasKey(key) && PlayerPrefs.GetInt(key) == 0, key));
        Assert.Equal(0, PlayerPrefs.GetInt("currentMap"));
        Assert.True(Active("Maps[0]") && Active("mainGui") && Active("selectButton"));
        Assert.True(Active("watchVidGun") && Active("lockGUn") && !Active("selectGun"));
        Assert.False(Active("EndMenu") || Active("levelGui"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Start_KeepsAnEarnedUnlockAndRestoresTheSavedMap()
    {
        // These values act as an earlier run's saves, and Start must not overwrite them.
        PlayerPrefs.SetInt("level3Unlock", 1);
        PlayerPrefs.SetInt("gun1Unlock", 1);
        PlayerPrefs.SetInt("currentMap", 2);
        scene.Start();

        Assert.Equal(1, PlayerPrefs.GetInt("level3Unlock"));
        Assert.True(Active("Maps[2]") && Active("selectButton") && Active("selectGun"));
        Assert.False(Active("Maps[0]") || Active("lockButton") || Active("lockGUn"));
    }

    [Fact]
    public void GunBrowsing_ShowsLockOrSelectAndStopsAtBothEnds()
    {
        // The gun keys are one-based, so gun2Unlock belongs to waponsList[1].
        PlayerPrefs.SetInt("gun2Unlock", 1);
        scene.Start();

        // At index 0, Back is expected to stay on the first weapon.
        Send("Menu", "BackFunction");
        Assert.True(Active("waponsList[0]") && Active("lockGUn"));
        Send("Menu", "NextFunction");
        Assert.True(Active("waponsList[1]") && Active("selectGun") && !Active("lockGUn"));
        Assert.False(Active("waponsList[0]"));
        // The index moves 0, 1, 0 and then stays at 0.
        Send("Menu", "NextFunction", "BackFunction", "BackFunction");
        Assert.True(Active("waponsList[0]") && !Active("waponsList[1]") && !Active("waponsList[2]"));

        // Twenty Nexts from 0 would pass the end, so the index is expected to stop at 18 with
        // exactly one weapon showing.
        Send("Menu", Enumerable.Repeat("NextFunction", 20).ToArray());
        Assert.True(Active("waponsList[18]") && Active("watchVidGun"));
        Assert.Equal(1, scene.objects.Count(o => o.activeSelf && o.name.StartsWith("waponsList")));
    }

    [Fact]
    public void SelectedGun_SavesTheOneBasedIndex()
    {
        scene.Start();
        // Two Nexts reach index 2, which is saved as 3.
        Send("Menu", "NextFunction", "NextFunction", "SelectedGun");
        Assert.Equal(3, PlayerPrefs.GetInt("selectedGun"));
    }

    [Fact]
    public void GunUnlockByVideo_RequestsTheVideoAndTheRewardUnlocksTheCurrentGun()
    {
        scene.Start();
        Send("Menu", "NextFunction");
        // Requesting the video alone unlocks nothing. The request names Menu because it is issued
        // for the controller's object.
        Assert.Contains("UADS: rewarded video requested for Menu", Send("Menu", "unlockGunshere"));
        Assert.Equal(0, PlayerPrefs.GetInt("gun2Unlock"));

        // The reward handler is sent directly, as the ad would send it, and it unlocks only the
        // current weapon, index 1.
        Send("Menu", "ReleaseGunonADD");
        Assert.Equal(1, PlayerPrefs.GetInt("gun2Unlock"));
        Assert.Equal(0, PlayerPrefs.GetInt("gun1Unlock"));
        Assert.True(Active("selectGun") && !Active("lockGUn") && !Active("watchVidGun"));
    }

    [Fact]
    public void WeaponPanel_SwapsBothHalvesWithTheMainGui()
    {
        scene.Start();
        Send("Menu", "showWeapons");
        Assert.True(Active("gunpannelGui[0]") && Active("gunpannelGui[1]") && !Active("mainGui"));
        Send("Menu", "hideWeapons");
        Assert.True(!Active("gunpannelGui[0]") && !Active("gunpannelGui[1]") && Active("mainGui"));
    }

    [Fact]
    public void MapScreen_SwapsWithTheMainGui()
    {
        scene.Start();
        Send("Menu", "ShowMapGui");
        Assert.True(Active("mapGui") && !Active("mainGui"));
        Send("Menu", "HideMapGui");
        Assert.True(!Active("mapGui") && Active("mainGui"));
    }

    [Fact]
    public void MapBrowsing_SetsLockAndArrowButtonsAndStopsAtBothEnds()
    {
        scene.Start();
        // Map 1 starts locked because Start seeded level2Unlock with 0, so it shows lock and watch
        // instead of select.
        Send("Menu", "ShowMapGui", "nextMap");
        Assert.True(Active("Maps[1]") && !Active("Maps[0]") && Active("prevButton"));
        Assert.True(Active("lockButton") && Active("watchButton") && !Active("selectButton"));

        Send("Menu", "BackMap");
        Assert.True(Active("Maps[0]") && !Active("Maps[1]") && !Active("prevButton") && Active("selectButton"));
        Send("Menu", "BackMap");
        Assert.True(Active("Maps[0]"));

        // Nine Nexts from 0 stop at the last map, index 7, where the next arrow hides.
        Send("Menu", Enumerable.Repeat("nextMap", 9).ToArray());
        Assert.True(Active("Maps[7]") && !Active("nextButton"));
        Assert.Equal(1, scene.objects.Count(o => o.activeSelf && o.name.StartsWith("Maps")));
        Send("Menu", "BackMap");
        Assert.True(Active("Maps[6]") && Active("nextButton"));
    }

    [Fact]
    public void SelectedMap_SavesItAndClosesTheMapScreenAndLevelPanel()
    {
        scene.Start();
        // ShowGamePlay opens the level panel first, so that SelectedMap can be seen closing it.
        Send("Menu", "ShowGamePlay", "ShowMapGui", "nextMap", "SelectedMap");
        Assert.Equal(1, PlayerPrefs.GetInt("currentMap"));
        Assert.True(Active("mainGui") && !Active("mapGui") && !Active("levelGui") && !Active("Levels[0]"));
    }

    [Fact]
    public void MapUnlockByVideo_RequestsTheVideoAndTheRewardUnlocksTheCurrentMap()
    {
        scene.Start();
        // Maps[2] maps to level3Unlock, one higher than its index.
        Send("Menu", "ShowMapGui", "nextMap", "nextMap");
        Assert.Contains("UADS: rewarded video requested for Menu", Send("Menu", "UnlockByWatchVid"));
        Assert.Equal(0, PlayerPrefs.GetInt("level3Unlock"));

        Send("Menu", "UnlokMapReward");
        Assert.Equal(1, PlayerPrefs.GetInt("level3Unlock"));
        Assert.Equal(0, PlayerPrefs.GetInt("level2Unlock"));
        Assert.True(Active("selectButton") && !Active("lockButton") && !Active("watchButton"));
    }

    [Fact]
    public void LevelSelection_OpensTheUnlockedMapsLevelsAndGoesBack()
    {
        // Unlocking map 2 makes ShowGamePlay open Levels[2]. Returning to map 0 switches the panel
        // to Levels[0].
        PlayerPrefs.SetInt("level3Unlock", 1);
        PlayerPrefs.SetInt("currentMap", 2);
        scene.Start();

        Send("Menu", "ShowGamePlay");
        Assert.True(Active("levelGui") && Active("Levels[2]") && !Active("Levels[0]") && !Active("LeftPannel"));
        Send("Menu", "LevelSelectionBackBtn");
        Assert.True(!Active("levelGui") && Active("LeftPannel"));
        Send("Menu", "ShowMapGui", "BackMap", "HideMapGui", "ShowGamePlay");
        Assert.True(Active("Levels[0]") && !Active("Levels[2]"));
    }

    [Fact]
    public void LevelSelection_OfALockedMapOpensTheFirstLevels()
    {
        // Map 1 is locked here, so its level panel is expected to fall back to Levels[0].
        PlayerPrefs.SetInt("currentMap", 1);
        scene.Start();

        Send("Menu", "ShowGamePlay");
        Assert.True(Active("levelGui") && Active("Levels[0]") && !Active("Levels[1]"));
    }

    [Fact]
    public void Settings_SwapWithTheLeftPanel()
    {
        scene.Start();
        Send("Menu", "SettingBtn");
        Assert.True(Active("Settingobject") && !Active("LeftPannel"));
        Send("Menu", "SettingBackBtn");
        Assert.True(!Active("Settingobject") && Active("LeftPannel"));
    }

    [Fact]
    public void Exit_ShowsTheEndMenuRequestsBothAdsAndQuits()
    {
        scene.Start();
        // A single ExitMenu message is expected to request both ads, and ExitBtn then quits.
        var printed = Send("Menu", "ExitMenu");
        Assert.True(Active("EndMenu"));
        Assert.Contains("Admob: interstitial requested", printed);
        Assert.Contains("UADS: rewarded video requested for Menu", printed);
        Assert.Contains("application quits", Send("Menu", "ExitBtn"));
    }

    [Fact]
    public void Links_OpenTheirPages()
    {
        scene.Start();
        Assert.Contains("open https://studio.example/privacy-policy/", Send("Menu", "PrivacyPolicy"));
        foreach (var message in new[] { "MoreGames", "More" })
        {
            Assert.Contains("open https://play.google.com/store/apps/dev?id=", Send("Menu", message));
        }
        foreach (var message in new[] { "RateUs", "Rate" })
        {
            Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.shooter.free", Send("Menu", message));
        }
    }

    [Fact]
    public void ClickSound_PlaysOnlyWhenSoundfxIsOne()
    {
        scene.Start();
        // With soundfx unset, GetInt returns 0, so clicks are silent. After soundfx is set to 1,
        // they play at volume 1.
        Assert.DoesNotContain("plays a sound", Send("Menu", "ShowMapGui"));
        PlayerPrefs.SetInt("soundfx", 1);
        Assert.Contains("Menu plays a sound at volume 1", Send("Menu", "HideMapGui"));
    }

    [Fact]
    public void Hover_ShowsTheHoverThenTheNormalTexture()
    {
        scene.Start();
        // The button script and its GUITexture sit on the same object, so the hover swap can be
        // compared by reference.
        var button = scene.Find("PlayBtn").GetComponent<TextureController>();
        var texture = scene.Find("PlayBtn").GetComponent<GUITexture>();

        Send("PlayBtn", "OnMouseEnter");
        Assert.Same(button.hoverTex, texture.texture);
        Send("PlayBtn", "OnMouseExit");
        Assert.Same(button.normalTex, texture.texture);
    }

    /// <summary>
    /// Runs twice: once with a mouse click and once with the handler called by name.
    /// </summary>
    [Theory]
    [InlineData("OnMouseDown")]
    [InlineData("PlayButton")]
    public void PlayAfterSettings_StopsTheSelectedCampaignThenPlaysCampaignOne(string click)
    {
        PlayerPrefs.SetInt("soundfx", 1);
        scene.Start();
        // Set after Start, so campaign 2 is the selected one when Settings is clicked.
        Compaign1Controller.compaingSelected = 2;

        // Settings stops the selected campaign and plays its click at volume 0.3. Only after that
        // does Play reset the selection to campaign 1 and start its animation.
        var printed = Send("Settings", click);
        Assert.Contains("compaign2Levels animation stops", printed);
        Assert.Contains("Settings plays a sound at volume 0.3", printed);
        Assert.Contains("compaign1Levels animation plays", Send("PlayBtn", click));
        Assert.Equal(1, Compaign1Controller.compaingSelected);
        Assert.True(scene.Find("compaign1Levels").GetComponent<Animation>().isPlaying);
    }

    [Fact]
    public void PlayBeforeSettings_ChangesNothing()
    {
        scene.Start();
        Compaign1Controller.compaingSelected = 2;
        // With no Settings press in this scene, Play leaves the animations and the selection
        // alone.
        Assert.DoesNotContain("animation", Send("PlayBtn", "OnMouseDown"));
        Assert.Equal(2, Compaign1Controller.compaingSelected);
    }

    [Fact]
    public void Privacy_OpensThePrivacyPolicyPage()
    {
        scene.Start();
        // The Privacy object's own script opens the same page as the controller's PrivacyPolicy
        // handler.
        Assert.Contains("open https://studio.example/privacy-policy/", Send("Privacy", "OnMouseDown"));
    }
}
