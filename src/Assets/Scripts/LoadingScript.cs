/*
 * Shows a random splash image, then after five seconds loads either the main scene or the intro
 * scene, depending on a saved flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingScript : MonoBehaviour
{
    public Image mainImage;
    public Sprite Image0, Image1, Image2, Image3, Image4;

    void Awake()
    {
        // Integer Range excludes 5, so a is 0 to 4 and each sprite has an equal chance.
        int a = Random.Range(0, 5);
        if(a == 0)
        {
           mainImage.sprite = Image0; 
        }
        if(a == 1)
        {
           mainImage.sprite = Image1; 
        }
        if(a == 2)
        {
           mainImage.sprite = Image2; 
        }
        if(a == 3)
        {
           mainImage.sprite = Image3; 
        }
        if(a == 4)
        {
           mainImage.sprite = Image4; 
        }
    }
    
    
    void Start()
    {
        // A missing key reads as 0, which sends the player to Razbor.
        AllArg.starter = PlayerPrefs.GetInt("saveStarter");
    }

    
    void Update()
    {
        // Schedules Sec only when none is pending, so the five-second countdown starts on the
        // first frame and is not restarted.
        if(!IsInvoking("Sec")) { Invoke("Sec", 5f); }
               
    }

    void Sec ()
    {
      if(AllArg.starter == 1)
      {
      print("FirstScene");
      SceneManager.LoadScene("FirstScene");
      }else
      {
        print("Разбор");
        SceneManager.LoadScene("Razbor");
      }
    }
}
