/*
 * Drives the quiz game's behaviours through scripted play sessions and checks the results through
 * scene names, which challenge shows, captured log lines and object state. Each test builds its
 * session with Jogo.Quiz or Jogo.Desafio, which resets the engine and replaces the log, so log
 * counts start at zero. Most tests then add components to the challenges and run the engine
 * briefly before they press buttons, send messages or advance time. Outcomes are read back through
 * Jogo.Cena, Jogo.Mostrando and Jogo.Vezes.
 */
using System.Collections.Generic;
using GoogleMobileAds.Api;
using Lean.Localization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuizTests
{
    [Fact]
    public void ShowsTheChallengesInTurnFailsAndEnds()
    {
        Jogo.Quiz(2);
        // A tenth of a second of running lets the manager show the first challenge, index 0,
        // before anything is pressed.
        Engine.Run(0.1f);
        Assert.Equal(0, Jogo.Mostrando);
        GameQuizManager.instance.GoSuccess();
        Assert.Equal(1, Jogo.Mostrando);
        GameQuizManager.instance.GoFail();
        // A failure loads Fail but leaves challenge 1 marked as shown, so the retry resumes there.
        // Success on the last of the 2 challenges then loads End instead of showing another
        // challenge.
        Assert.Equal("Fail", Jogo.Cena);
        Assert.Equal(1, Jogo.Mostrando);
        GameQuizManager.instance.GoSuccess();
        Assert.Equal("End", Jogo.Cena);
    }

    [Fact]
    public void RightButtonOrObjectSucceedsWrongFails()
    {
        var d = Jogo.Quiz(3);
        var botao = d[0].AddComponent<basebehaviour>();
        var certo = Jogo.Filho(d[1], "cubo");
        certo.AddComponent<CuboMove>();
        var errado = Jogo.Filho(d[1], "perde");
        errado.AddComponent<PerdeOnClick>();
        Engine.Run(0.1f);
        // Each answer type is tried both ways: basebehaviour is called directly, and PerdeOnClick
        // and CuboMove are driven through OnMouseDown. Volta returns from Fail with the quiz and
        // its current index intact.
        botao.GoFail();
        Assert.Equal("Fail", Jogo.Cena);
        Jogo.Volta();
        botao.GoSuccess();
        Assert.Equal(1, Jogo.Mostrando);
        errado.SendMessage("OnMouseDown");
        Assert.Equal("Fail", Jogo.Cena);
        Jogo.Volta();
        // Success from challenge 1 moves on to index 2, which exists because this quiz has 3
        // challenges.
        certo.SendMessage("OnMouseDown");
        Assert.Equal(2, Jogo.Mostrando);
    }

    [Fact]
    public void SceneButtonsLoadTheSceneAndKeepTheQuiz()
    {
        Jogo.Quiz(2);
        Engine.Run(0.1f);
        // Neither scene button may lose the quiz. After going to Menu and back, the button object
        // is gone with its scene, but the manager survives and challenge 0 still shows.
        new GameObject("menu").AddComponent<ChangeSceneOutSide>().changeScene("Menu");
        Assert.Equal("Menu", Jogo.Cena);
        new GameObject("voltar").AddComponent<baseChangeScene>().changeScene("Jogo");
        Assert.Equal("Jogo", Jogo.Cena);
        Assert.Null(GameObject.Find("voltar"));
        Assert.NotNull(GameObject.Find("Quiz"));
        Assert.Equal(0, Jogo.Mostrando);
        GameQuizManager.instance.GoSuccess();
        Assert.Equal(1, Jogo.Mostrando);
        // The game scene loaded again brings a second manager and board; that board stays in its scene.
        new GameObject("Quiz").AddComponent<GameQuizManager>().questionBoard = new GameObject("outroBoard");
        // The second manager gets a run for its start-up. The asserts expect
        // GameQuizManager.instance to keep acting on the first board, and the extra board to
        // vanish once Fail loads.
        Engine.Run(0.1f);
        GameQuizManager.instance.GoFail();
        Assert.Null(GameObject.Find("outroBoard"));
        Assert.Equal(1, Jogo.Mostrando);
    }

    [Fact]
    public void AdsLoadsShowsAndReloadsClosedOrFailedAds()
    {
        Jogo.Desafio();
        new GameObject("Ads").AddComponent<Ads>();
        new GameObject("MostraAd").AddComponent<MostraAd>();
        Engine.Run(0.1f);
        // The first session expects one show and one close. It also expects two loads: the initial
        // one and the reload after closing.
        Assert.Equal(1, Jogo.Vezes("InLoco: started"));
        Assert.Equal(1, Jogo.Vezes("AdMob: showing"));
        Assert.Equal(1, Jogo.Vezes("fechou admob"));
        Assert.Equal(2, Jogo.Vezes("AdMob: loading"));

        // The first load fails before Ads listens, so MostraAd finds none and starts a load.
        Jogo.Desafio();
        // Jogo.Desafio replaced the log, so these counts start again from zero.
        InterstitialAd.FailNextLoad = true;
        new GameObject("Ads").AddComponent<Ads>();
        new GameObject("MostraAd").AddComponent<MostraAd>();
        Engine.Run(0.1f);
        Assert.Equal(0, Jogo.Vezes("AdMob: showing"));
        Assert.Equal(2, Jogo.Vezes("AdMob: loading"));
        // The load after the close fails, and Ads loads again.
        InterstitialAd.FailNextLoad = true;
        // Tracing the count to 5 loads: there are 2 so far. The first call shows the ad from the
        // second load, and its close starts load 3, which fails and leads to load 4. The second
        // call shows that ad, and its close starts load 5.
        Ads.instance.mostraAds();
        Ads.instance.mostraAds();
        Assert.Equal(2, Jogo.Vezes("AdMob: showing"));
        Assert.Equal(5, Jogo.Vezes("AdMob: loading"));
    }

    [Fact]
    public void OpensTheLink()
    {
        // The link is checked through the log line counted below, and no engine run is needed.
        Jogo.Desafio().AddComponent<UrlOpens>().abrirURL("https://example.org/quiz");
        Assert.Equal(1, Jogo.Vezes("OpenURL https://example.org/quiz"));
    }

    [Fact]
    public void PlayButtonHidesForItsTime()
    {
        var botao = Jogo.Filho(Jogo.Desafio(), "play");
        var clickPlay = botao.AddComponent<ClickPlay>();
        clickPlay.meuBotao = botao;
        clickPlay.tempoParaVoltarBt = 2;
        Engine.Run(0.1f);
        // Press hides the button for tempoParaVoltarBt = 2 seconds. It is still hidden 1.9 s after
        // the press and shown again by 2.1 s.
        clickPlay.Press();
        Assert.False(botao.activeSelf);
        Engine.Run(1.9f);
        Assert.False(botao.activeSelf);
        Engine.Run(0.2f);
        Assert.True(botao.activeSelf);
    }

    [Fact]
    public void LocalizedTextPutsTheArgumentsInOrFallsBack()
    {
        LeanLocalization.Phrases["Pontos"] = new List<LeanTranslation>
        {
            new LeanTranslation { Language = "Portugues", Text = "Pontos: {0}" },
            new LeanTranslation { Language = "English", Text = "Points: {0}" }
        };
        // English is the current language, so the phrase resolves to its English text. The {0}
        // placeholder stays until an argument is set.
        LeanLocalization.CurrentLanguage = "English";
        var d = Jogo.Desafio();
        var frase = Texto(d, "Pontos", "Score {0}");
        var semFrase = Texto(d, "Nenhuma", "Sem frase {0}");
        Engine.Run(0.1f);
        Assert.Equal("Points: {0}", frase.GetComponent<Text>().text);
        Assert.Equal("Sem frase {0}", semFrase.GetComponent<Text>().text);
        // SetArg(3, 0) fills argument index 0 with 3. The phrase that has no entry in Phrases
        // formats its existing Text instead.
        frase.SetArg(3, 0);
        semFrase.SetArg(3, 0);
        Assert.Equal("Points: 3", frase.GetComponent<Text>().text);
        Assert.Equal("Sem frase 3", semFrase.GetComponent<Text>().text);
        // The argument survives a language change: UpdateLocalization with Portugues gives Pontos:
        // 3.
        LeanLocalization.CurrentLanguage = "Portugues";
        frase.UpdateLocalization();
        Assert.Equal("Pontos: 3", frase.GetComponent<Text>().text);
    }

    /// <summary>
    /// Puts Text on a new child before the localized component. Its conteudo is the text expected
    /// to remain when the phrase is missing.
    /// </summary>
    static LeanLocalizedTextArgs Texto(GameObject pai, string frase, string conteudo)
    {
        var objeto = Jogo.Filho(pai, frase);
        objeto.AddComponent<Text>().text = conteudo;
        var texto = objeto.AddComponent<LeanLocalizedTextArgs>();
        texto.PhraseName = frase;
        return texto;
    }

    [Fact]
    public void ShooterSendsAProjectileToTheTarget()
    {
        var atirador = Jogo.Filho(Jogo.Desafio(), "atirador");
        var modelo = new GameObject("bala");
        atirador.transform.position = new Vector3(1, 1, 0);
        var dispara = atirador.AddComponent<Dispara>();
        dispara.projetil = modelo;
        dispara.intervalo = 1;
        dispara.velocidade = 2;
        // Seen from (1, 1), the target (5, 3) rises 2 over 4, so each point of the path has y - 1
        // = (x - 1) / 2. For example, at x = 3, y = 2.
        dispara.targetX = 5;
        dispara.targetY = 3;
        // 1.2 s covers the first interval of 1 s, so a clone is expected in flight between the
        // shooter and the target.
        Engine.Run(1.2f);
        var bala = GameObject.Find("bala(Clone)");
        Assert.True(bala.transform.position.x > 1 && bala.transform.position.x < 5);
        Assert.Equal((bala.transform.position.x - 1) / 2, bala.transform.position.y - 1, 3);
        // After 0.5 s more, the clone is no longer found by name. The kept reference still reads
        // its last position, which is the target.
        Engine.Run(0.5f);
        Assert.Null(GameObject.Find("bala(Clone)"));
        Assert.Equal(5, bala.transform.position.x, 3);
        Assert.Equal(3, bala.transform.position.y, 3);
    }

    [Fact]
    public void DragPutsTheObjectUnderThePointer()
    {
        var carta = Jogo.Filho(Jogo.Desafio(), "carta");
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        Engine.Run(0.1f);
        // With the camera centred at x = y = 0 and 10 units back, pointer (200, 100) is expected
        // to map to world (2, 1), with z at 0.
        Input.mousePosition = new Vector3(200, 100, 0);
        carta.AddComponent<DragAndDrop>().OnDrag();
        Assert.Equal("(2.00, 1.00, 0.00)", carta.transform.position.ToString());
    }

    [Fact]
    public void ClickSnapsTheObject()
    {
        var peca = Jogo.Filho(Jogo.Desafio(), "peca");
        var posiciona = peca.AddComponent<Posiciona>();
        posiciona.x = 3;
        posiciona.y = -2;
        Engine.Run(0.1f);
        // A click moves the piece straight to its configured (x, y) = (3, -2).
        peca.SendMessage("OnMouseDown");
        Assert.Equal("(3.00, -2.00, 0.00)", peca.transform.position.ToString());
    }

    [Fact]
    public void PassesToTheNextFrame()
    {
        var d = Jogo.Desafio();
        var anterior = Jogo.Filho(d, "frame1");
        var proximo = Jogo.Filho(d, "frame2");
        proximo.SetActive(false);
        var passa = d.AddComponent<SimplePassFrame>();
        passa.frameAnterior = anterior;
        Engine.Run(0.1f);
        // Passing hides frameAnterior and shows the given frame, which started hidden.
        passa.passaFrame(proximo);
        Assert.False(anterior.activeSelf);
        Assert.True(proximo.activeSelf);
    }

    [Fact]
    public void RestartButtonShowsOrHidesAfterTwoSeconds()
    {
        var d = Jogo.Desafio();
        var mostrar = Jogo.Filho(d, "mostrar");
        mostrar.SetActive(false);
        var esconder = Jogo.Filho(d, "esconder");
        var fail = d.AddComponent<FailAfterSeconds>();
        fail.recomecarButton = mostrar;
        fail.escondeOuMostra = true;
        // This is a second FailAfterSeconds on the same object. With escondeOuMostra true the
        // first shows its button, and this one, left at the default, hides its own. The times 1.9
        // s and 2.1 s bracket the two-second delay.
        fail = d.AddComponent<FailAfterSeconds>();
        fail.recomecarButton = esconder;
        Engine.Run(1.9f);
        Assert.False(mostrar.activeSelf);
        Assert.True(esconder.activeSelf);
        Engine.Run(0.2f);
        Assert.True(mostrar.activeSelf);
        Assert.False(esconder.activeSelf);
    }

    [Fact]
    public void AwakeTakesTheAnimation()
    {
        var d = Jogo.Desafio();
        var animado = Jogo.Filho(d, "animado");
        animado.AddComponent<Animation>();
        d.AddComponent<AnimationScript>().yourGameObject = animado;
        Engine.Run(0.1f);
        // AnimationScript's Awake is expected to log trying exactly once when its target has an
        // Animation.
        Assert.Equal(1, Jogo.Vezes("trying"));
    }
}
