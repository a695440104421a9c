/*
 * Tests for the quiz manager's flow and the shared services around it: question order, fail
 * counting, scene changes, the single-manager rule, ads, analytics lines, localized text and
 * animation lookup. Each test checks what the game leaves behind, meaning the question shown, the
 * saved fail count, the active scene and Output.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Lean.Localization;
using Xunit;

public class QuizFlowTests : QuizTest
{
    [Fact]
    public void QuizFlow_ShowsQuestionsInOrder_FailsAndChangesScene()
    {
        // The saved fail count is read when the game starts, so the manager begins at 2.
        PlayerPrefs.SetInt("failNumber", 2);
        var first = Question("First");
        Begin();
        Assert.Equal(2, manager.failNumber);
        Assert.Equal("First", Shown);

        // A fail adds to the saved count and loads the "Fail" scene while the same question stays
        // shown.
        manager.GoFail();
        AssertFails(3);
        Assert.Equal("First", Shown);

        manager.GoSuccess();
        Assert.Equal("Next", Shown);

        first.AddComponent<baseChangeScene>().changeScene("Menu");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        first.AddComponent<ChangeSceneOutSide>().changeScene("Credits");
        Assert.Equal("Credits", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void QuizFlow_AfterTheLastQuestion_LoadsTheEndScene()
    {
        // With "Next" as the only question, one success leaves no question shown and loads the
        // "End" scene.
        Begin();
        manager.GoSuccess();
        Assert.Null(Shown);
        Assert.Equal("End", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void QuizFlow_ASecondManager_DestroysItself()
    {
        Begin();
        var second = new GameObject("GameQuizManager").AddComponent<GameQuizManager>();
        second.questionBoard = manager.questionBoard;
        // Within 0.1 s the later manager destroys itself, so the first one stays the instance and
        // keeps showing "Next".
        Run(0.1f);
        Assert.True(second == null);
        Assert.Same(manager, GameQuizManager.instance);
        Assert.Equal("Next", Shown);
    }

    [Fact]
    public void Ads_LoadOnAwake_ShowOnMostraAd_AndLoadAgain()
    {
        var ads = new GameObject("Ads").AddComponent<Ads>();
        Question().AddComponent<MostraAd>();
        Begin();
        Assert.Contains("InLoco Media started: YOUR_INLOCO_APP_ID", Output);
        Assert.Contains("interstitial YOUR_ADMOB_INTERSTITIAL_UNIT_ID shows", Output);
        Assert.Contains("fechou admob", Output);
        // One ad is loaded on start and another after the shown interstitial is closed, giving two
        // "loaded" lines.
        Assert.Equal(2, Output.Split("loaded").Length - 1);

        // A failed load starts another load.
        ads.HandleOnAdFailedToLoad(ads, new AdFailedToLoadEventArgs());
        Assert.Equal(3, Output.Split("loaded").Length - 1);
    }

    [Fact]
    public void AnswerButtons_WrongOptionFails_RightOneGoesOn()
    {
        var answers = Question("Pergunta").AddComponent<basebehaviour>();
        Begin();
        answers.GoFail(3);
        Assert.Contains("Analytics: Pergunta Fail {Option Selected: 3, Fail number: 1}", Output);
        AssertFails(1);

        answers.GoSuccess();
        Assert.Contains("Analytics: Pergunta success {Fails to go: 1}", Output);
        Assert.Equal("Next", Shown);
    }

    [Fact]
    public void SuccessEvent_IsSentOncePerName()
    {
        var first = Question("Pergunta").AddComponent<basebehaviour>();
        // Two questions share the name "Pergunta", and both successes still move on.
        var again = Question("Pergunta").AddComponent<basebehaviour>();
        Begin();
        first.GoSuccess();
        again.GoSuccess();
        Assert.Equal("Next", Shown);
        // The success event for a name is logged once, even though it succeeded twice.
        Assert.Single(Output.Split('\n'), line => line.StartsWith("Analytics: Pergunta success"));
    }

    [Fact]
    public void LocalizedText_ShowsTranslationWithArgs_OrTheTextsOwnAsFallback()
    {
        LeanLocalization.Phrases["Pontos"] = new() { new LeanTranslation { Language = "Portugues", Text = "Pontos: {0}" } };
        var label = Question().AddComponent<Text>();
        label.text = "Score: {0}";
        var localized = label.gameObject.AddComponent<LeanLocalizedTextArgs>();
        localized.PhraseName = "Pontos";
        Begin();
        Assert.Equal("Pontos: {0}", label.text);

        // SetArg fills placeholder 0 of the current text.
        localized.SetArg(7, 0);
        Assert.Equal("Pontos: 7", label.text);

        LeanLocalization.CurrentLanguage = "English";
        localized.UpdateLocalization();
        // English has no translation of "Pontos", so the label falls back to its own starting text
        // "Score: {0}" and keeps the argument 7.
        Assert.Equal("Score: 7", label.text);
    }

    [Fact]
    public void AnimationScript_OnAwake_FindsTheAnimation()
    {
        var animation = Child(Question(), "Animacao", typeof(Animation)).GetComponent<Animation>();
        var script = animation.gameObject.AddComponent<AnimationScript>();
        script.yourGameObject = animation.gameObject;
        Begin();
        Assert.Contains("trying", Output);
        // yourAnimation is private, so it is read by reflection to check what Awake found.
        Assert.Same(animation, typeof(AnimationScript).GetField("yourAnimation", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(script));
    }
}
