using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds the quiz scene around the puzzles under test, from an empty world, and reads
/// the game's results: the question shown, the fails, the scene and what was printed.</summary>
public abstract class QuizTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    protected readonly GameQuizManager manager;

    protected QuizTest()
    {
        PlayerLoop.Reset();
        // A fresh start of the game: GameQuizManager.instance, InterativaMontar.instance and the
        // puzzles' static counters are cleared.
        foreach (var field in typeof(GameQuizManager).Assembly.GetTypes().Where(t => t.Namespace == null)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
            if (!field.IsInitOnly && !field.IsLiteral)
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        Lean.Localization.LeanLocalization.CurrentLanguage = "Portugues";
        Console.SetOut(output);
        manager = new GameObject("GameQuizManager").AddComponent<GameQuizManager>();
        manager.questionBoard = new GameObject("QuestionBoard");
    }

    public void Dispose() => Console.SetOut(console);

    /// <summary>A question on the board, hidden until the manager shows it.</summary>
    protected GameObject Question(string name = "Puzzle")
    {
        var question = Child(manager.questionBoard, name);
        question.SetActive(false);
        return question;
    }

    /// <summary>Adds the question "Next", which a success shows, and starts the quiz.</summary>
    protected void Begin()
    {
        Question("Next");
        Run(0.1f);
    }

    protected static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        var child = new GameObject(name, components);
        child.transform.SetParent(parent.transform, false);
        return child;
    }

    /// <summary>A collider on an object of its own, as another object of the scene that reaches a puzzle.</summary>
    protected static T Collider<T>(string name, string tag = "Untagged") where T : Collider2D
    {
        return new GameObject(name, typeof(T)) { tag = tag }.GetComponent<T>();
    }

    /// <summary>Sets a private serialized field, as the scene would.</summary>
    protected static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
    }

    protected static void Run(float seconds) => PlayerLoop.Run(seconds);

    protected string Shown
    {
        get
        {
            var board = manager.questionBoard.transform;
            return Enumerable.Range(0, board.childCount).Select(board.GetChild).Where(q => q.gameObject.activeSelf).Select(q => q.name).SingleOrDefault();
        }
    }

    protected string Output => output.ToString();

    protected void AssertFails(int fails)
    {
        Assert.Equal(fails, manager.failNumber);
        Assert.Equal(fails, PlayerPrefs.GetInt("failNumber", 0));
        Assert.Equal("Fail", SceneManager.GetActiveScene().name);
    }
}
