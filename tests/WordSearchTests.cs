/*
 * Tests a word search question: it is built in a scene, then driven with simulated mouse drags.
 * WordSearch adds a search component to a question, with an off-screen letter-box template, the
 * word pair and a square grid size. Find scans the generated 4 x 4 grid for a word's letters. Drag
 * presses, moves and releases the mouse, running the scene briefly after each step. The tests
 * check layout, marking colours, advancing to the next question, failure logging and the error for
 * a word longer than the grid.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Lean.Localization;
using Xunit;

public class WordSearchTests : QuizTest
{
    /// <summary>The word search ("gato", "cat") over a grid of 100 x 100 boxes made from the
    /// caixaLetra prefab, which lies outside the quiz.</summary>
    GameObject WordSearch(string name, int size = 4)
    {
        var prefab = new GameObject("caixaLetra", typeof(RectTransform), typeof(LetraPalavrasCruzadas), typeof(BoxCollider2D));
        ((RectTransform)prefab.transform).sizeDelta = new Vector2(100, 100);
        prefab.GetComponent<BoxCollider2D>().size = new Vector2(100, 100);
        prefab.transform.position = new Vector3(10000, 10000, 0);
        var letter = prefab.GetComponent<LetraPalavrasCruzadas>();
        letter.image = Child(prefab, "Fundo").AddComponent<Image>();
        letter.text = Child(prefab, "Letra").AddComponent<Text>();
        var question = Question(name);
        var search = question.AddComponent<PalavrasCruzadas>();
        Set(search, "caixaLetra", letter);
        Set(search, "palavraPt", "gato");
        Set(search, "palavraEn", "cat");
        Set(search, "numLetrasHorizontal", size);
        Set(search, "numLetrasVertical", size);
        Set(search, "percentualVogais", 0.4f);
        return question;
    }

    /// <summary>The first and the last letter of the word, in one of the 8 directions.</summary>
    static (LetraPalavrasCruzadas first, LetraPalavrasCruzadas last) Find(GameObject question, string word)
    {
        // The array is fixed at 4 x 4, so Find only suits the default size; each letter is stored
        // by its posX and posY.
        var grid = new LetraPalavrasCruzadas[4, 4];
        foreach (var letter in question.transform.GetComponentsInChildren<LetraPalavrasCruzadas>())
            grid[letter.posX, letter.posY] = letter;
        bool Holds(int x, int y) => x >= 0 && y >= 0 && x < 4 && y < 4;
        // Each of the 16 start cells is paired with each of the 8 non-zero steps, giving 128
        // candidate lines.
        foreach (var (x, y, dx, dy) in from x in Enumerable.Range(0, 4) from y in Enumerable.Range(0, 4)
                 from dx in new[] { -1, 0, 1 } from dy in new[] { -1, 0, 1 } where dx != 0 || dy != 0 select (x, y, dx, dy))
        {
            var n = word.Length - 1;
            // Checking only the end cell is enough: the start is in range and the steps are even,
            // so every cell between is too. For "CAT", n is 2, so a start at (3,0) with dx -1 ends
            // at (1,0).
            if (Holds(x + dx * n, y + dy * n) && Enumerable.Range(0, word.Length).All(i => grid[x + dx * i, y + dy * i].caractere == word[i]))
                return (grid[x, y], grid[x + dx * n, y + dy * n]);
        }
        return (null, null);
    }

    /// <summary>Press on one letter, drag to another, release.</summary>
    static void Drag(LetraPalavrasCruzadas from, LetraPalavrasCruzadas to)
    {
        Input.mousePosition = from.transform.position;
        Input.mouseButtonHeld = true;
        // Each short run lets the search component see the press, the move and the release in
        // separate frames.
        Run(0.02f);
        Input.mousePosition = to.transform.position;
        Run(0.02f);
        Input.mouseButtonHeld = false;
        Run(0.02f);
    }

    [Fact]
    public void WordSearch_BuildsTheGrid_TheWordMarksBlueAndSucceeds_AnotherMarksRedAndFails()
    {
        // With English selected, the English word is the one placed, so the test looks for "CAT".
        LeanLocalization.CurrentLanguage = "English";
        var search = WordSearch("Palavras1");
        var other = WordSearch("Palavras2");
        Begin();
        var letters = search.transform.GetComponentsInChildren<LetraPalavrasCruzadas>();
        Assert.Equal(16, letters.Length);
        // Four boxes 100 units wide, centred on the question, have their centres at -150, -50, 50
        // and 150.
        Assert.Equal(new float[] { -150, -50, 50, 150 }, letters.Select(l => l.transform.localPosition.x).Distinct().OrderBy(x => x));
        Assert.Equal(new float[] { -150, -50, 50, 150 }, letters.Select(l => l.transform.localPosition.y).Distinct().OrderBy(y => y));

        var (first, last) = Find(search, "CAT");
        Drag(first, last);
        Assert.Equal(Color.blue, first.image.color);
        Assert.Equal(Color.blue, last.image.color);
        // The question still shows at 1.9 s and the next one at 2 s, so the move happens between
        // the two.
        Run(1.9f);
        Assert.Equal("Palavras1", Shown);
        Run(0.1f);
        Assert.Equal("Palavras2", Shown);

        var grid = other.transform.GetComponentsInChildren<LetraPalavrasCruzadas>();
        var start = grid.First(l => l.posX == 0 && l.posY == 0);
        // Two cells can never spell a three-letter word, so this selection is wrong whatever
        // letters were generated.
        Drag(start, grid.First(l => l.posX == 1 && l.posY == 0));
        Assert.Equal(Color.red, start.image.color);
        Run(2f);
        // The logged attempt begins with the letter where the drag started.
        Assert.Contains("Analytics: Palavras2 Fail {Word tried: " + start.caractere, Output);
        AssertFails(1);
    }

    [Fact]
    public void WordSearch_OneLetterChangesNothing_TheWordBackwardsSucceeds()
    {
        var search = WordSearch("Palavras");
        Begin();
        var (first, last) = Find(search, "GATO");
        // A drag that starts and ends on one box is logged as a wrong selection and leaves its
        // colour white.
        Drag(first, first);
        Assert.Contains("Seleção errada de palavra", Output);
        Assert.Equal(Color.white, first.image.color);

        // The word selected from its last letter to its first is also accepted.
        Drag(last, first);
        Assert.Equal(Color.blue, first.image.color);
        Run(2f);
        Assert.Equal("Next", Shown);
    }

    [Fact]
    public void WordSearch_AWordLongerThanTheGrid_IsLoggedAsAnError()
    {
        // On a 3 x 3 grid the placed word does not fit, so an error is logged and no boxes are
        // created.
        var search = WordSearch("Palavras", 3);
        Begin();
        Assert.Contains("Error: Palavra muito longa para a matriz selecionada", Output);
        Assert.Empty(search.transform.GetComponentsInChildren<LetraPalavrasCruzadas>());
    }
}
