using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in's world is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A new play session with a quiz around challenges set up as the editor would: a GameQuizManager
/// and its questionBoard, a root whose children are the challenges, hidden until the quiz shows them.
/// </summary>
static class Jogo
{
    static StringWriter log;
    static GameObject board;

    public static GameObject[] Quiz(int desafios)
    {
        Engine.Reset();
        Console.SetOut(log = new StringWriter());
        SceneManager.LoadScene("Jogo");
        board = new GameObject("board");
        new GameObject("Quiz").AddComponent<GameQuizManager>().questionBoard = board;
        var lista = new GameObject[desafios];
        for (int i = 0; i < desafios; i++)
        {
            lista[i] = Filho(board, "desafio" + i);
            lista[i].SetActive(false);
        }
        return lista;
    }

    /// <summary>
    /// One challenge, so its success loads "End".
    /// </summary>
    public static GameObject Desafio()
    {
        return Quiz(1)[0];
    }

    public static GameObject Filho(GameObject pai, string nome, string tag = "Untagged")
    {
        var filho = new GameObject(nome) { tag = tag };
        filho.transform.parent = pai.transform;
        return filho;
    }

    /// <summary>
    /// A child with both colliders, the way the trigger objects are set up.
    /// </summary>
    public static GameObject Colisor(GameObject pai, string nome, string tag = "Untagged")
    {
        var colisor = Filho(pai, nome, tag);
        colisor.AddComponent<BoxCollider2D>();
        colisor.AddComponent<PolygonCollider2D>();
        return colisor;
    }

    /// <summary>
    /// The engine's message when quem's collider meets outro's.
    /// </summary>
    public static void Toca(GameObject quem, GameObject outro)
    {
        quem.SendMessage("OnTriggerEnter2D", outro.GetComponent<Collider2D>());
    }

    /// <summary>
    /// Back to the game after a failure; the quiz is kept.
    /// </summary>
    public static void Volta()
    {
        SceneManager.LoadScene("Jogo");
    }

    public static string Cena { get { return SceneManager.GetActiveScene().name; } }

    /// <summary>
    /// The index of the challenge that shows, or -1.
    /// </summary>
    public static int Mostrando
    {
        get
        {
            for (int i = 0; i < board.transform.childCount; i++)
            {
                if (board.transform.GetChild(i).gameObject.activeSelf)
                {
                    return i;
                }
            }
            return -1;
        }
    }

    public static string Log { get { return log.ToString(); } }

    /// <summary>
    /// How many lines of the log hold trecho.
    /// </summary>
    public static int Vezes(string trecho)
    {
        return Log.Split('\n').Count(linha => linha.Contains(trecho));
    }
}
