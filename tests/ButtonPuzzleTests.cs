/*
 * Tests for the button-driven puzzle components. Each test makes a hidden question with Question,
 * adds the component and fills its fields as the scene would, then calls Begin, which adds the
 * "Next" question and runs 0.1 s so the manager shows the first question. The test then calls the
 * component's handlers directly and moves time with Run. It checks the question shown, fails
 * through AssertFails (manager count, saved PlayerPrefs value and the "Fail" scene) and the
 * printed Output.
 */
using UnityEngine;
using UnityEngine.UI;
using Lean.Localization;
using Xunit;

public class ButtonPuzzleTests : QuizTest
{
    [Fact]
    public void TrickQuestion_FourthWrongAnswer_ShowsTheTutorial_AndCountsAgain()
    {
        var question = Question();
        var trick = question.AddComponent<PegadinhaComTutorial>();
        trick.tutorial = Child(question, "Tutorial");
        trick.tutorial.SetActive(false);
        Begin();
        // Options 1 to 3 each count as a wrong answer, and the tutorial stays hidden.
        for (var option = 1; option <= 3; option++) trick.GoFaileTutorial(option);
        AssertFails(3);
        Assert.False(trick.tutorial.activeSelf);

        // The fourth option opens the tutorial instead of failing, so the count stays at 3.
        trick.GoFaileTutorial(4);
        Assert.True(trick.tutorial.activeSelf);
        Assert.Equal(3, manager.failNumber);

        // Once the tutorial has been shown, a wrong option counts again and the count goes from 3
        // to 4.
        trick.GoFaileTutorial(1);
        AssertFails(4);
    }

    [Fact]
    public void PictureAnswer_SwapsTheImages_AndSucceeds2SecondsLater()
    {
        var question = Question();
        var picture = question.AddComponent<questaotipo4>();
        picture.imagemEsconder = Child(question, "Pergunta");
        var answer = Child(question, "Resposta");
        answer.SetActive(false);
        Begin();
        // The swap happens at once: imagemEsconder is hidden and the given answer object is shown,
        // while the success waits.
        picture.mostraProxima(answer);
        Assert.False(picture.imagemEsconder.activeSelf);
        Assert.True(answer.activeSelf);
        // 1.9 s after the press is short of the 2 s delay, so "Puzzle" is still shown; the next
        // 0.2 s passes it.
        Run(1.9f);
        Assert.Equal("Puzzle", Shown);
        Run(0.2f);
        Assert.Equal("Next", Shown);
    }

    [Fact]
    public void TimedHint_After3Seconds_SwapsTheTexts()
    {
        var question = Question();
        var hint = question.AddComponent<questao12>();
        hint.canvasText1 = Child(question, "Texto1");
        hint.canvasText2 = Child(question, "Texto2");
        hint.canvasText2.SetActive(false);
        hint.imagemEsconder = Child(question, "Imagem");
        Begin();
        // With Begin's 0.1 s, at most 2.9 s have passed since the question started, short of the 3
        // s swap; the following 0.2 s crosses it.
        Run(2.8f);
        Assert.True(hint.canvasText1.activeSelf);
        Run(0.2f);
        Assert.False(hint.canvasText1.activeSelf);
        Assert.True(hint.canvasText2.activeSelf);
        Assert.False(hint.imagemEsconder.activeSelf);
    }

    [Fact]
    public void Frames_PassaFrame_HidesTheFrameBefore_AndShowsTheNext()
    {
        var question = Question();
        var frames = question.AddComponent<SimplePassFrame>();
        frames.frameAnterior = Child(question, "Frame1");
        var next = Child(question, "Frame2");
        next.SetActive(false);
        Begin();
        frames.passaFrame(next);
        Assert.False(frames.frameAnterior.activeSelf);
        Assert.True(next.activeSelf);
    }

    [Fact]
    public void Buttons_PlayComesBack_RestartShownOrHidden_LinkOpens()
    {
        var question = Question();
        var play = question.AddComponent<ClickPlay>();
        play.meuBotao = Child(question, "Play");
        // tempoParaVoltarBt is in seconds, so Run(1.02f) after the press is just past the button's
        // return.
        play.tempoParaVoltarBt = 1;
        // Two FailAfterSeconds instances differ only in escondeOuMostra: left false, one hides its
        // restart button; set true, the other shows it. By the check, about 1.1 s in, both have
        // acted.
        var hide = Child(question, "Esconde").AddComponent<FailAfterSeconds>();
        hide.recomecarButton = Child(question, "Recomecar1");
        var show = Child(question, "Mostra").AddComponent<FailAfterSeconds>();
        show.recomecarButton = Child(question, "Recomecar2");
        show.recomecarButton.SetActive(false);
        show.escondeOuMostra = true;
        Begin();
        play.Press();
        Assert.False(play.meuBotao.activeSelf);
        Run(1.02f);
        Assert.True(play.meuBotao.activeSelf);
        Assert.False(hide.recomecarButton.activeSelf);
        Assert.True(show.recomecarButton.activeSelf);

        // Only the printed "Opening URL:" line is checked.
        question.AddComponent<UrlOpens>().abrirURL("https://example.org/quiz");
        Assert.Contains("Opening URL: https://example.org/quiz", Output);
    }

    [Fact]
    public void TimedSuccess_After10Seconds()
    {
        Question().AddComponent<TimeEvent>();
        Begin();
        // Begin's 0.1 s plus 9.8 s is 9.9 s, just short of 10; the next 0.2 s reaches 10.1 s.
        Run(9.8f);
        Assert.Equal("Puzzle", Shown);
        Run(0.2f);
        Assert.Equal("Next", Shown);
    }

    /// <summary>
    /// Builds the "Teclado" question with a Text for the typed word. palavraChave is the word
    /// expected in Portugues and palavraChaveEnglish the one expected in English.
    /// </summary>
    InterativaTeclado Keyboard()
    {
        var question = Question("Teclado");
        var keyboard = question.AddComponent<InterativaTeclado>();
        keyboard.meuTexto = Child(question, "Palavra").AddComponent<Text>();
        keyboard.palavraChave = "gato";
        keyboard.palavraChaveEnglish = "cat";
        return keyboard;
    }

    [Fact]
    public void WordKeyboard_ChecksTheWordOfTheCurrentLanguage()
    {
        var keyboard = Keyboard();
        Begin();
        // insereTecla appends each key and apaga drops the last character, so "CAX" becomes "CA".
        foreach (var key in new[] { "C", "A", "X" }) keyboard.insereTecla(key);
        keyboard.apaga();
        Assert.Equal("CA", keyboard.meuTexto.text);
        keyboard.insereTecla("T");
        // In Portugues the typed "CAT" is compared with "gato" and fails. The analytics line
        // reports the attempt, the expected word and the new fail count.
        keyboard.confere();
        Assert.Contains("Analytics: Teclado Fail {Answer attempted: CAT, Correct answer: gato, Fail number: 1}", Output);
        AssertFails(1);

        // In English the same upper-case "CAT" matches "cat", so the check succeeds without
        // retyping.
        LeanLocalization.CurrentLanguage = "English";
        keyboard.confere();
        Assert.Equal("Next", Shown);
    }

    [Fact]
    public void WordKeyboard_OtherLanguageDoesNothing_AndApagaLeavesEmptyText()
    {
        var keyboard = Keyboard();
        Begin();
        // apaga on an empty word leaves the text empty.
        keyboard.apaga();
        Assert.Equal("", keyboard.meuTexto.text);
        LeanLocalization.CurrentLanguage = "Espanol";
        // In a language that is neither Portugues nor English, confere neither fails nor moves on.
        keyboard.confere();
        Assert.Equal(0, manager.failNumber);
        Assert.Equal("Teclado", Shown);
    }

    [Fact]
    public void NumberCounters_Take1000_InPortugueseOrEnglish_ElseFail()
    {
        var question = Question();
        var counters = new Interativa25DBZ[4];
        for (var i = 0; i < 4; i++)
        {
            counters[i] = Child(question, "Contador" + i).AddComponent<Interativa25DBZ>();
            counters[i].textoParaEditar = counters[i].gameObject.AddComponent<Text>();
            counters[i].textoParaEditar.text = "0";
        }
        var check = question.AddComponent<Interativa25DBZConfere>();
        check.numero1 = counters[0].textoParaEditar;
        check.numero2 = counters[1].textoParaEditar;
        check.numero3 = counters[2].textoParaEditar;
        check.numero4 = counters[3].textoParaEditar;
        Begin();
        // Raising the second counter makes the digits read "0100", which is not 1000, so checking
        // fails and logs the four digits joined.
        counters[1].editaNumber(true);
        check.conferebt();
        Assert.Contains("Analytics: Puzzle Fail {Option Selected: 0100, Fail number: 1}", Output);
        AssertFails(1);

        // Counter 1 goes back to 0, and counter 0 goes up twice and down once to 1, so the digits
        // read 1000. This is accepted in English as well as Portugues.
        counters[1].editaNumber(false);
        counters[0].editaNumber(true);
        counters[0].editaNumber(true);
        counters[0].editaNumber(false);
        Assert.Equal("1", counters[0].textoParaEditar.text);
        LeanLocalization.CurrentLanguage = "English";
        check.conferebt();
        Assert.Equal("Next", Shown);
    }

    [Fact]
    public void SuitcaseCode_WrongKeyFailsAtOnce_FourRightKeysSucceed()
    {
        var question = Question();
        var suitcase = question.AddComponent<InterativaMaleta>();
        suitcase.meuTexto = Child(question, "Digito1").AddComponent<Text>();
        suitcase.meuTexto1 = Child(question, "Digito2").AddComponent<Text>();
        suitcase.meuTexto2 = Child(question, "Digito3").AddComponent<Text>();
        suitcase.meuTexto3 = Child(question, "Digito4").AddComponent<Text>();
        (suitcase.palavraChave, suitcase.palavraChave1, suitcase.palavraChave2, suitcase.palavraChave3) = ("7", "3", "9", "1");
        Begin();
        // Each slot has its own insert method and expected digit, and the first slot takes the
        // right "7".
        suitcase.insereTecla("7");
        // A wrong digit fails at once, without waiting for all four slots.
        suitcase.insereTecla1("4");
        AssertFails(1);

        // At this point, typing into the fourth slot leaves it empty.
        suitcase.insereTecla3("1");
        Assert.Equal("", suitcase.meuTexto3.text);
        suitcase.insereTecla("7");
        suitcase.insereTecla1("3");
        suitcase.insereTecla2("9");
        // All four right digits show "Next" without adding to the single earlier fail.
        suitcase.insereTecla3("1");
        Assert.Equal("Next", Shown);
        Assert.Equal(1, manager.failNumber);
    }

    [Fact]
    public void ClickInOrder_OutOfOrderFails_InOrderUpToNumItensSucceeds()
    {
        var clicks = Question().AddComponent<InterativaCliqueEmOrdem>();
        clicks.numItens = 3;
        Begin();
        clicks.confereOrdem(1);
        // Pressing 3 right after 1 skips 2 and fails.
        clicks.confereOrdem(3);
        AssertFails(1);
        // The order restarts after a fail: 1, 2 is accepted but the repeated 1 is the second fail.
        foreach (var order in new[] { 1, 2, 1 }) clicks.confereOrdem(order);
        AssertFails(2);
        // Presses 1 up to numItens in order give success.
        for (var order = 1; order <= 3; order++) clicks.confereOrdem(order);
        Assert.Equal("Next", Shown);
    }

    [Fact]
    public void RelateInOrder_RightButtonsMoveTheRectangle_TheLastSucceeds_OthersFail()
    {
        var question = Question("Relacione");
        var relate = question.AddComponent<InterativaRelacione>();
        relate.retangulo = Child(question, "Retangulo");
        var other = Question("Relacione4");
        var relateFour = other.AddComponent<InterativaRelacionediferente>();
        relateFour.retangulo = Child(other, "Retangulo");
        // The second question is moved 100 units on x so its rectangle positions can be compared.
        other.transform.position = new Vector3(100, 0, 0);
        Begin();
        // Each right button moves the rectangle, and pressing 1 puts it at (-81, 73).
        relate.ReceiveName(1);
        Assert.Equal(new Vector3(-81, 73, 0), relate.retangulo.transform.position);
        for (var button = 2; button <= 5; button++) relate.ReceiveName(button);
        Assert.Equal(new Vector3(-81, -170, 0), relate.retangulo.transform.position);
        // After button 5 the board shows "Relacione4", the next question in board order, rather
        // than "Next".
        Assert.Equal("Relacione4", Shown);

        relateFour.ReceiveName(1);
        // The x of 19 is -81 plus the 100 that this question was moved, so the position follows
        // the question.
        Assert.Equal(new Vector3(19, -8, 0), relateFour.retangulo.transform.position);
        relateFour.ReceiveName(3);
        AssertFails(1);
        // After the fail, progress from the earlier right press is kept, so continuing with 2, 3,
        // 4 succeeds.
        for (var button = 2; button <= 4; button++) relateFour.ReceiveName(button);
        Assert.Equal("Next", Shown);
    }

    [Fact]
    public void Jutsu_SixButtonsInOrder_SucceedASecondLater_PagesTurnAfterARightPress()
    {
        var question = Question();
        var jutsu = question.AddComponent<InterativaJutso>();
        var page1 = Child(question, "Pagina1");
        var page2 = Child(question, "Pagina2");
        page2.SetActive(false);
        jutsu.cenasToHide = new[] { page1 };
        Begin();
        // passaFrame does nothing before a right press: page 2 stays hidden.
        jutsu.passaFrame(page2);
        Assert.False(page2.activeSelf);
        jutsu.contaEconfere(2);
        AssertFails(1);

        jutsu.contaEconfere(1);
        // After the right first button, passaFrame hides every object in cenasToHide and shows the
        // given page.
        jutsu.passaFrame(page2);
        Assert.False(page1.activeSelf);
        Assert.True(page2.activeSelf);
        for (var button = 2; button <= 6; button++) jutsu.contaEconfere(button);
        // The sixth right button sets a one-second delay: 0.9 s still shows "Puzzle" and 1.1 s
        // shows "Next".
        Run(0.9f);
        Assert.Equal("Puzzle", Shown);
        Run(0.2f);
        Assert.Equal("Next", Shown);
    }

    [Fact]
    public void EraseNumbers_FourRightPicksSucceed_ZeraEvaiFailFails()
    {
        var numbers = Question().AddComponent<apaganumero>();
        Begin();
        for (var i = 0; i < 3; i++) numbers.passaFrame();
        // zeraEvaiFail prints the right picks so far (3), then fails. The count is reset, so three
        // more picks do not succeed; only the fourth one does.
        numbers.zeraEvaiFail(5);
        Assert.Contains("Options got right: 3", Output);
        AssertFails(1);
        for (var i = 0; i < 3; i++) numbers.passaFrame();
        Assert.Equal("Puzzle", Shown);
        numbers.passaFrame();
        Assert.Equal("Next", Shown);
    }
}
