// The start: it does the engine's part, as Unity would. It creates the first scene with the game's
// classes, lets time pass, plays as a player would and prints what happens.
using System;
using System.Collections.Generic;
using Lean.Localization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

class Program
{
    static GameObject board;
    static string mostrando;

    static void Main()
    {
        // The scene is loaded before any object is made, so every object below belongs to the game
        // scene.
        SceneManager.LoadScene("Jogo");
        LeanLocalization.CurrentLanguage = "Portugues";
        // BoasVindas has a {0} slot that SetArg fills with the player's name below. Without the
        // phrase, the title would keep its own text.
        LeanLocalization.Phrases["BoasVindas"] = new List<LeanTranslation>
        {
            new LeanTranslation { Language = "Portugues", Text = "Bem-vindo, {0}!" },
            new LeanTranslation { Language = "English", Text = "Welcome, {0}!" }
        };

        board = new GameObject("questionBoard");
        // The challenges are made as children of this board, which is the board Passa reads.
        new GameObject("GameQuizManager").AddComponent<GameQuizManager>().questionBoard = board;
        var ordem = Filho(board, "InterativaCliqueEmOrdem");
        var botoes = new InterativaCliqueEmOrdem[5];
        for (int i = 0; i < botoes.Length; i++)
        {
            botoes[i] = Filho(ordem, "botao" + (i + 1)).AddComponent<InterativaCliqueEmOrdem>();
        }
        var teclado = Filho(board, "InterativaTeclado").AddComponent<InterativaTeclado>();
        teclado.meuTexto = Filho(teclado.gameObject, "palavra").AddComponent<Text>();
        teclado.palavraChave = "GATO";
        teclado.palavraChaveEnglish = "CAT";
        var laminas = Filho(board, "InterativaLaminas");
        var blades = new GameObject[4];
        for (int i = 0; i < blades.Length; i++)
        {
            blades[i] = Filho(laminas, "lamina" + (i + 1));
            blades[i].AddComponent<InterativaLaminas>().tempoParaFail = 5;
        }
        // All three challenges start hidden, so the first Passa prints whichever one the game
        // chooses to show.
        foreach (var desafio in new[] { ordem, teclado.gameObject, laminas })
        {
            desafio.SetActive(false);
        }
        new GameObject("Ads").AddComponent<Ads>();
        new GameObject("MostraAd").AddComponent<MostraAd>();
        var titulo = new GameObject("titulo");
        titulo.AddComponent<Text>();
        var textoArgs = titulo.AddComponent<LeanLocalizedTextArgs>();
        textoArgs.PhraseName = "BoasVindas";

        // Time passes before any input, so the components have started before anything is pressed.
        Passa(0.1f);
        textoArgs.SetArg("Ana", 0);
        Console.WriteLine("titulo: " + titulo.GetComponent<Text>().text);

        Console.WriteLine("> the player presses button 2 first");
        // Pressing out of order loads the Fail scene at once.
        botoes[1].confereOrdem(2);
        Passa(0.1f);
        Console.WriteLine("> the player presses the Fail scene's button back to the game");
        // Loading the game scene again keeps the quiz on the same challenge, so the order
        // challenge shows again.
        new GameObject("voltar").AddComponent<baseChangeScene>().changeScene("Jogo");
        Passa(0.1f);

        Console.WriteLine("> the player presses buttons 1 to 5");
        for (int i = 0; i < botoes.Length; i++)
        {
            // The numbers must go from 1 to 5 in order. The earlier failure set the count back, so
            // 1 is accepted again.
            botoes[i].confereOrdem(i + 1);
        }
        Passa(0.1f);
        Console.WriteLine("> the player types GATO");
        foreach (var letra in "GATO")
        {
            teclado.insereTecla(letra.ToString());
        }
        teclado.confere();
        Passa(1);
        Console.WriteLine("> the player clicks the four blades");
        foreach (var lamina in blades)
        {
            lamina.SendMessage("OnMouseDown");
        }
        // Six seconds outlast a tempoParaFail of 5. With all four blades clicked, the game stays
        // at the end and does not fail.
        Passa(6);
    }

    static GameObject Filho(GameObject pai, string nome)
    {
        var filho = new GameObject(nome);
        filho.transform.parent = pai.transform;
        return filho;
    }

    /// <summary>
    /// Lets time pass, then prints the challenge that shows when it changed.
    /// </summary>
    static void Passa(float segundos)
    {
        Engine.Run(segundos);
        // This is printed when no child of the board is active.
        string agora = "nothing";
        for (int i = 0; i < board.transform.childCount; i++)
        {
            // When more than one child is active, the last one wins.
            if (board.transform.GetChild(i).gameObject.activeSelf)
            {
                agora = board.transform.GetChild(i).name;
            }
        }
        if (agora != mostrando)
        {
            // A line is printed only on a change, so a wait that changes nothing prints nothing.
            Console.WriteLine("showing: " + (mostrando = agora));
        }
    }
}
