using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ActionPuzzleTests : QuizTest
{
    /// <summary>A tap button two levels below the puzzle, with its animator.</summary>
    GameObject TapButton(Type script, string name = "Puzzle")
    {
        var question = Question(name);
        var button = Child(Child(question, "Botoes"), "Botao", script);
        script.GetField("animacao").SetValue(button.GetComponent<MonoBehaviour>(), Child(question, "Animacao", typeof(Animator)));
        return button;
    }

    [Theory]
    [InlineData(typeof(Arqueiro), "goFlash", 8f)]
    [InlineData(typeof(flash), "goFlash", 3f)]
    [InlineData(typeof(gokucell), "ganhou", 1.5f)]
    [InlineData(typeof(gokusasj), "ssj", 3f)]
    public void RapidTaps_25Before7Seconds_PlayTheTrigger_ThenSucceed_AlsoOnAReplay(Type script, string trigger, float delay)
    {
        var button = TapButton(script);
        var replay = TapButton(script, "Replay");
        Begin();
        for (var tap = 0; tap < 25; tap++) button.SendMessage("confereOrdem", 1);
        Assert.Contains("Animator Animacao: trigger " + trigger, Output);
        Run(delay - 0.1f);
        Assert.Equal("Puzzle", Shown);
        Run(0.2f);
        Assert.Equal("Replay", Shown);
        for (var tap = 0; tap < 25; tap++) replay.SendMessage("confereOrdem", 1);
        Run(delay);
        Assert.Equal("Next", Shown);
        Assert.Equal(0, manager.failNumber);
    }

    [Theory]
    [InlineData(typeof(Arqueiro), 7f)]
    [InlineData(typeof(flash), 7f)]
    [InlineData(typeof(gokucell), 8.5f)]
    [InlineData(typeof(gokusasj), 7f)]
    public void RapidTaps_Fewer_Fail(Type script, float time)
    {
        var button = TapButton(script);
        Begin();
        for (var tap = 0; tap < 24; tap++) button.SendMessage("confereOrdem", 1);
        Run(time - 0.1f);
        Assert.Equal(0, manager.failNumber);
        Run(0.1f);
        AssertFails(1);
    }

    [Fact]
    public void Kryptonite_ATapSucceeds3SecondsLater_AlsoOnAReplay_WithoutATapTheFailTimerRunsOutAt6()
    {
        var kryptonite = Question("Kripto").AddComponent<Kriptosuperman>();
        var replay = Question("Replay").AddComponent<Kriptosuperman>();
        Question("Kripto3").AddComponent<Kriptosuperman>();
        Begin();
        Assert.Contains("Trying to Invoke method: Kriptosuperman.morreu couldn't be called.", Output);
        kryptonite.confereOrdem(1);
        Run(3f);
        Assert.Equal("Replay", Shown);
        Run(0.1f);
        replay.confereOrdem(1);
        Run(3f);
        Assert.Equal("Kripto3", Shown);
        Assert.Equal(0, manager.failNumber);
        Run(6.1f);
        AssertFails(1);
    }

    [Fact]
    public void Kunai_TheSliderRunsUpAndBack_HitsBetween40And60_MissesElsewhere()
    {
        AtirarKunai Kunai(string name)
        {
            var question = Question(name);
            var kunai = question.AddComponent<AtirarKunai>();
            kunai.mira = Child(question, "Mira").AddComponent<Slider>();
            kunai.animacao = Child(question, "Animacao", typeof(Animator));
            return kunai;
        }
        var hit = Kunai("Kunai");
        var miss = Kunai("Kunai2");
        Begin();
        var highest = 0f;
        while (hit.mira.value >= highest)
        {
            highest = hit.mira.value;
            Run(0.02f);
        }
        Assert.True(highest >= 100);
        while (hit.mira.value > 50) Run(0.02f);
        hit.atirar();
        hit.atirar();
        Assert.Contains("trigger acertou", Output);
        Run(1.1f);
        Assert.Equal("Kunai2", Shown);

        Run(0.1f);
        miss.atirar();
        Assert.Contains("trigger errou", Output);
        Run(1.2f);
        Assert.Contains("Target value: ", Output);
        AssertFails(1);
    }

    [Fact]
    public void MovingCube_JumpsEveryTime_ATapSucceedsAndStopsTheFail_NoTapFails()
    {
        CuboMove Cube(string name)
        {
            var cube = Child(Question(name), "Cubo").AddComponent<CuboMove>();
            (cube.time, cube.failTime) = (0.5f, 3f);
            return cube;
        }
        var tapped = Cube("Cubo1");
        Cube("Cubo2");
        Begin();
        Run(0.5f);
        Assert.NotEqual(new Vector3(0, 0, 0), tapped.transform.position);
        tapped.gameObject.SendMessage("OnMouseDown");
        Assert.Equal("Cubo2", Shown);
        Run(2.9f);
        Assert.Equal(0, manager.failNumber);
        Run(0.2f);
        Assert.Contains("Analytics: Cubo2 Fail {Fail number: 1}", Output);
        AssertFails(1);
    }

    [Fact]
    public void TapThemAll_Blades_Zombies_Spheres()
    {
        GameObject[] Targets(string puzzle, int count, Type script)
        {
            var row = Child(Child(Question(puzzle), "Grupo"), "Linha");
            var targets = new GameObject[count];
            for (var i = 0; i < count; i++) targets[i] = Child(row, "Alvo" + i, script);
            return targets;
        }
        var blades = Targets("Laminas", 5, typeof(InterativaLaminas));
        foreach (var blade in blades) blade.GetComponent<InterativaLaminas>().tempoParaFail = 5;
        var zombies = Targets("Zumbis", 5, typeof(InterativaZombie));
        var spheres = Targets("Esferas", 7, typeof(InterativaEsferas));
        var replay = Targets("Esferas2", 7, typeof(InterativaEsferas));
        var missed = Targets("Laminas2", 1, typeof(InterativaLaminas))[0];
        missed.GetComponent<InterativaLaminas>().tempoParaFail = 1;
        Begin();
        foreach (var blade in blades) blade.SendMessage("OnMouseDown");
        Assert.Equal("Zumbis", Shown);
        Run(0.1f);
        Assert.True(blades[0] == null);

        zombies[0].SendMessage("OnTriggerEnter2D", Collider<PolygonCollider2D>("Carro", "car"));
        AssertFails(1);
        foreach (var zombie in zombies) zombie.SendMessage("OnMouseDown");
        Assert.Equal("Esferas", Shown);

        for (var i = 0; i < 6; i++) spheres[i].GetComponent<InterativaEsferas>().Contaedeleta();
        Assert.False(spheres[0].activeSelf);
        Assert.Equal("Esferas", Shown);
        spheres[6].GetComponent<InterativaEsferas>().Contaedeleta();
        Assert.Equal("Esferas2", Shown);
        Run(0.1f);
        foreach (var sphere in replay) sphere.GetComponent<InterativaEsferas>().Contaedeleta();
        Assert.Equal("Laminas2", Shown);

        Run(5f);
        Assert.Contains("Analytics: Laminas2 Fail {Object missed: Alvo0, Fail number: 2}", Output);
        AssertFails(2);
    }

    [Fact]
    public void Parachute_ATapSucceeds2SecondsLater_NoTapFailsAt8()
    {
        GameObject Parachute(string name)
        {
            var question = Question(name);
            var parachute = question.AddComponent<paraquedas>();
            parachute.animacao = Child(question, "Paraquedista", typeof(Animator));
            parachute.animacao1 = Child(question, "Aviao", typeof(Animator));
            return question;
        }
        var tapped = Parachute("Paraquedas1");
        Parachute("Paraquedas2");
        Begin();
        tapped.SendMessage("OnMouseDown");
        Assert.Contains("trigger salvou", Output);
        Run(2f);
        Assert.Equal("Paraquedas2", Shown);
        Run(7.9f);
        Assert.Equal(0, manager.failNumber);
        Run(0.2f);
        AssertFails(1);
    }

    [Fact]
    public void Fire_TheWaterReachingTheFireSucceeds_15SecondsFail()
    {
        apagafogo Fire(string name)
        {
            var question = Question(name);
            var fire = Child(question, "Fogo").AddComponent<apagafogo>();
            fire.animacao = Child(question, "Bombeiro", typeof(Animator));
            fire.itselfname = "Agua";
            return fire;
        }
        var putOut = Fire("Fogo1");
        Fire("Fogo2");
        Begin();
        putOut.gameObject.SendMessage("OnMouseDown");
        Assert.Contains("trigger apaga", Output);
        putOut.gameObject.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Agua"));
        Assert.Equal("Fogo2", Shown);
        Run(14.9f);
        Assert.Equal(0, manager.failNumber);
        Run(0.2f);
        AssertFails(1);
    }

    [Fact]
    public void Thor_VenceuSucceeds2SecondsLater_ParedeFails()
    {
        thor Thor(string name)
        {
            var question = Question(name);
            var hammer = Child(question, "Martelo").AddComponent<thor>();
            hammer.animacao = Child(question, "Thor", typeof(Animator));
            return hammer;
        }
        var wins = Thor("Thor1");
        var hitsTheWall = Thor("Thor2");
        Begin();
        wins.gameObject.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("venceu"));
        Assert.Contains("trigger goThor", Output);
        Run(1.9f);
        Assert.Equal("Thor1", Shown);
        Run(0.2f);
        Assert.Equal("Thor2", Shown);
        hitsTheWall.gameObject.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("parede"));
        AssertFails(1);
    }

    [Fact]
    public void Cyclops_ShootsRightAfterRight_MissesAfterMiss_TheBallReachingTheHouseFails()
    {
        (btciclope button, GameObject aim, GameObject ball) Cyclops(string name)
        {
            var question = Question(name);
            var button = Child(question, "Botao").AddComponent<btciclope>();
            button.animacao = Child(question, "Ciclope", typeof(Animator));
            var aim = Child(question, "Mira", typeof(ciclopscript));
            return (button, aim, Child(question, "Bola", typeof(ciclopeballcolider)));
        }
        var right = Cyclops("Ciclope1");
        var wrong = Cyclops("Ciclope2");
        Begin();
        right.aim.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("right"));
        right.button.shoot(right.aim);
        Assert.Contains("trigger dispara", Output);
        Run(1f);
        Assert.Equal("Ciclope2", Shown);

        wrong.aim.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("right"));
        wrong.aim.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Alvo", "miss"));
        wrong.button.shoot(wrong.aim);
        AssertFails(1);
        wrong.ball.SendMessage("OnTriggerEnter2D", Collider<PolygonCollider2D>("house"));
        AssertFails(2);
    }

    [Fact]
    public void Bow_ArcomissFails_CertoSucceeds()
    {
        var arrow = Child(Question("Arco"), "Flecha", typeof(arcoScript));
        Begin();
        arrow.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Chao", "arcomiss"));
        Assert.Contains("Analytics: Arco Fail {Fail number: 1}", Output);
        AssertFails(1);
        arrow.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("certo"));
        Assert.Equal("Next", Shown);
    }

    [Fact]
    public void DodgeAndReach_EachTagOrNameFailsOrSucceeds_TimersSucceed()
    {
        GameObject Player(string puzzle, Type script) => Child(Child(Child(Question(puzzle), "Cena"), "Fundo"), "Jogador", script);
        Player("Gohan", typeof(gohanpoder));
        var ironMan = Player("IronMan", typeof(IronManSalva));
        var landetor = Player("Landetor", typeof(matalandetor));
        Player("Questao40", typeof(questao40));
        var q50 = Player("Questao50", typeof(questao50));
        var sphereShip = Player("NaveEsfera", typeof(Naveesfera));
        var ship = Player("Nave", typeof(InterativaNave));
        var hit = Player("PoderGohan", typeof(HitPoderGohan));
        void Touch(GameObject player, string name, string tag = "Untagged") =>
            player.SendMessage("OnTriggerEnter2D", Collider<PolygonCollider2D>(name, tag));
        Begin();
        Run(6f);
        Assert.Equal("IronMan", Shown);

        Touch(ironMan, "Nave", "naves");
        Touch(ironMan, "energia");
        Assert.Equal("Landetor", Shown);
        Touch(landetor, "energia");
        Assert.Equal("Questao40", Shown);
        Run(5f);
        Assert.Equal("Questao50", Shown);
        Touch(q50, "Nave", "naves");
        Touch(q50, "Bateria", "energia");
        Assert.Equal("NaveEsfera", Shown);
        Touch(sphereShip, "Nave", "naves");
        Touch(sphereShip, "esfera");
        Assert.Equal("Nave", Shown);
        Touch(ship, "Pedra", "Obstaculo");
        Touch(ship, "Esfera");
        Assert.Equal("PoderGohan", Shown);
        Touch(hit, "Raio", "poder");
        AssertFails(5);
        Run(20f);
        AssertFails(5);
    }

    [Fact]
    public void DodgeAndReach_TimersFailWhenNothingWasReached_AndDontSucceedAfterAHit()
    {
        var question = Question();
        Child(question, "IronMan", typeof(IronManSalva));
        Child(question, "Landetor", typeof(matalandetor));
        var hit = new[] { Child(question, "Questao40", typeof(questao40)), Child(Child(Child(question, "Cena"), "Fundo"), "Gohan", typeof(gohanpoder)) };
        Begin();
        foreach (var player in hit) player.SendMessage("OnTriggerEnter2D", Collider<PolygonCollider2D>("Nave1", "naves"));
        Assert.Contains("Analytics: Puzzle Fail {Object hit: Nave1, Fail number: 2}", Output);
        Run(11.4f);
        Assert.Equal("Puzzle", Shown);
        Assert.Equal(2, manager.failNumber);
        Run(0.1f);
        AssertFails(3);
        Run(12.5f);
        AssertFails(4);
    }

    [Fact]
    public void ShieldRun_ObstacleFails_SaskeSucceedsOnlyWithTheShield()
    {
        var question = Question("Corrida");
        var runner = Child(Child(question, "Pista"), "Naruto").AddComponent<InterativaRunningNaru>();
        runner.shield = Child(question, "Escudo");
        runner.shield.SetActive(false);
        Begin();
        runner.gameObject.SendMessage("OnTriggerEnter2D", Collider<PolygonCollider2D>("Pedra", "Obstaculo"));
        Assert.Contains("Analytics: Corrida Fail {Obstacle hit: Pedra, Fail number: 1}", Output);
        AssertFails(1);
        runner.gameObject.SendMessage("OnTriggerEnter2D", Collider<PolygonCollider2D>("Saske"));
        AssertFails(2);
        runner.shield.SetActive(true);
        runner.gameObject.SendMessage("OnTriggerEnter2D", Collider<PolygonCollider2D>("Saske"));
        Assert.Equal("Next", Shown);
    }

    [Fact]
    public void Mazes_AnObstacleFails_AnythingElseReachedSucceeds()
    {
        var maze = Child(Question("Labirinto"), "Bola", typeof(InterativaLabirinto));
        var boxMaze = Child(Question("Labirinto1"), "Bola", typeof(InterativaLabirinto1));
        var animatedMaze = Child(Question("Labirinto2"), "Bola", typeof(InterativaLabirintoComAnimacao));
        Begin();
        maze.SendMessage("OnTriggerEnter2D", Collider<PolygonCollider2D>("Parede", "Obstaculo"));
        Assert.Contains("Analytics: Labirinto Fail {Obstacle hit: Parede, Fail number: 1}", Output);
        AssertFails(1);
        maze.SendMessage("OnTriggerEnter2D", Collider<PolygonCollider2D>("Saida"));
        Assert.Equal("Labirinto1", Shown);

        boxMaze.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Parede", "Obstaculo"));
        AssertFails(2);
        boxMaze.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Saida"));
        Assert.Equal("Labirinto2", Shown);

        animatedMaze.SendMessage("OnTriggerEnter2D", Collider<PolygonCollider2D>("Animacao"));
        AssertFails(3);
        animatedMaze.SendMessage("OnTriggerEnter2D", Collider<PolygonCollider2D>("Saida"));
        Assert.Equal("Next", Shown);
    }
}
