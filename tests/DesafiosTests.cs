using Lean.Localization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DesafiosTests
{
    [Fact]
    public void CardsTouchingTheirOwnCharactersSucceed()
    {
        GameObject[] personagens;
        var cartas = Pares<InterativaCartasxPersonagens>(4, out personagens);
        Jogo.Toca(cartas[0], personagens[0]);
        Jogo.Toca(cartas[0], personagens[0]);
        Jogo.Toca(cartas[1], personagens[1]);
        Jogo.Toca(cartas[2], personagens[2]);
        // A repeated touch counts once.
        Assert.Equal(0, Jogo.Mostrando);
        Jogo.Toca(cartas[3], personagens[3]);
        // The fourth right pair completes the set and ends the game.
        Assert.Equal("End", Jogo.Cena);

        cartas = Pares<InterativaCartasxPersonagens>(4, out personagens);
        // One wrong character fails at once, even as the first touch.
        Jogo.Toca(cartas[0], personagens[1]);
        Assert.Equal("Fail", Jogo.Cena);
    }

    /// <summary>
    /// Items of a match challenge, each with its greencheck, and the targets they belong to.
    /// </summary>
    static GameObject[] Pares<T>(int quantos, out GameObject[] alvos) where T : MonoBehaviour, new()
    {
        var d = Jogo.Desafio();
        var itens = new GameObject[quantos];
        alvos = new GameObject[quantos];
        for (int i = 0; i < quantos; i++)
        {
            alvos[i] = Jogo.Colisor(d, "alvo" + i);
            itens[i] = Jogo.Filho(d, "item" + i);
            // The constraint does not know itselfname or greencheck, so dynamic binds them at run
            // time. A T without them throws when these lines run.
            dynamic item = itens[i].AddComponent<T>();
            item.itselfname = "alvo" + i;
            item.greencheck = Jogo.Filho(itens[i], "check");
        }
        // Time passes so the new components start before the test touches them.
        Engine.Run(0.1f);
        return itens;
    }

    [Fact]
    public void ButtonsInOrderSucceed()
    {
        var botoes = Botoes<InterativaCliqueEmOrdem>(5);
        // Button 2 pressed before button 1 fails at once.
        botoes[1].confereOrdem(2);
        Assert.Equal("Fail", Jogo.Cena);
        // The failure sets the count back, so the order starts over.
        Jogo.Volta();
        for (int i = 0; i < 5; i++)
        {
            botoes[i].confereOrdem(i + 1);
        }
        Assert.Equal("End", Jogo.Cena);
    }

    static T[] Botoes<T>(int quantos) where T : MonoBehaviour, new()
    {
        var d = Jogo.Desafio();
        var botoes = new T[quantos];
        for (int i = 0; i < quantos; i++)
        {
            botoes[i] = Jogo.Filho(d, "botao" + i).AddComponent<T>();
        }
        Engine.Run(0.1f);
        return botoes;
    }

    [Fact]
    public void AlphabeticalOrderFollowsTheLanguage()
    {
        var botoes = Botoes<InterativaCliqueEmOrdemAlfabetica>(7);
        for (int i = 0; i < 7; i++)
        {
            // Portuguese order runs 1 to 7 along the array and English order runs 7 to 1. In
            // English, button 0 has ordemE 7, so pressing it first fails.
            botoes[i].ordemP = i + 1;
            botoes[i].ordemE = 7 - i;
        }
        LeanLocalization.CurrentLanguage = "English";
        botoes[0].confereOrdem();
        Assert.Equal("Fail", Jogo.Cena);
        Jogo.Volta();
        // In English, walking from index 6 down gives ordemE 1, 2, … 7.
        for (int i = 6; i >= 0; i--)
        {
            botoes[i].confereOrdem();
        }
        Assert.Equal("End", Jogo.Cena);
    }

    [Fact]
    public void FiveRightMatchesSucceed()
    {
        GameObject[] alvos;
        var itens = Pares<InterativaDragRelacione>(5, out alvos);
        for (int i = 0; i < 5; i++)
        {
            Jogo.Toca(itens[i], alvos[i]);
        }
        Assert.Equal("End", Jogo.Cena);

        itens = Pares<InterativaDragRelacione>(5, out alvos);
        Jogo.Toca(itens[0], alvos[0]);
        // A wrong match fails even after a right one.
        Jogo.Toca(itens[1], alvos[2]);
        Assert.Equal("Fail", Jogo.Cena);
    }

    [Fact]
    public void JutsuSignsInOrderPassTheFramesAndSucceed()
    {
        var d = Jogo.Desafio();
        var jutso = d.AddComponent<InterativaJutso>();
        jutso.cenasToHide = new GameObject[7];
        for (int i = 0; i < 7; i++)
        {
            jutso.cenasToHide[i] = Jogo.Filho(d, "cena" + i);
            jutso.cenasToHide[i].SetActive(i == 0);
        }
        Engine.Run(0.1f);
        // No frame passes without a right sign.
        jutso.passaFrame(jutso.cenasToHide[1]);
        Assert.True(jutso.cenasToHide[0].activeSelf);
        for (int i = 1; i <= 6; i++)
        {
            // Each right sign lets the next frame pass and hides the one before it.
            jutso.contaEconfere(i);
            jutso.passaFrame(jutso.cenasToHide[i]);
            Assert.True(jutso.cenasToHide[i].activeSelf);
            Assert.False(jutso.cenasToHide[i - 1].activeSelf);
        }
        // The end comes about a second after the sixth sign: at 0.9 s the first challenge still
        // shows, and by 1.1 s the game has ended.
        Engine.Run(0.9f);
        Assert.Equal(0, Jogo.Mostrando);
        Engine.Run(0.2f);
        Assert.Equal("End", Jogo.Cena);

        jutso = Jogo.Desafio().AddComponent<InterativaJutso>();
        Engine.Run(0.1f);
        // A first sign of 2 fails.
        jutso.contaEconfere(2);
        Assert.Equal("Fail", Jogo.Cena);
    }

    [Fact]
    public void MazesSucceedAtTheGoalAndFailOnObstacles()
    {
        var d = Jogo.Quiz(3);
        var meta = Jogo.Colisor(d[0], "meta");
        // The obstacle and the goal belong to the first challenge, but the players of all three
        // touch them.
        var obstaculo = Jogo.Colisor(d[0], "parede", "Obstaculo");
        var animacao = Jogo.Colisor(d[0], "Animacao");
        var jogadores = new[] { Jogo.Filho(d[0], "jogador0"), Jogo.Filho(d[1], "jogador1"), Jogo.Filho(d[2], "jogador2") };
        jogadores[0].AddComponent<InterativaLabirinto>();
        jogadores[1].AddComponent<InterativaLabirinto1>();
        jogadores[2].AddComponent<InterativaLabirintoComAnimacao>();
        Engine.Run(0.1f);
        for (int i = 0; i < 3; i++)
        {
            Jogo.Toca(jogadores[i], obstaculo);
            Assert.Equal("Fail", Jogo.Cena);
            Jogo.Volta();
            // After a failure the same maze shows again, with index i.
            Assert.Equal(i, Jogo.Mostrando);
            if (i == 2)
            {
                // Only the animated maze also fails on Animacao.
                Jogo.Toca(jogadores[i], animacao);
                Assert.Equal("Fail", Jogo.Cena);
            }
            Jogo.Toca(jogadores[i], meta);
        }
        Assert.Equal("End", Jogo.Cena);
    }

    [Fact]
    public void BladesClickedInTimeSucceedOneLeftFails()
    {
        var laminas = Laminas();
        foreach (var lamina in laminas)
        {
            lamina.SendMessage("OnMouseDown");
        }
        Assert.Equal("End", Jogo.Cena);
        // Once the game has ended, the blade timer no longer fails it.
        Engine.Run(4);
        Assert.Equal("End", Jogo.Cena);

        laminas = Laminas();
        for (int i = 0; i < 3; i++)
        {
            laminas[i].SendMessage("OnMouseDown");
        }
        // With tempoParaFail 3, the failure comes about 3 s after start: at 0.1 + 2.8 = 2.9 s it
        // is still the game, and at 3.1 s it has failed.
        Engine.Run(2.8f);
        Assert.Equal("Jogo", Jogo.Cena);
        Engine.Run(0.2f);
        Assert.Equal("Fail", Jogo.Cena);
    }

    static GameObject[] Laminas()
    {
        var d = Jogo.Desafio();
        var laminas = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            laminas[i] = Jogo.Filho(d, "lamina" + i);
            laminas[i].AddComponent<InterativaLaminas>().tempoParaFail = 3;
        }
        Engine.Run(0.1f);
        return laminas;
    }

    [Fact]
    public void BriefcaseOpensWithTheRightKeysInTheirSlots()
    {
        var maleta = Maleta();
        // A key for slot 2 before slot 0 is ignored, so the slots fill only in order.
        maleta.insereTecla2("9");
        Assert.Equal("", maleta.meuTexto2.text);
        maleta.insereTecla("7");
        maleta.insereTecla1("3");
        maleta.insereTecla2("9");
        maleta.insereTecla3("1");
        Assert.Equal("End", Jogo.Cena);

        maleta = Maleta();
        maleta.insereTecla("7");
        // A wrong key fails as soon as it is typed.
        maleta.insereTecla1("4");
        Assert.Equal("Fail", Jogo.Cena);
    }

    static InterativaMaleta Maleta()
    {
        var d = Jogo.Desafio();
        var maleta = d.AddComponent<InterativaMaleta>();
        maleta.meuTexto = Jogo.Filho(d, "slot0").AddComponent<Text>();
        maleta.meuTexto1 = Jogo.Filho(d, "slot1").AddComponent<Text>();
        maleta.meuTexto2 = Jogo.Filho(d, "slot2").AddComponent<Text>();
        maleta.meuTexto3 = Jogo.Filho(d, "slot3").AddComponent<Text>();
        maleta.palavraChave = "7";
        maleta.palavraChave1 = "3";
        maleta.palavraChave2 = "9";
        maleta.palavraChave3 = "1";
        Engine.Run(0.1f);
        return maleta;
    }

    [Fact]
    public void SevenPiecesAssembleThePuzzle()
    {
        var d = Jogo.Desafio();
        var pecas = new GameObject[7];
        for (int i = 0; i < 7; i++)
        {
            pecas[i] = Jogo.Filho(d, "peca" + i);
            pecas[i].AddComponent<InterativaMontaEnigma>();
        }
        Engine.Run(0.1f);
        // A piece counts once.
        pecas[0].SendMessage("OnMouseDown");
        pecas[0].SendMessage("OnMouseDown");
        for (int i = 1; i < 7; i++)
        {
            pecas[i].SendMessage("OnMouseDown");
        }
        // The end comes 1.4 to 1.6 s after the seventh piece.
        Engine.Run(1.4f);
        Assert.Equal(0, Jogo.Mostrando);
        Engine.Run(0.2f);
        Assert.Equal("End", Jogo.Cena);
    }

    [Fact]
    public void RelateInOrderMovesTheHighlightDown()
    {
        var d = Jogo.Desafio();
        var relacione = d.AddComponent<InterativaRelacione>();
        relacione.retangulo = Retangulo(d);
        Engine.Run(0.1f);
        // Answer 2 before answer 1 fails.
        relacione.ReceiveName(2);
        Assert.Equal("Fail", Jogo.Cena);

        var desafios = Jogo.Quiz(2);
        relacione = desafios[0].AddComponent<InterativaRelacione>();
        relacione.retangulo = Retangulo(desafios[0]);
        var diferente = desafios[1].AddComponent<InterativaRelacionediferente>();
        diferente.retangulo = Retangulo(desafios[1]);
        Engine.Run(0.1f);
        for (int i = 1; i <= 4; i++)
        {
            relacione.ReceiveName(i);
            // Each right answer moves the highlight down 81: y is 73 after the first and -170
            // after the fourth.
            Assert.Equal(154 - 81 * i, relacione.retangulo.transform.position.y);
        }
        relacione.ReceiveName(5);
        // The fifth answer finishes the first challenge and shows the second.
        Assert.Equal(1, Jogo.Mostrando);
        for (int i = 1; i <= 3; i++)
        {
            diferente.ReceiveName(i);
        }
        // After three answers, the other variant's highlight stands at x -81, y -170. The fourth
        // answer ends the game.
        Assert.Equal("(-81.00, -170.00, 0.00)", diferente.retangulo.transform.position.ToString());
        diferente.ReceiveName(4);
        Assert.Equal("End", Jogo.Cena);
    }

    static GameObject Retangulo(GameObject desafio)
    {
        return Jogo.Filho(Jogo.Filho(desafio, "painel"), "retangulo");
    }

    [Fact]
    public void ReachingSaskeNeedsTheShield()
    {
        var d = Jogo.Desafio();
        var naru = Jogo.Filho(d, "Naru");
        var corrida = naru.AddComponent<InterativaRunningNaru>();
        corrida.shield = Jogo.Filho(naru, "shield");
        corrida.shield.SetActive(false);
        var saske = Jogo.Colisor(d, "Saske");
        Engine.Run(0.1f);
        // Reaching Saske without the shield fails, and so does hitting an obstacle.
        Jogo.Toca(naru, saske);
        Assert.Equal("Fail", Jogo.Cena);
        Jogo.Volta();
        Jogo.Toca(naru, Jogo.Colisor(d, "pedra", "Obstaculo"));
        Assert.Equal("Fail", Jogo.Cena);
        Jogo.Volta();
        corrida.shield.SetActive(true);
        Jogo.Toca(naru, saske);
        Assert.Equal("End", Jogo.Cena);
    }

    [Fact]
    public void ThreeTalentFramesSucceed()
    {
        var d = Jogo.Desafio();
        var talento = d.AddComponent<InterativaTalento>();
        talento.somenumero = Jogo.Filho(d, "numero");
        Engine.Run(0.1f);
        talento.zeraEvaiFail();
        Assert.Equal("Fail", Jogo.Cena);
        Jogo.Volta();
        talento.passaFrame();
        talento.passaFrame();
        // After two frames the number is hidden and the game is still running. The third frame
        // ends it.
        Assert.False(talento.somenumero.activeSelf);
        Assert.Equal("Jogo", Jogo.Cena);
        talento.passaFrame();
        Assert.Equal("End", Jogo.Cena);
    }

    [Fact]
    public void TheKeyboardWordFollowsTheLanguage()
    {
        var d = Jogo.Quiz(2);
        var teclados = new[] { Teclado(d[0]), Teclado(d[1]) };
        Engine.Run(0.1f);
        LeanLocalization.CurrentLanguage = "Portugues";
        foreach (var teclado in teclados)
        {
            foreach (var letra in "GATO")
            {
                teclado.insereTecla(letra.ToString());
            }
            teclado.confere();
            // Only the first keyboard is checked in Portuguese. The second is checked in English,
            // where GATO is wrong because the word is CAT.
            LeanLocalization.CurrentLanguage = "English";
        }
        Assert.Equal(1, Jogo.Mostrando);
        Assert.Equal("Fail", Jogo.Cena);
    }

    static InterativaTeclado Teclado(GameObject desafio)
    {
        var teclado = desafio.AddComponent<InterativaTeclado>();
        teclado.meuTexto = Jogo.Filho(desafio, "texto").AddComponent<Text>();
        teclado.palavraChave = "GATO";
        teclado.palavraChaveEnglish = "CAT";
        return teclado;
    }

    [Fact]
    public void IronManMovesAndSavesInTime()
    {
        var ironMan = IronMan();
        var direita = Jogo.Filho(ironMan.transform.parent.gameObject, "btright");
        var esquerda = Jogo.Filho(ironMan.transform.parent.gameObject, "btleft");
        foreach (var botao in new[] { direita, esquerda })
        {
            var move = botao.AddComponent<MoveIronManDireita>();
            move.botao = botao;
            move.ironMan = ironMan;
            move.velocidade = 5;
        }
        Engine.Run(0.1f);
        for (int i = 0; i < 3; i++)
        {
            direita.SendMessage("OnMouseOver");
        }
        esquerda.SendMessage("OnMouseOver");
        // Three steps right and one left, at a velocidade of 5, leave x at 10.
        Assert.Equal("(10.00, -55.00, 0.00)", ironMan.transform.position.ToString());
        Jogo.Toca(ironMan, Jogo.Colisor(ironMan.transform.parent.gameObject, "energia"));
        Assert.Equal("End", Jogo.Cena);
        // After the energy is reached, the timer never fails the game.
        Engine.Run(25);
        Assert.Equal("End", Jogo.Cena);

        ironMan = IronMan();
        // An unsaved Iron Man fails at about 24 s: 23.9 s is still the game, and 24.1 s is the
        // Fail scene.
        Engine.Run(23.9f);
        Assert.Equal("Jogo", Jogo.Cena);
        Engine.Run(0.2f);
        Assert.Equal("Fail", Jogo.Cena);
        Jogo.Volta();
        // Touching a nave fails.
        Jogo.Toca(ironMan, Jogo.Colisor(ironMan.transform.parent.gameObject, "nave", "naves"));
        Assert.Equal("Fail", Jogo.Cena);
    }

    static GameObject IronMan()
    {
        var ironMan = Jogo.Filho(Jogo.Desafio(), "IronMan");
        ironMan.AddComponent<IronManSalva>();
        return ironMan;
    }

    [Fact]
    public void KryptoniteGivesOneResult()
    {
        var d = Jogo.Quiz(2);
        var kripto = d[0].AddComponent<Kriptosuperman>();
        Engine.Run(1);
        // Pressed at 1 s, the result comes about 3 s later: at 3.9 s the first challenge still
        // shows, and at 4.1 s the next one does.
        kripto.confereOrdem(1);
        Engine.Run(2.9f);
        Assert.Equal(0, Jogo.Mostrando);
        Engine.Run(0.2f);
        Assert.Equal(1, Jogo.Mostrando);
        // The challenge played again in the same session.
        kripto = d[1].AddComponent<Kriptosuperman>();
        Engine.Run(1);
        kripto.confereOrdem(1);
        Engine.Run(7);
        Assert.Equal("End", Jogo.Cena);
        // Vezes counts printed lines. Here no Fail scene was loaded.
        Assert.Equal(0, Jogo.Vezes("LoadScene Fail"));

        kripto = Jogo.Quiz(2)[0].AddComponent<Kriptosuperman>();
        Engine.Run(4);
        // Pressed at 4 s, the challenge fails by 6.1 s, and the quiz does not move on afterwards.
        kripto.confereOrdem(1);
        Engine.Run(2.1f);
        Assert.Equal("Fail", Jogo.Cena);
        Engine.Run(2);
        Assert.Equal(0, Jogo.Mostrando);
    }

    [Fact]
    public void TheFourthErrorShowsTheTutorial()
    {
        var d = Jogo.Desafio();
        var pegadinha = d.AddComponent<PegadinhaComTutorial>();
        pegadinha.tutorial = Jogo.Filho(d, "tutorial");
        pegadinha.tutorial.SetActive(false);
        Engine.Run(0.1f);
        for (int i = 0; i < 4; i++)
        {
            Jogo.Volta();
            pegadinha.GoFaileTutorial();
        }
        // The first three errors load the Fail scene. The fourth stays in the game and shows the
        // tutorial instead.
        Assert.Equal(3, Jogo.Vezes("LoadScene Fail"));
        Assert.Equal("Jogo", Jogo.Cena);
        Assert.True(pegadinha.tutorial.activeSelf);
    }

    [Fact]
    public void SummonIntoSlot2ThenSlot1ThenSlot3()
    {
        GameObject[] cartas, slots;
        Invocacao(out cartas, out slots);
        Jogo.Toca(cartas[0], slots[1]);
        // A summoned card loses DragAndDrop, so it cannot be dragged again.
        Assert.Null(cartas[0].GetComponent<DragAndDrop>());
        Jogo.Toca(cartas[1], slots[0]);
        Jogo.Toca(cartas[2], slots[2]);
        // The end comes about 2 s after the third summon.
        Engine.Run(1.9f);
        Assert.Equal(0, Jogo.Mostrando);
        Engine.Run(0.2f);
        Assert.Equal("End", Jogo.Cena);

        Invocacao(out cartas, out slots);
        Jogo.Toca(cartas[1], slots[0]);
        // The Slot1 card fails before Slot2 is filled, and so does the Slot2 card dropped into
        // Slot1.
        Assert.Equal("Fail", Jogo.Cena);
        Jogo.Volta();
        Jogo.Toca(cartas[0], slots[0]);
        Assert.Equal("Fail", Jogo.Cena);
    }

    /// <summary>
    /// The cards for Slot2, Slot1 and Slot3, each pointing at the next, and the three slots.
    /// </summary>
    static void Invocacao(out GameObject[] cartas, out GameObject[] slots)
    {
        var d = Jogo.Desafio();
        var nomes = new[] { "Slot2", "Slot1", "Slot3" };
        cartas = new GameObject[3];
        slots = new GameObject[3];
        var invocar = new YugiohInvocar[3];
        for (int i = 0; i < 3; i++)
        {
            // The slots carry "Obstaculo" and a BoxCollider2D, like the targets of the other drag
            // challenges.
            slots[i] = Jogo.Filho(d, "Slot" + (i + 1), "Obstaculo");
            slots[i].AddComponent<BoxCollider2D>();
            cartas[i] = Jogo.Filho(d, "carta" + i);
            cartas[i].AddComponent<DragAndDrop>();
            invocar[i] = cartas[i].AddComponent<YugiohInvocar>();
            invocar[i].itselfname = nomes[i];
        }
        // Each card points at the next: Slot2 at the Slot1 card, and Slot1 at a dragao and at the
        // Slot3 card.
        invocar[0].dragon = cartas[1];
        invocar[1].dragon = Jogo.Filho(d, "dragao");
        invocar[1].caveira = cartas[2];
        Engine.Run(0.1f);
    }

    [Fact]
    public void ThirtyClicksPutOutTheFire()
    {
        var fogo = Animado<apagafogo>("fogo");
        for (int i = 0; i < 30; i++)
        {
            fogo.SendMessage("OnMouseDown");
        }
        // Thirty clicks trigger dispara2 once, and the end follows about a second later.
        Assert.Equal(1, Jogo.Vezes("animacao1: dispara2"));
        Engine.Run(0.9f);
        Assert.Equal(0, Jogo.Mostrando);
        Engine.Run(0.2f);
        Assert.Equal("End", Jogo.Cena);
        Engine.Run(25);
        Assert.Equal("End", Jogo.Cena);

        fogo = Animado<apagafogo>("fogo");
        for (int i = 0; i < 29; i++)
        {
            fogo.SendMessage("OnMouseDown");
        }
        // Twenty-nine clicks are not enough: at 0.1 + 24.8 = 24.9 s it is still the game, and at
        // 25.1 s it has failed.
        Engine.Run(24.8f);
        Assert.Equal("Jogo", Jogo.Cena);
        Engine.Run(0.2f);
        Assert.Equal("Fail", Jogo.Cena);
    }

    /// <summary>
    /// One challenge, with a T on an object named nome whose animacao and animacao1 are Animators.
    /// </summary>
    static GameObject Animado<T>(string nome) where T : MonoBehaviour, new()
    {
        var d = Jogo.Desafio();
        var objeto = Jogo.Filho(d, nome);
        // The fields exist only on T, so dynamic sets them at run time. The Animators are added
        // after both objects are assigned.
        dynamic script = objeto.AddComponent<T>();
        script.animacao = Jogo.Filho(d, "animacao");
        script.animacao1 = Jogo.Filho(d, "animacao1");
        script.animacao.AddComponent<Animator>();
        script.animacao1.AddComponent<Animator>();
        Engine.Run(0.1f);
        return objeto;
    }

    [Fact]
    public void CyclopsHitsThreeTimesOnTheRight()
    {
        var bt = Animado<btciclope>("bt").GetComponent<btciclope>();
        var d = bt.transform.parent.gameObject;
        var alvo = Jogo.Filho(d, "alvo");
        alvo.AddComponent<ciclopscript>();
        var bola = Jogo.Filho(d, "bola");
        bola.AddComponent<ciclopeballcolider>();
        Jogo.Toca(alvo, Jogo.Colisor(d, "erro", "miss"));
        // A shot while the target touches "miss" fails. The ball hitting the house fails too.
        bt.shoot(alvo);
        Assert.Equal("Fail", Jogo.Cena);
        Jogo.Volta();
        Jogo.Toca(bola, Jogo.Colisor(d, "house"));
        Assert.Equal("Fail", Jogo.Cena);
        Jogo.Volta();
        Jogo.Toca(alvo, Jogo.Colisor(d, "right"));
        // Three shots with the target on the right end the game about 2 s later.
        for (int i = 0; i < 3; i++)
        {
            bt.shoot(alvo);
        }
        Engine.Run(1.9f);
        Assert.Equal("Jogo", Jogo.Cena);
        Engine.Run(0.2f);
        Assert.Equal("End", Jogo.Cena);
    }

    [Fact]
    public void AParachuteClickInTimeSaves()
    {
        var paraquedas = Animado<paraquedas>("paraquedas");
        Engine.Run(6.4f);
        // The click at 6.5 s saves, and the game ends about 2 s later.
        paraquedas.SendMessage("OnMouseDown");
        Engine.Run(1.9f);
        Assert.Equal(0, Jogo.Mostrando);
        Assert.Equal("Jogo", Jogo.Cena);
        Engine.Run(0.2f);
        Assert.Equal("End", Jogo.Cena);
        Engine.Run(6);
        Assert.Equal("End", Jogo.Cena);

        Animado<paraquedas>("paraquedas");
        // Without a click the game fails near 8 s: 7.9 s is still the game, and 8.1 s is the Fail
        // scene.
        Engine.Run(7.8f);
        Assert.Equal("Jogo", Jogo.Cena);
        Engine.Run(0.2f);
        Assert.Equal("Fail", Jogo.Cena);
    }
}
