using UnityEngine;
using UnityEngine.UI;
using Lean.Localization;


/// <summary>
/// On-screen keyboard: insereTecla appends each key to meuTexto, and confere compares the whole
/// text with palavraChave under Portugues or palavraChaveEnglish under English. Under any other
/// language confere does nothing.
/// </summary>
public class InterativaTeclado : MonoBehaviour {

    public Text meuTexto;
    public string palavraChave;
    public string palavraChaveEnglish;

    public void insereTecla(string tecla)
    {
        // Keys only append; nothing in this class clears meuTexto between attempts.
        meuTexto.text += tecla;
    }

    public void confere()
    {
        if (LeanLocalization.CurrentLanguage == "Portugues")
        {
            if (meuTexto.text == palavraChave)
            {

                GameQuizManager.instance.GoSuccess();

            }
            else
            {
                GameQuizManager.instance.GoFail();

            }
        }
        else if (LeanLocalization.CurrentLanguage == "English")
        {
            if (meuTexto.text == palavraChaveEnglish)
            {

                GameQuizManager.instance.GoSuccess();

            }
            else
            {
                GameQuizManager.instance.GoFail();

            }
        }
    }
}
