/*
 * Drives the game's scripts through the example host inside the test process. Each test deletes
 * the prefs file, clears the quit flag, seeds the shared static profile in scriptDatas, loads a
 * scene with Host.Load, and then presses buttons or waits with Host.Step. It then checks script
 * fields, scriptDatas and PlayerPrefs. Host, scriptDatas, Application and the prefs file in the
 * working directory are process-wide, so parallel runs are turned off. The restart test instead
 * runs the example program twice as separate processes in one folder, so only the prefs file
 * carries the profile between them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads each scene and presses its buttons through the example host, as the game joins its scripts.
/// </summary>
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this runs before each one.
    /// </summary>
    public GameTests()
    {
        // After this, PlayerPrefs.GetInt returns 0 for every key until something writes one.
        // scriptDatas reads its fields only once, when the type initializes, so tests set those
        // statics directly instead.
        File.Delete(PlayerPrefs.file);
        // Application.Quit only sets this flag and nothing else clears it, so a test pressing
        // ExitYES would otherwise leave it set for the next test.
        Application.quitRequested = false;
    }

    /// <summary>
    /// Fails the test, with the word as its message, when no script in the current scene answers
    /// that word. Returns everything printed meanwhile, such as OpenURL or Debug.Log lines.
    /// </summary>
    static string Press(params string[] words)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            foreach (string word in words)
                Assert.True(Host.Step(word), word);
        }
        finally
        {
            // Restored in finally so that a failed assertion does not leave later tests writing
            // into a discarded StringWriter.
            Console.SetOut(console);
        }
        return output.ToString();
    }

    static T Script<T>()
    {
        // Single throws on zero or several matches, so this also checks that the scene table lists
        // T exactly once.
        return Host.scripts.OfType<T>().Single();
    }

    /// <summary>
    /// Writes only the statics, not PlayerPrefs. One color value sets the skin, hair and facial
    /// hair indexes, which the colour tables read as 1 to 6.
    /// </summary>
    static void Profile(int level, int color = 1)
    {
        scriptDatas.level = level;
        scriptDatas.skincolor = scriptDatas.haircolor = scriptDatas.facial_haircolor = color;
    }

    [Fact]
    public void SplashShowsThePromoAtThreeSecondsThenSendsANewPlayerToTheCreator()
    {
        scriptDatas.firststart = 0;
        Host.Load("sceneSplash");
        // Each wait:2 runs 20 Update frames of 0.1 s. The promo is still hidden at 2 s, shown at 4
        // s, and at 22 s in all the scene is the creator.
        Press("wait:2");
        Assert.False(Script<scriptSplash>().reklam.activeSelf);
        Press("wait:2");
        Assert.True(Script<scriptSplash>().reklam.activeSelf);
        Press("wait:18");
        Assert.Equal("sceneKarakterCreator", Host.scene);
    }

    [Fact]
    public void SplashCloseSendsAReturningPlayerToMain()
    {
        scriptDatas.firststart = 1;
        Profile(1);
        Host.Load("sceneSplash");
        Press("close");
        Assert.Equal("sceneMain", Host.scene);
    }

    [Fact]
    public void CreatorResetsTheProfileAndSavesItOnOK()
    {
        // Level 4 and colour 5 are seeded so that the assertion of level 1 after loading proves
        // the creator resets them.
        Profile(4, 5);
        Host.Load("sceneKarakterCreator");
        Assert.Equal(1, scriptDatas.level);
        Press("nextKarakter", "nextHair", "nextFacial_hair");
        scriptKarakterCreator creator = Script<scriptKarakterCreator>();
        script_karakter figure = Script<script_karakter>();
        Assert.Equal(new[] { "CHARACTER 2", "HAIR 2", "FACIAL HAIR 2" }, new[] { creator.txt_karacter.text, creator.txt_hair.text, creator.txt_facial_hair.text });
        Assert.Equal(script_karakter.loadSkinColor(2), figure.img_body.color);
        Assert.Equal("gfx/karakter/head/hairs/hair2", figure.img_hair.sprite.name);
        // The facial hair takes its colour from the hair colour table too, as loadKarakter does.
        Assert.Equal(script_karakter.loadHairColor(2), figure.img_facial_hair.color);
        Press("OK");
        Assert.Equal("sceneMain", Host.scene);
        // menu and trainings are never saved; every other static field must equal its saved key.
        foreach (var field in typeof(scriptDatas).GetFields().Where(field => field.Name != "menu" && field.Name != "trainings"))
            Assert.Equal(field.GetValue(null), PlayerPrefs.GetInt(field.Name));
    }

    [Fact]
    public void CreatorSkinWrapsBothWaysWithTheColours()
    {
        Host.Load("sceneKarakterCreator");
        // Stepping back from index 1 wraps all three colour indexes to 6, and stepping forward
        // from 6 wraps them to 1, matching the six-entry tables.
        Press("prevKarakter");
        Assert.Equal(new[] { 6, 6, 6 }, new[] { scriptDatas.skincolor, scriptDatas.haircolor, scriptDatas.facial_haircolor });
        Press("nextKarakter");
        Assert.Equal(new[] { 1, 1, 1 }, new[] { scriptDatas.skincolor, scriptDatas.haircolor, scriptDatas.facial_haircolor });
    }

    [Fact]
    public void MainHubLocksButtonsMovesTheExitDialogAndRewardsTheWatchedAd()
    {
        Profile(1);
        Host.Load("sceneMain");
        scriptMain main = Script<scriptMain>();
        Assert.Equal("gfx/main/button_barber_lck", main.btn_barber.image.sprite.name);
        Assert.Equal("gfx/main/button_suppliement_lck", main.btn_suppliement.image.sprite.name);
        Press("showExit");
        Assert.Equal(new Vector2(0, 0), main.img_exit.transform.localPosition);
        Press("ExitNO", "HideBubi");
        Assert.Equal(new Vector2(1500, 0), main.img_exit.transform.localPosition);
        Assert.False(Script<scriptHUD>().bubi.activeSelf);
        // Zeroed so that reaching 100 shows the reward. The ads class reports Finished
        // synchronously, inside the Show call.
        scriptDatas.energy = 0;
        Assert.Contains("The ad was successfully shown.", Press("ShowRewardedAd"));
        Assert.Equal(100, scriptDatas.energy);
        // Only sets the flag; Host.Step never checks it, so the presses that follow still run.
        Press("ExitYES");
        Assert.True(Application.quitRequested);
        Press("setSceneBarber");
        Assert.Equal("sceneBarber", Host.scene);
        // Reloaded because setSceneBarber has left the main scene.
        Host.Load("sceneMain");
        Press("setSceneSupplie");
        Assert.Equal("sceneSupplement", Host.scene);
    }

    [Theory]
    [InlineData(1, "")]
    [InlineData(2, "kocsi1")]
    [InlineData(3, "kocsi1 csaj2")]
    [InlineData(4, "kocsi2 csaj2")]
    [InlineData(5, "kocsi2 csaj1")]
    public void MainHubShowsCarsAndCompanionsByLevel(int level, string shown)
    {
        Profile(level);
        Host.Load("sceneMain");
        scriptMain main = Script<scriptMain>();
        var images = new[] { ("kocsi1", main.img_kocsi1), ("kocsi2", main.img_kocsi2), ("csaj1", main.img_csaj1), ("csaj2", main.img_csaj2) };
        // An image counts as shown when its alpha is 1. For example, level 4 gives "kocsi2 csaj2".
        Assert.Equal(shown, string.Join(" ", images.Where(image => image.Item2.color.a == 1).Select(image => image.Item1)));
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        Profile(1);
        Host.Load("sceneMain");
        Assert.Contains("https://play.google.com/store/apps/details?id=com.example.sampleapp", Press("google_play"));
        Assert.Contains("https://www.facebook.com/examplegamepage", Press("facebook"));
    }

    [Fact]
    public void SceneSelectionSetsMenuForTrainingsOnly()
    {
        Profile(1);
        for (int i = 1; i <= 5; i++)
        {
            Host.Load("sceneMain");
            // The method names are spelled this way, and Step looks them up by their exact name.
            Press("SetSeceneTrain" + i);
            Assert.Equal(("sceneTrain" + i, i), (Host.scene, scriptDatas.menu));
        }
        Host.Load("sceneMain");
        // Preset so the assertion shows that SetSeceneEat leaves menu unchanged.
        scriptDatas.menu = 3;
        Press("SetSeceneEat");
        Assert.Equal(("sceneEat", 3), (Host.scene, scriptDatas.menu));
        Host.Load("sceneMain");
        Press("SetSeceneMain");
        Assert.Equal("sceneMain", Host.scene);
    }

    static string[] Locked()
    {
        scriptSupplement shop = Script<scriptSupplement>();
        // A null sprite marks an unlocked button; a locked one carries a path ending in _lck.
        return new[] { shop.btn_1, shop.btn_2, shop.btn_3, shop.btn_4 }.Select(button => button.image.sprite?.name).ToArray();
    }

    [Fact]
    public void SupplementSellsSavesAndLocksAgain()
    {
        Profile(5);
        // Level 5 with 5 trainings unlocks all four buttons.
        scriptDatas.trainings = 5;
        Host.Load("sceneSupplement");
        Assert.All(Locked(), Assert.Null);
        Press("cucc2");
        // Buying item 2 stores item and amount 2, and zeroes trainings, which relocks every
        // button.
        Assert.Equal((2, 2, 0), (scriptDatas.cucc, scriptDatas.cuccmennyi, scriptDatas.trainings));
        Assert.Equal((2, 2), (PlayerPrefs.GetInt("cucc"), PlayerPrefs.GetInt("cuccmennyi")));
        Assert.Equal(new[] { 1, 2, 3, 4 }.Select(i => "gfx/supplement/btn" + i + "_lck"), Locked());
        Press("HideBubi");
        Assert.False(Script<scriptHUD>().bubi.activeSelf);
        Press("Exit");
        Assert.Equal("sceneMain", Host.scene);
    }

    [Theory]
    [InlineData(2, 5, "1")]
    [InlineData(3, 5, "12")]
    [InlineData(4, 5, "123")]
    [InlineData(5, 4, "")]
    public void SupplementLocksByLevelAndTrainings(int level, int trainings, string open)
    {
        Profile(level);
        scriptDatas.trainings = trainings;
        Host.Load("sceneSupplement");
        // Collects the 1-based indexes of unlocked buttons. For example, level 3 with 5 trainings
        // gives "12", while 4 trainings at level 5 gives "".
        Assert.Equal(open, string.Concat(Locked().Select((sprite, i) => sprite == null ? (i + 1).ToString() : "")));
    }

    [Fact]
    public void BarberPreviewsSavesAndCancels()
    {
        Profile(1, 2);
        scriptDatas.hair = 1;
        scriptDatas.facial_hair = 1;
        Host.Load("sceneBarber");
        script_barber barber = Script<script_barber>();
        script_karakter figure = Script<script_karakter>();
        // The number after the colon reaches selectColor as the int argument 3.
        Press("next", "selectColor:3");
        Assert.Equal(("gfx/karakter/head/hairs/hair2", script_karakter.loadHairColor(3)), (barber.haj_szakall.sprite.name, barber.haj_szakall.color));
        Assert.Equal(("gfx/karakter/head/hairs/hair2", script_karakter.loadHairColor(3)), (figure.img_hair.sprite.name, figure.img_hair.color));
        // From facial hair 1, prev wraps to 9; colour 4 is then saved along with the rest.
        Press("setSzakall", "prev", "selectColor:4", "saveBarber");
        Assert.Equal(("gfx/karakter/head/facial_hairs/facial_hair9", script_karakter.loadHairColor(4)), (barber.haj_szakall.sprite.name, barber.haj_szakall.color));
        Assert.Equal(("gfx/karakter/head/facial_hairs/facial_hair9", script_karakter.loadHairColor(4)), (figure.img_facial_hair.sprite.name, figure.img_facial_hair.color));
        Assert.Equal(new[] { 2, 2, 3, 9, 4 }, new[] { "skincolor", "hair", "haircolor", "facial_hair", "facial_haircolor" }.Select(PlayerPrefs.GetInt));
        Press("next", "setHaj");
        Assert.Equal("gfx/karakter/head/hairs/hair2", barber.haj_szakall.sprite.name);
        // Cancelling after prev keeps the saved values 2 and 9.
        Press("prev", "cancelBarber");
        Assert.Equal((2, 9), (scriptDatas.hair, scriptDatas.facial_hair));
    }

    [Fact]
    public void BarberWrapsHairOneToSevenAndFacialHairOneToNine()
    {
        Profile(1);
        // Hair 6 and facial hair 9 sit next to the wrap points of 7 and 9.
        scriptDatas.hair = 6;
        scriptDatas.facial_hair = 9;
        Host.Load("sceneBarber");
        Press("next");
        Assert.Equal(7, scriptDatas.hair);
        Press("next");
        Assert.Equal(1, scriptDatas.hair);
        Press("prev", "setSzakall", "next");
        Assert.Equal((7, 1), (scriptDatas.hair, scriptDatas.facial_hair));
        Press("prev");
        Assert.Equal(9, scriptDatas.facial_hair);
    }

    [Fact]
    public void ASavedProfileComesBackAfterARestart()
    {
        // A fresh folder gives both runs their own PlayerPrefs.txt, apart from the test's working
        // directory.
        string folder = Directory.CreateTempSubdirectory().FullName;
        // The first run saves the edited profile; the second only presses close, so the profile it
        // prints must come from the file.
        Run(folder, "close nextKarakter OK");
        string output = Run(folder, "close");
        Assert.Contains("== loaded sceneMain", output);
        Assert.Contains("scriptDatas: firststart=1, level=1, skincolor=2, hair=1, haircolor=2", output);
    }

    static string Run(string folder, string arguments)
    {
        // The working directory decides where PlayerPrefs.txt is read and written; example.dll is
        // expected beside the test assembly.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll") + " " + arguments) { WorkingDirectory = folder, RedirectStandardOutput = true };
        using Process process = Process.Start(start);
        // Reading all output before WaitForExit keeps a full pipe from blocking the child process.
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
        return output;
    }
}
