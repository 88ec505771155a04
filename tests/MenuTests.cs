/*
 * Checks the menu scene: sound defaults and the saved Music and Sound prefs that later scenes
 * apply, the survival lock that lifts at ULockLevel 3, the settings, exit and VIP panels, and the
 * log lines sent to the native side for ads, back press, quit and the store address.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void MenuOpensWithSoundOnSurvivalLockedAndAnInterstitial()
    {
        Start("AD");
        // With no prefs saved, the menu saves Music and Sound as 1 and leaves its audio unmuted.
        Assert.Equal(1, Pref("Music"));
        Assert.Equal(1, Pref("Sound"));
        Assert.False(Obj("MenuManager").GetComponent<AudioSource>().mute);
        Assert.False(AudioListener.pause);
        Assert.True(Active("SurvivalLock"));
        Assert.Equal(1, Count("[android] CallInterstialAd"));
        // Locked survival mode ignores the click: three seconds later the menu is still loaded.
        Do("click SurvivalMode", "wait 3");
        Assert.Equal("Menu", Engine.sceneName);
    }

    [Fact]
    public void SurvivalUnlocksAtThreeAndLoadsSurvivalModeAtLevel25()
    {
        Start("WHITE", ("ULockLevel", 3));
        Assert.False(Active("SurvivalLock"));
        Do("click SurvivalMode");
        Assert.True(Active("LoadingPanel"));
        Do("wait 2.1");
        Assert.Equal("SurvivalMode", Engine.sceneName);
        Assert.Equal(25, Pref("Level"));
        Assert.True(Active("LevelText25"));
    }

    [Fact]
    public void SettingsOpensAndBackReturnsToTheMenu()
    {
        Start();
        Do("click Setting");
        Assert.True(Active("SettingPanel"));
        Assert.False(Active("MenuPanel"));
        Do("click Back");
        Assert.False(Active("SettingPanel"));
        Assert.True(Active("MenuPanel"));
    }

    [Fact]
    public void MusicAndSoundChoicesAreSavedAndAppliedByTheLaterScenes()
    {
        Start();
        // MusicOff mutes the menu audio source and SoundOff pauses AudioListener; both are saved,
        // and the level selection and game managers apply them when their scenes load.
        Do("click Setting", "click MusicOff", "click SoundOff");
        Assert.Equal(0, Pref("Music"));
        Assert.Equal(0, Pref("Sound"));
        Assert.True(Obj("MenuManager").GetComponent<AudioSource>().mute);
        Assert.True(AudioListener.pause);
        Do("click Back", "click Play");
        Assert.True(Obj("LevelManager").GetComponent<AudioSource>().mute);
        Do("click play", "wait 2.1");
        Assert.True(Obj("GameManager").GetComponent<AudioSource>().mute);
        Assert.True(AudioListener.pause);
        // MusicOn and SoundOn undo both, and MusicOff shows again as the button to switch off.
        Do("click Pause", "click Home", "click Setting", "click MusicOn", "click SoundOn");
        Assert.False(Obj("MenuManager").GetComponent<AudioSource>().mute);
        Assert.False(AudioListener.pause);
        Assert.True(Active("MusicOff"));
        Do("click Back", "click Play");
        Assert.False(Obj("LevelManager").GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void ExitAsksTheAdManagerThenExitNoReturnsAndExitYesQuits()
    {
        Start();
        Do("click Exit");
        // Exit first logs a back-press call to the native side before its panel can be answered.
        Assert.Equal(1, Count("[android] Call_BackPressed"));
        Do("click ExitNo");
        Assert.True(Active("MenuPanel"));
        Assert.False(Active("ExitPanel"));
        Do("click Exit");
        // Game.Run returns false for ExitYes, and the quit shows only as a log line.
        Assert.False(Game.Run("click ExitYes"));
        Assert.Contains("[app] Application.Quit", Log);
    }

    [Fact]
    public void VipOfferUnlocksEveryLevelAndRemovesAds()
    {
        Start("AD");
        Do("click Vip");
        Assert.True(Active("VipPopup"));
        // VipOffer saves ULockLevel 25 and removeads 1; the interstitial count stays at the single
        // call logged when the menu opened.
        Do("click VipOffer", "click CloseVip");
        Assert.False(Active("VipPopup"));
        Assert.Equal(25, Pref("ULockLevel"));
        Assert.Equal(1, Pref("removeads"));
        Assert.Equal(1, Count("[android] CallInterstialAd"));
        Do("click Play");
        // Level 25's button is enabled and unlocked because of the saved ULockLevel 25.
        Assert.True(Obj("Level25").GetComponent<Button>().enabled);
        Assert.False(Active("Lock25"));
    }

    [Fact]
    public void RateUsOpensTheStoreAddress()
    {
        Start();
        Do("click RateUs");
        // The store link is checked only through the OpenURL log line.
        Assert.Contains("[app] OpenURL itms-apps://itunes.apple.com/app/idYOUR_APP_ID", Log);
    }

    [Fact]
    public void PlayLoadsLevelSelection()
    {
        Start();
        Do("click Play");
        Assert.Equal("LevelSelection", Engine.sceneName);
    }
}
