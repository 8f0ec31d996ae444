/*
 * Loads the scene whose name is passed in, directly through SceneManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeSceneOutSide : MonoBehaviour {

	public void changeScene(string nomeScene){
		SceneManager.LoadScene (nomeScene);
	}

}
