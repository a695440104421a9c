// Plays the engine's part for a small quiz: builds what the quiz scene holds, runs frames and
// presses the buttons that a player would. All that it shows comes from the game and the stand-ins.
using System;
using UnityEngine;
using UnityEngine.UI;
using Lean.Localization;

LeanLocalization.CurrentLanguage = "Portugues";
var manager = new GameObject("GameQuizManager").AddComponent<GameQuizManager>();
manager.questionBoard = new GameObject("QuestionBoard");

GameObject Question(string name)
{
    var question = new GameObject(name);
    question.transform.SetParent(manager.questionBoard.transform, false);
    question.SetActive(false);
    return question;
}

Text TextOf(GameObject question, string name)
{
    var text = new GameObject(name);
    text.transform.SetParent(question.transform, false);
    return text.AddComponent<Text>();
}

void ShowQuestion()
{
    PlayerLoop.Run(0.1f);
    for (var i = 0; i < manager.questionBoard.transform.childCount; i++)
        if (manager.questionBoard.transform.GetChild(i).gameObject.activeSelf)
            Console.WriteLine("Question: " + manager.questionBoard.transform.GetChild(i).name);
}

var answers = Question("Pergunta1").AddComponent<basebehaviour>();

var keyboardQuestion = Question("Teclado");
var keyboard = keyboardQuestion.AddComponent<InterativaTeclado>();
keyboard.meuTexto = TextOf(keyboardQuestion, "Palavra");
keyboard.palavraChave = "gato";
keyboard.palavraChaveEnglish = "cat";

var suitcaseQuestion = Question("Maleta");
var suitcase = suitcaseQuestion.AddComponent<InterativaMaleta>();
suitcase.meuTexto = TextOf(suitcaseQuestion, "Digito1");
suitcase.meuTexto1 = TextOf(suitcaseQuestion, "Digito2");
suitcase.meuTexto2 = TextOf(suitcaseQuestion, "Digito3");
suitcase.meuTexto3 = TextOf(suitcaseQuestion, "Digito4");
suitcase.palavraChave = "7";
suitcase.palavraChave1 = "3";
suitcase.palavraChave2 = "9";
suitcase.palavraChave3 = "1";

ShowQuestion();
answers.GoFail(2);
ShowQuestion();
answers.GoSuccess();

ShowQuestion();
foreach (var key in new[] { "G", "A", "X" })
    keyboard.insereTecla(key);
keyboard.apaga();
keyboard.insereTecla("T");
keyboard.insereTecla("O");
keyboard.confere();

ShowQuestion();
suitcase.insereTecla("7");
suitcase.insereTecla1("3");
suitcase.insereTecla2("9");
suitcase.insereTecla3("1");
PlayerLoop.Run(0.1f);
