/*
 * Plays the game's jobs end to end through the engine stub: each test builds the start scene, then
 * drives it with button clicks, screen taps, single frames and timed runs, and asserts on texts,
 * component states and the engine log. xUnit makes a new instance per test, so the constructor
 * gives every test its own empty save folder and a fresh launch, and Dispose clears the engine and
 * deletes that folder. Tests restart the game by calling Launch again; the save folder stays the
 * same, which is how saved progress, skins and sound settings are checked across a restart. The
 * run-wide attribute below turns off parallel runs, since the engine's object list and the
 * GameManager instance are static and shared by all tests.
 */
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Mediation;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of shared/JOBS.md, played in the start's scene as the host plays it: clicks, taps and frames.
/// </summary>
public class GameTests : IDisposable
{
    /// <summary>
    /// A new temporary folder per test instance, so a save written by one test is never read by
    /// another.
    /// </summary>
    private readonly string dataPath = Directory.CreateTempSubdirectory().FullName;

    /// <summary>
    /// Both values are set before Launch because the scene reads them while waking: saves go to the
    /// test folder, and an OS string that names no Android version keeps the terrain shown.
    /// </summary>
    public GameTests()
    {
        Application.persistentDataPath = dataPath;
        SystemInfo.operatingSystem = "Linux";
        Launch();
    }

    public void Dispose()
    {
        Engine.Clear();
        Directory.Delete(dataPath, true);
    }

    private static GameManager Game => GameManager.Instance;

    /// <summary>
    /// Clearing first drops every object of an earlier launch, so a second call in one test acts as
    /// a restart that reads the save file; the single frame lets the new scene finish starting up
    /// before any assertion.
    /// </summary>
    private static void Launch()
    {
        Engine.Clear();
        GameScene.Build();
        Engine.Frame(1 / 60f);
    }

    /// <summary>
    /// Taps at mid-screen height and at x 540 unless told otherwise, then runs one frame so the tap
    /// is handled; a tap at x 50 leaves the ball count unchanged (see the ball-cycling test).
    /// </summary>
    private static void Tap(float x = 540)
    {
        Engine.Tap(x, Screen.height / 2f);
        Engine.Frame(1 / 60f);
    }

    private static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;
    private static ObjectPool Pool(string tag) => PoolManager.Instance.GetPoolWithTag(tag);
    /// <summary>
    /// Finds only active objects, so pooled pieces that have been deactivated are not counted.
    /// </summary>
    private static GameObject[] Pieces(string tag) => Object.FindObjectsOfType<Collider>().Select(c => c.gameObject).Where(go => go.CompareTag(tag)).ToArray();
    /// <summary>
    /// Includes inactive balls, so it sees all four clones, while the active-only search finds one.
    /// </summary>
    private static BallBehavior[] Balls() => Object.FindObjectsOfType<BallBehavior>(true).Where(b => b.gameObject.name == "Ball(Clone)").ToArray();
    /// <summary>
    /// Counts effect clones whose direct parent is a ball clone, inactive ones included; at launch
    /// there are four sprites and eight particle systems across the four balls, that is, one and
    /// two per ball.
    /// </summary>
    private static int Effects<T>() where T : Component => Object.FindObjectsOfType<T>(true).Count(e => e.gameObject.name.EndsWith("(Clone)") && e.transform.parent?.gameObject.name == "Ball(Clone)");
    /// <summary>
    /// NaN when the mixer has no such parameter, so a wrong name fails the comparison instead of
    /// passing as zero.
    /// </summary>
    private static float Mixer(string name) => soundScript.Instance.masterMixer.GetFloat(name, out float value) ? value : float.NaN;

    /// <summary>
    /// With no save file: four ball clones with one active, zeroed best, level and star texts, hard
    /// mode locked, only character 0 owned, terrain shown for the Linux OS string, 60 fps with no
    /// screen sleep, and both analytics calls logged.
    /// </summary>
    [Fact]
    public void LaunchWithoutSaveWakesOneGameWithDefaults()
    {
        Assert.Single(Object.FindObjectsOfType<GameManager>());
        Assert.Equal(4, Balls().Length);
        Assert.Equal((4, 8), (Effects<SpriteRenderer>(), Effects<ParticleSystem>()));
        Assert.Single(Object.FindObjectsOfType<BallBehavior>());
        Assert.Equal(new[] { "BEST 0", "LEVEL 0", "0" }, new[] { TextOf("BestScore"), TextOf("Level"), TextOf("StarScore") });
        Assert.NotNull(GameObject.Find("HardLock"));
        Assert.False(Game.uIHandler.hardStartButton.enabled);
        Assert.Equal(new ushort[] { 0 }, Game.playerData.boughtCharacterIDs);
        Assert.NotNull(GameObject.Find("Terrain"));
        Assert.Equal((60, SleepTimeout.NeverSleep), (Application.targetFrameRate, Screen.sleepTimeout));
        Assert.Contains("GameAnalytics Initialize", Debug.log);
        Assert.Contains("FB ActivateApp", Debug.log);
    }

    /// <summary>
    /// A best of 50 is the score that unlocks hard mode, so a save holding it must come back
    /// unlocked, along with level 3, 7 store points, skin 2 on every ball and the sound effects
    /// muted at -80.
    /// </summary>
    [Fact]
    public void LaunchWithSaveRestoresProgressAndUnlocksHardMode()
    {
        PlayerData data = Game.playerData;
        (data.bestScore, data.storePoints, data.levelCount, data.currentBallID) = (50, 7, 3, 2);
        data.boughtCharacterIDs.Add(2);
        data.soundFXVolume = -80;
        Game.Save();
        Launch();
        Assert.Equal(new[] { "BEST 50", "LEVEL 3", "7" }, new[] { TextOf("BestScore"), TextOf("Level"), TextOf("StarScore") });
        Assert.Null(GameObject.Find("HardLock"));
        Assert.True(Game.uIHandler.hardStartButton.enabled);
        Assert.All(Balls(), ball => Assert.Equal("Skin2", ball.mesh.GetComponent<MeshRenderer>().material.name));
        Assert.False(GameObject.Find("SoundToggle").GetComponent<Toggle>().isOn);
        Assert.Equal(-80, Mixer("sfxVol"));
    }

    /// <summary>
    /// Every file in the save folder is overwritten with text that is not a save, so the relaunch
    /// must ignore it and start from the defaults.
    /// </summary>
    [Fact]
    public void UnreadableSaveFallsBackToDefaults()
    {
        Game.playerData.bestScore = 10;
        Game.Save();
        foreach (string file in Directory.GetFiles(dataPath))
            File.WriteAllText(file, "not a save");
        Launch();
        Assert.Equal("BEST 0", TextOf("BestScore"));
        Assert.Equal(new ushort[] { 0 }, Game.playerData.boughtCharacterIDs);
    }

    /// <summary>
    /// Android 6.0 reports API 23 and loses the terrain; API 24 and a non-Android OS both keep it.
    /// </summary>
    [Theory]
    [InlineData("Android OS 6.0 / API-23 (MRA58K)", false)]
    [InlineData("Android OS 7.0 / API-24 (NRD90M)", true)]
    [InlineData("Windows 10 (10.0.0) 64bit", true)]
    public void TerrainIsHiddenOnlyBelowAndroidApi24(string os, bool shown)
    {
        SystemInfo.operatingSystem = os;
        Launch();
        Assert.Equal(shown, GameObject.Find("Terrain") != null);
    }

    /// <summary>
    /// The second manager destroys itself while waking, so it compares equal to null; the first
    /// stays the instance, and no extra balls are made.
    /// </summary>
    [Fact]
    public void SecondGameManagerDestroysItself()
    {
        GameManager first = Game;
        GameManager second = new GameObject("Second").AddComponent<GameManager>();
        Assert.True(second == null);
        Assert.Same(first, GameManager.Instance);
        Assert.Equal(4, Balls().Length);
    }

    /// <summary>
    /// The locked hard button does not respond, and starting a run resets a leftover score of 5 to
    /// 0 in ball mode 3, with 12 points needed for a power-up, the camera at height 2.5 and the
    /// speed multiplier at 1.
    /// </summary>
    [Fact]
    public void StartButtonStartsARunThatRampsToTheLevelSpeed()
    {
        Assert.False(Engine.Click("HardStartButton"));
        Game.Score = 5;
        Assert.True(Engine.Click("StartButton"));
        Assert.True(Game.isGamePlaying);
        Assert.Equal((3, 0, 12), (GameManager.BALL_MODE, Game.Score, LevelManager.Instance.requiredPointsForPowerUp));
        Assert.Equal(2.5f, Game.cameraContainer.transform.position.y);
        Assert.Equal(1f, Game.settings.globalSpeedMultiplier);
        Engine.Run(1);
        Game.GameEndedSignal();
        Engine.Frame(1 / 60f);
        // The second run is timed from its own start: after 3.1 s the multiplier has ramped from 1
        // to 1.7, the level-0 speed in the level band table.
        Engine.Click("StartButton");
        Engine.Run(3.1f);
        Assert.Equal(1.7f, Game.settings.globalSpeedMultiplier, 4);
    }

    /// <summary>
    /// A tap before the start does nothing; during a run each tap adds a ball up to the mode's 3
    /// and then wraps to 1 (2, 3, 1, 2). The two active balls then sit at x -0.5 and 0.5, with
    /// their last animation triggers, a tap at x 50 changes nothing, and a running power-up blocks
    /// taps.
    /// </summary>
    [Fact]
    public void TapsCycleTheBallsDuringARunOnly()
    {
        Tap();
        Assert.Equal(1, Game.activeBallAmount);
        Engine.Click("StartButton");
        Assert.Equal(new[] { 2, 3, 1, 2 }, Enumerable.Range(0, 4).Select(_ => { Tap(); return Game.activeBallAmount; }));
        BallBehavior[] active = Object.FindObjectsOfType<BallBehavior>();
        Assert.Equal(new[] { -0.5f, 0.5f }, active.Select(b => b.transform.position.x));
        Assert.Equal(new[] { "DivideAndSlideLeft", "SlideRight" }, active.Select(b => b.GetComponentInChildren<Animator>().triggers.Last()));
        Tap(50);
        Assert.Equal(2, Game.activeBallAmount);
        Game.PowerUpStarted();
        Tap();
        Assert.Equal(2, Game.activeBallAmount);
    }

    /// <summary>
    /// With a star chance of 1, no row appears until one spawn gap has passed; then a row of nine
    /// pieces splits into blocks and blanks, the blanks sit at evenly spaced slots (1-based), and
    /// the star sits on one blank.
    /// </summary>
    [Fact]
    public void SpawnerLaysRowsThatMoveAndGoBackWhenBehind()
    {
        Engine.Click("StartButton");
        Game.spawner.starPossibility = 1;
        Engine.Run(Game.spawner.TimeGap - 0.05f);
        Assert.Empty(Pieces("block").Concat(Pieces("blank")));
        Engine.Run(0.1f);
        float[] blanks = Pieces("blank").Select(p => p.transform.position.x).ToArray();
        Assert.Equal(9 - blanks.Length, Pieces("block").Length);
        Assert.Equal(Enumerable.Range(1, blanks.Length).Select(i => GameManager.CalculatePos(blanks.Length, i).x), blanks);
        GameObject star = Assert.Single(Pieces("star"));
        Assert.Contains(star.transform.position.x, blanks);
        float z = star.transform.position.z;
        // One frame moves the star toward lower z; once placed at z -3 it is deactivated on the
        // next frame, and Recreate on the pool leaves no active star even right after one was
        // taken.
        Engine.Frame(1 / 60f);
        Assert.True(star.transform.position.z < z);
        star.transform.position = new Vector3(9, 9, -3);
        Engine.Frame(1 / 60f);
        Assert.False(star.activeSelf);
        Pool("star").GetObject(Vector3.zero);
        Pool("star").Recreate();
        Assert.Empty(Pieces("star"));
    }

    /// <summary>
    /// A block and a blank 0.2 apart overlap, and one frame later both have positive x and y
    /// velocity.
    /// </summary>
    [Fact]
    public void PiecesThatCollideArePushedRightAndUp()
    {
        GameObject block = Pool("block").GetObject(new Vector3(10, 0.5f, 10));
        GameObject blank = Pool("blank").GetObject(new Vector3(10.2f, 0.5f, 10));
        Engine.Frame(1 / 60f);
        Assert.All(new[] { block, blank }, piece => Assert.True(piece.GetComponent<Rigidbody>().velocity.x > 0 && piece.GetComponent<Rigidbody>().velocity.y > 0));
    }

    /// <summary>
    /// A blank at the ball's spot scores 1 and is deactivated; a block at z 0.3 ends the run, and
    /// the far block at (5, 0.5, 9) is cleared too, so ending a run clears every block. The best of
    /// 1 is shown, logged for level 0 and kept after a restart.
    /// </summary>
    [Fact]
    public void BlankScoresAndBlockEndsTheRunKeepingTheBest()
    {
        Engine.Click("StartButton");
        GameObject blank = Pool("blank").GetObject(new Vector3(0, 0.5f, 0));
        Engine.Frame(1 / 60f);
        Assert.Equal("1", TextOf("Score"));
        Assert.False(blank.activeSelf);
        Pool("block").GetObject(new Vector3(0, 0.5f, 0.3f));
        Pool("block").GetObject(new Vector3(5, 0.5f, 9));
        Engine.Frame(1 / 60f);
        Assert.False(Game.isGamePlaying);
        Assert.Empty(Pieces("block"));
        Assert.Equal("BEST 1", TextOf("BestScore"));
        Assert.Contains("GameAnalytics Progression Complete Level0 score 1", Debug.log);
        Launch();
        Assert.Equal("BEST 1", TextOf("BestScore"));
    }

    /// <summary>
    /// Ending a run with 50 removes the lock, raises the popup flag and opens hard mode (ball mode
    /// 4); a later run ending with 60 must not log the unlock a second time.
    /// </summary>
    [Fact]
    public void FirstBestOf50UnlocksHardModeOnce()
    {
        Engine.Click("StartButton");
        Game.Score = 50;
        Game.GameEndedSignal();
        Engine.Frame(1 / 60f);
        Assert.Null(GameObject.Find("HardLock"));
        Assert.True(Game.showUnlockedPopup && !Game.HardLevelLocked);
        Assert.True(Engine.Click("HardStartButton"));
        Assert.Equal(4, GameManager.BALL_MODE);
        Game.Score = 60;
        Game.GameEndedSignal();
        Engine.Frame(1 / 60f);
        Assert.Single(Debug.log, entry => entry.Contains("HardmodeUnlocked"));
    }

    /// <summary>
    /// A star raises both the run's star count and the store points from 0 to 1 and is deactivated.
    /// </summary>
    [Fact]
    public void StarAddsAStorePoint()
    {
        Engine.Click("StartButton");
        GameObject star = Pool("star").GetObject(new Vector3(0, 0.5f, 0));
        Engine.Frame(1 / 60f);
        Assert.Equal(new[] { "1", "1" }, new[] { TextOf("StarScore"), TextOf("StorePoints") });
        Assert.False(star.activeSelf);
    }

    /// <summary>
    /// The bar count is set one short of the points needed, so one blank fills the bar: level 1,
    /// bar reset to 0, the single ball raised to y 25 with the RiseUp trigger and the notes effect
    /// playing, and taps ignored.
    /// </summary>
    [Fact]
    public void LevelPointsRaiseTheLevelAndRunThePowerUp()
    {
        Engine.Click("StartButton");
        Game.barCount = LevelManager.Instance.requiredPointsForPowerUp - 1;
        Pool("blank").GetObject(new Vector3(0, 0.5f, 0));
        Engine.Frame(1 / 60f);
        Assert.Equal(("LEVEL 1", 0), (TextOf("Level"), Game.barCount));
        BallBehavior ball = Object.FindObjectsOfType<BallBehavior>().Single();
        Assert.Equal(25f, ball.transform.position.y);
        Assert.Equal("RiseUp", ball.GetComponentInChildren<Animator>().triggers.Last());
        Assert.True(GameObject.Find("MusicalNotes(Clone)").GetComponent<ParticleSystem>().isPlaying);
        Tap();
        Assert.Equal(1, Game.activeBallAmount);
        // A row laid during the power-up has no blocks and its blanks are at the ball's height of
        // 25; after 4 s more the power-up is over, the ball is back at y 0.5, the notes are gone
        // and taps add balls again.
        Engine.Run(Game.spawner.TimeGap + 0.05f);
        Assert.Empty(Pieces("block"));
        Assert.All(Pieces("blank"), blank => Assert.Equal(25f, blank.transform.position.y));
        Engine.Run(4);
        Assert.False(Game.powerUpActive);
        Assert.Equal(0.5f, ball.transform.position.y);
        Assert.Null(GameObject.Find("MusicalNotes(Clone)"));
        Tap();
        Assert.Equal(2, Game.activeBallAmount);
    }

    /// <summary>
    /// A power-up still active when a run ends is switched off by the next start, so taps work
    /// again.
    /// </summary>
    [Fact]
    public void NewRunEndsALeftoverPowerUp()
    {
        Engine.Click("StartButton");
        Game.PowerUpTest();
        Game.GameEndedSignal();
        Engine.Frame(1 / 60f);
        Engine.Click("StartButton");
        Assert.False(Game.powerUpActive);
        Tap();
        Assert.Equal(2, Game.activeBallAmount);
    }

    /// <summary>
    /// Columns are level, ball mode, expected default speed, spawn gap, star chance and points
    /// needed, one row per level band; for example level 0 in mode 3 gives 1.7, 1.2, 0.3 and 12,
    /// and level 80 in hard mode 4 gives 5.25, 0.528, 0.65 and 85.
    /// </summary>
    [Theory]
    [InlineData(0, 3, 1.7f, 1.2f, 0.3f, 12)]
    [InlineData(2, 3, 1.7f, 1.1f, 0.3f, 14)]
    [InlineData(4, 3, 2.0285714f, 0.9f, 0.4f, 9)]
    [InlineData(9, 3, 3.0642858f, 0.65f, 0.4f, 14)]
    [InlineData(30, 3, 6.5f, 0.55f, 0.65f, 35)]
    [InlineData(80, 4, 5.25f, 0.528f, 0.65f, 85)]
    public void LevelBandsSetSpeedGapStarsAndPoints(int level, int ballMode, float speed, float gap, float stars, int points)
    {
        GameManager.BALL_MODE = ballMode;
        Game.LevelCount = level;
        LevelManager.Instance.LoadLevelData();
        Assert.Equal(speed, LevelManager.Instance.gameDefaultSpeed, 4);
        Assert.Equal(gap, Game.spawner.TimeGap, 4);
        Assert.Equal((stars, points), (Game.spawner.starPossibility, LevelManager.Instance.requiredPointsForPowerUp));
    }

    /// <summary>
    /// Gauss values are checked at two points to 5 and 4 places, level 0 of 29 gives speed 2.2, and
    /// level 40 gives the same speed as level 29, the top of the band. Loading level 29 in mode 3
    /// uses that speed and a gap of 0.5333.
    /// </summary>
    [Fact]
    public void GaussBandPeaksMidwayAndClampsAtTheMaxLevel()
    {
        LevelManager levels = LevelManager.Instance;
        Assert.Equal(0.18f, levels.GaussFunction(14, -14), 5);
        Assert.Equal(0.1092f, levels.GaussFunction(10, 0), 4);
        Assert.Equal(2.2f, levels.LevelToGaussSpeed(29, 0));
        Assert.Equal(levels.LevelToGaussSpeed(29, 29), levels.LevelToGaussSpeed(29, 40));
        GameManager.BALL_MODE = 3;
        Game.LevelCount = 29;
        levels.LoadLevelData();
        Assert.Equal(levels.LevelToGaussSpeed(29, 29), levels.gameDefaultSpeed);
        Assert.Equal(0.5333f, Game.spawner.TimeGap, 4);
    }

    /// <summary>
    /// With 3 stars, each click on skin 1 spends one star and lowers its price by one (3 to 2 after
    /// the first); after three clicks the skin is owned, uncovered, ticked and on every ball, and
    /// all of that survives a restart. Skin 2 at 6 cannot be paid with 0 stars, so that click
    /// leaves the price and the points as they were.
    /// </summary>
    [Fact]
    public void SkinClicksSpendStarsUntilBoughtAndSelected()
    {
        Game.StorePoints = 3;
        Assert.True(Engine.Click("Skin1Button"));
        Assert.Equal(new[] { "2", "2" }, new[] { TextOf("Skin1Price"), TextOf("StorePoints") });
        Engine.Click("Skin1Button");
        Engine.Click("Skin1Button");
        Assert.Equal(0, Game.StorePoints);
        Assert.Null(GameObject.Find("Skin1Cover"));
        Assert.Equal("Skin1", GameObject.Find("CheckMark").transform.parent.gameObject.name);
        Assert.All(Balls(), ball => Assert.Equal("Skin1", ball.mesh.GetComponent<MeshRenderer>().material.name));
        Launch();
        Assert.Null(GameObject.Find("Skin1Cover"));
        Assert.Equal("Skin1", GameObject.Find("CheckMark").transform.parent.gameObject.name);
        Assert.All(Balls(), ball => Assert.Equal("Skin1", ball.mesh.GetComponent<MeshRenderer>().material.name));
        Engine.Click("Skin2Button");
        Assert.Equal(new[] { "6", "0" }, new[] { TextOf("Skin2Price"), TextOf("StorePoints") });
    }

    /// <summary>
    /// Each toggle sets its mixer volume to -80 and the sound toggle shows the Off sprite; both
    /// settings survive a restart, and toggling sound again puts it back to 0.
    /// </summary>
    [Fact]
    public void SoundAndMusicTogglesSetTheMixerAndSurviveARestart()
    {
        Engine.Click("SoundToggle");
        Engine.Click("MusicToggle");
        Assert.Equal((-80f, -80f), (Mixer("sfxVol"), Mixer("musicVol")));
        Assert.Equal("Off", GameObject.Find("SoundToggle").GetComponent<Image>().overrideSprite.name);
        Launch();
        Assert.Equal((-80f, -80f), (Mixer("sfxVol"), Mixer("musicVol")));
        Engine.Click("SoundToggle");
        Assert.Equal(0f, Mixer("sfxVol"));
    }

    /// <summary>
    /// Two frames after the toggle the panel's canvas is on and lists two credit rows; clicking the
    /// link logs the license address, and toggling again removes the panel from the active objects.
    /// </summary>
    [Fact]
    public void InfoToggleShowsAndHidesThePanelWithItsCredits()
    {
        Engine.Click("InfoToggle");
        Engine.Run(2 / 60f);
        Assert.True(GameObject.Find("InfoPanel").GetComponent<Canvas>().enabled);
        TrackHolderData[] rows = Object.FindObjectsOfType<TrackHolderData>();
        Assert.Equal(new[] { "Artist A", "Artist B" }, rows.Select(row => row.artistText.text));
        Assert.Equal(("Menu Theme", "CC BY 4.0"), (rows[0].musicText.text, rows[0].licenseText.text));
        Engine.Click("Link");
        Assert.Contains("OpenURL https://creativecommons.org/licenses/by/4.0/", Debug.log);
        Engine.Click("InfoToggle");
        Assert.Null(GameObject.Find("InfoPanel"));
    }

    [Fact]
    public void DialogClosesAndVideoPlaysAndStops()
    {
        Engine.Click("CloseButton");
        Assert.False(GameObject.Find("Dialog").GetComponent<Canvas>().enabled);
        VideoPlayerState("PlayVideo", true);
        VideoPlayerState("StopVideo", false);
    }

    /// <summary>
    /// Clicks the button and checks whether the Video object's player is playing.
    /// </summary>
    private static void VideoPlayerState(string button, bool playing)
    {
        Engine.Click(button);
        Assert.Equal(playing, GameObject.Find("Video").GetComponent<UnityEngine.Video.VideoPlayer>().isPlaying);
    }

    /// <summary>
    /// The division effect plays its particles, and on a bare object with no effect set it must
    /// still run without throwing; the state behaviour deactivates the animator's object, and a
    /// character's lock is shown while its state is false and hidden once it is true.
    /// </summary>
    [Fact]
    public void EffectsPlayDeactivateAndShowTheLock()
    {
        BallMeshHelper helper = Balls()[0].mesh.GetComponent<BallMeshHelper>();
        helper.DivisionAnimationEffect();
        Assert.True(helper.divisionParticleEffect.isPlaying);
        new GameObject().AddComponent<BallMeshHelper>().DivisionAnimationEffect();
        GameObject animated = new GameObject("Animated");
        ScriptableObject.CreateInstance<DeactivateObjectBehavior>().OnStateEnter(animated.AddComponent<Animator>(), default, 0);
        Assert.False(animated.activeSelf);
        CharacterScript character = new GameObject().AddComponent<CharacterScript>();
        character.lockedObj = new GameObject("Locked");
        character.SetObjectView();
        Assert.True(character.lockedObj.activeSelf);
        character.state = true;
        character.SetObjectView();
        Assert.False(character.lockedObj.activeSelf);
    }

    /// <summary>
    /// Each mediation factory must return its editor client type.
    /// </summary>
    [Fact]
    public void MediationFactoriesReturnTheEditorClients()
    {
        Assert.IsType<GoogleMobileAds.Common.Mediation.AppLovin.AppLovinClient>(AppLovinClientFactory.AppLovinInstance());
        Assert.IsType<GoogleMobileAds.Common.Mediation.Tapjoy.TapjoyClient>(TapjoyClientFactory.TapjoyInstance());
        Assert.IsType<GoogleMobileAds.Common.Mediation.UnityAds.UnityAdsClient>(UnityAdsClientFactory.UnityAdsInstance());
        Assert.IsType<GoogleMobileAds.Common.Mediation.Vungle.VungleClient>(VungleClientFactory.VungleInstance());
    }

    /// <summary>
    /// Three items with 0-based indices are placed 0.75 apart around zero: -0.75, 0 and 0.75.
    /// </summary>
    [Fact]
    public void CalculatePositionSpacesItemsEvenly()
    {
        Assert.Equal(new[] { -0.75f, 0f, 0.75f }, Enumerable.Range(0, 3).Select(i => CalculatePosition.CalculatePos(3, i)));
    }
}
