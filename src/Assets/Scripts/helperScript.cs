/*
 * Button handlers that either load FirstScene or open one of three fixed external pages with
 * Application.OpenURL.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class helperScript : MonoBehaviour
{

    public void Plus ()
    {
        SceneManager.LoadScene("FirstScene");
    }

    public void Rate ()
    {
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.wastelandclicker");
    }

    public void RateVK ()
    {
       Application.OpenURL("https://vk.com/example_studio");
    }
    public void pocket ()
    {
       Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.pocketgame");
    }
}
