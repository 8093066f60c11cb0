/*
 * Loads either the FirstScene or the pipboy scene when one of its public methods is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneCollectebles : MonoBehaviour
{
	public void MainScene()
	{
		SceneManager.LoadScene("FirstScene");
	}

	public void pipboyScene()
	{
		SceneManager.LoadScene("pipboy");
	}
}
