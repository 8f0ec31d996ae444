/*
 * Keeps one persistent quiz controller that shows the children of questionBoard one at a time.
 * Start shows the first child, and each GoSuccess hides all children and activates the next one.
 * After the last child it loads the End scene; GoFail loads the Fail scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameQuizManager : MonoBehaviour {

    public static GameQuizManager instance;
    public GameObject questionBoard;
    int questionIndex = -1;
    

    void Awake()
    {
        // A later duplicate destroys its own object and returns, so the surviving instance keeps
        // its progress.
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
        DontDestroyOnLoad(questionBoard);
    }

    // Use this for initialization
    public void Start () {
        NextQuestion();
    }

    public void GoFail()
    {
        SceneManager.LoadScene("Fail");
    }

    public void GoSuccess()
    {
        NextQuestion();
    }

    void NextQuestion()
    {
        hideQuestion();

        // questionIndex starts at -1, so the first call from Start lands on child 0; with three
        // children, the fourth call reaches 3 and ends the quiz.
        questionIndex++;

        if (questionIndex < questionBoard.transform.childCount)
        {
            questionBoard.transform.GetChild(questionIndex).gameObject.SetActive(true);
        }
        else
        {
            EndQuiz();
        }
    }

    void EndQuiz()
    {
        SceneManager.LoadScene("End");
    }

    void hideQuestion()
    {
        for (int i = 0; i < questionBoard.transform.childCount; i++)
        {
            questionBoard.transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    public void GoOtherScene(string nomeScene)
    {
        SceneManager.LoadScene(nomeScene);
    }
}
