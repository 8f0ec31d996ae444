/*
 * Three-step summoning puzzle in which each card carries its own step flags. Touching an
 * Obstaculo-tagged slot whose box collider is named itselfname works only at the card's current
 * step. Slot2 places this card and enables dragon's second step, Slot1 moves this card and dragon
 * and enables caveira's third step, and Slot3 waits two seconds before advancing the quiz. Any
 * other Obstaculo contact fails.
 */
using UnityEngine;
using System.Collections;

public class YugiohInvocar : MonoBehaviour
{

    public bool primeiraJogada = true;
    public string itselfname;
    public bool segundaJogada;
    public bool terceiraJogada;
    
    public GameObject dragon;
    public GameObject caveira;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Obstaculo"))
        {
            if (col.GetComponent<BoxCollider2D>().name == itselfname)
            {
                if (itselfname == "Slot2" && primeiraJogada)
                {
                    // Removing DragAndDrop locks the card in place, and destroying the slot's
                    // collider stops that slot from triggering again.
                    Destroy(gameObject.GetComponent<DragAndDrop>());
                    gameObject.transform.position = new Vector3(0.3f, -1f, 0);
                    Destroy(col);
                    dragon.GetComponent<YugiohInvocar>().setSegundaJogada();

                }
                else if (itselfname == "Slot1" && segundaJogada)
                {
                    Destroy(gameObject.GetComponent<DragAndDrop>());
                    gameObject.transform.position = new Vector3(0.3f, 2.4f, 0);
                    dragon.transform.position = new Vector3(7.6f, 2.7f, 0);
                    Destroy(col);
                    caveira.GetComponent<YugiohInvocar>().setTerceiraJogada();
                }
                else if (itselfname == "Slot3" && terceiraJogada)
                {
                    Destroy(gameObject.GetComponent<DragAndDrop>());
                    gameObject.transform.position = col.gameObject.transform.position;

                    StartCoroutine("Win");


                }
                else
                {
                    GameQuizManager.instance.GoFail();
                }
            }
            else
            {
                GameQuizManager.instance.GoFail();
            }
        }

    }

    /// <summary>
    /// Called on another card to make it the one allowed to take the next slot.
    /// </summary>
    public void setSegundaJogada()
    {
        primeiraJogada = false;
        segundaJogada = true;
    }

    public void setTerceiraJogada()
    {
        primeiraJogada = false;
        segundaJogada = false;
        terceiraJogada = true;
    }

    IEnumerator Win()
    {
        yield return new WaitForSeconds(2);
        GameQuizManager.instance.GoSuccess();
    }

}
