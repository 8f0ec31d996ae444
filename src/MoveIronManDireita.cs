using UnityEngine;

/// <summary>
/// While the pointer hovers over this object, each frame shifts the shared novoX by velocidade in
/// the direction named by botao. It then places ironMan at (novoX, -55) in its parent's space.
/// </summary>
public class MoveIronManDireita : MonoBehaviour {

	// Use this for initialization
    private static int novoX = 0;
    public GameObject ironMan;
    public GameObject botao;
    public int velocidade;
	void Start () {
        
        novoX = 0;
	}

    void OnMouseOver()
    {
        
        if(botao.name == "btright"){
            novoX+=velocidade;
            ironMan.transform.position = ironMan.transform.parent.TransformPoint(novoX, -55, 0);
        }
        else if(botao.name == "btleft"){
            novoX-=velocidade;
            ironMan.transform.position = ironMan.transform.parent.TransformPoint(novoX, -55, 0);
        }
    }
}
