/*
 * Runs the backpack shop the same way as the armor shop. Each frame it shows the cup count, saves
 * the shared bag and reveals cumulative sale markers. The buy methods check price, level and
 * ownership before replacing the bag's name and slot count.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class bagPackScript : MonoBehaviour
{
    public AudioClip sound1;
    public AudioClip sound2;

    public Text cupsT;

    
    public GameObject SumkaSellObj1;
    public GameObject SumkaSellObj2;
    public GameObject SumkaSellObj3;

    // Update is called once per frame
    void Update()
    {
        reload();
    }

    private void reload()
    {
        // Appending an empty string turns the integer into its text.
        cupsT.text = AllArg.cups + string.Empty;
        PlayerPrefs.SetString("myBag", JsonUtility.ToJson(AllClassE.bag));
        // Owning tier k turns on markers 1 through k, and the starting bag matches none, so the
        // markers stay unchanged.
        if (AllClassE.bag.name == "Школьный портфель")
        {
            SumkaSellObj1.SetActive(true);
            SumkaSellObj2.SetActive(false);
            SumkaSellObj3.SetActive(false);
        }
        if (AllClassE.bag.name == "Военный рюкзак")
        {
            SumkaSellObj1.SetActive(true);
            SumkaSellObj2.SetActive(true);
            SumkaSellObj3.SetActive(false);
        }
        if (AllClassE.bag.name == "Походная сумка")
        {
            SumkaSellObj1.SetActive(true);
            SumkaSellObj2.SetActive(true);
            SumkaSellObj3.SetActive(true);
        }
    }

    public void buyPack1()
    {
        // For example, 1000 cups at level 2 leaves 200 cups and gives 10 slots. A failed check
        // only plays the failure clip and changes nothing.
        if (AllArg.cups >= 800 && AllClassE.bag.name != "Школьный портфель" && AllArg.lvl>=2)
        {
            AllArg.cups = AllArg.cups - 800;
            AllClassE.bag.replace("Школьный портфель", 10);
            soundFunc1();

        }
        else
        {
            soundFunc2();
        }
    }
    public void buyPack2()
    {
        if (AllArg.cups >= 1500 && AllClassE.bag.name != "Военный рюкзак" && AllArg.lvl >= 4)
        {
            AllArg.cups = AllArg.cups - 1500;
            AllClassE.bag.replace("Военный рюкзак", 18);
            soundFunc1();

        }
        else
        {
            soundFunc2();
        }
    }
    public void buyPack3()
    {
        if (AllArg.cups >= 3500 && AllClassE.bag.name != "Походная сумка" && AllArg.lvl >= 8)
        {
            AllArg.cups = AllArg.cups - 3500;
            // The largest bag gives 40 slots for 3500 cups at level 8.
            AllClassE.bag.replace("Походная сумка", 40);
            soundFunc1();
        }
        else
        {
            soundFunc2();
        }
    }
    private void soundFunc1()
    {
        gameObject.GetComponent<AudioSource>().clip = sound1;
        gameObject.GetComponent<AudioSource>().Play();
    }
    private void soundFunc2()
    {
        gameObject.GetComponent<AudioSource>().clip = sound2;
        gameObject.GetComponent<AudioSource>().Play();
    }
}
