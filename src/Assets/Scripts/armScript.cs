/*
 * Runs the armor shop. Each frame it saves the shared armor to PlayerPrefs and shows sale markers
 * for the armor tiers. Its buy methods spend cups to replace the armor when the price, level and
 * ownership checks pass. A success or failure clip plays on this object's AudioSource.
 */
using UnityEngine;

public class armScript : MonoBehaviour
{
    public AudioClip sound1;
    public AudioClip sound2;

    public GameObject maskaSellObj1;
    public GameObject maskaSellObj2;
    public GameObject maskaSellObj3;
    public GameObject maskaSellObj4;

    // Update is called once per frame
    void Update()
    {
        reload();
    }

    /// <summary>
    /// Markers are cumulative, so owning tier k turns on objects 1 through k. An armor name that
    /// matches no tier, such as the starting one, leaves the objects as they were.
    /// </summary>
    private void reload()
    {
        PlayerPrefs.SetString("myArmor", JsonUtility.ToJson(AllClassE.bron));
        if (AllClassE.bron.name == "Гражданский бронежилет")
        {
            maskaSellObj1.SetActive(true);
            maskaSellObj2.SetActive(false);
            maskaSellObj3.SetActive(false);
            maskaSellObj4.SetActive(false);
        }
        if (AllClassE.bron.name == "Кастомная броня")
        {
            maskaSellObj1.SetActive(true);
            maskaSellObj2.SetActive(true);
            maskaSellObj3.SetActive(false);
            maskaSellObj4.SetActive(false);
        }
        if (AllClassE.bron.name == "Жилет SWAT")
        {
            maskaSellObj1.SetActive(true);
            maskaSellObj2.SetActive(true);
            maskaSellObj3.SetActive(true);
            maskaSellObj4.SetActive(false);
        }
        if (AllClassE.bron.name == "Тяжёлая броня")
        {
            maskaSellObj1.SetActive(true);
            maskaSellObj2.SetActive(true);
            maskaSellObj3.SetActive(true);
            maskaSellObj4.SetActive(true);
        }
    }

    public void buyMask1()
    {
        // A purchase needs enough cups, armor different from the piece worn and the required
        // level, so buying the same armor twice is refused. For example, 3000 cups at level 3
        // leaves 500 cups and sets armor 1 with weight 4.
        if (AllArg.cups >= 2500 && AllClassE.bron.name != "Гражданский бронежилет" && AllArg.lvl>=3)
        {
            AllArg.cups = AllArg.cups - 2500;
            AllClassE.bron.replace("Гражданский бронежилет", 1, 4);
            soundFunc1();

        }
        else
        {
            soundFunc2();
        }
    }
    public void buyMask2()
    {
        if (AllArg.cups >= 6000 && AllClassE.bron.name != "Кастомная броня" && AllArg.lvl >= 5)
        {
            AllArg.cups = AllArg.cups - 6000;
            AllClassE.bron.replace("Кастомная броня", 2, 8);
            soundFunc1();

        }
        else
        {
            soundFunc2();
        }
    }
    public void buyMask3()
    {
        if (AllArg.cups >= 8000 && AllClassE.bron.name != "Жилет SWAT" && AllArg.lvl >= 8)
        {
            AllArg.cups = AllArg.cups - 8000;
            AllClassE.bron.replace("Жилет SWAT", 3, 12);
            soundFunc1();

        }
        else
        {
            soundFunc2();
        }
    }
    /// <summary>
    /// The top tier costs 12000 cups at level 12 for armor 4 and weight 14. The other buy methods
    /// follow the same pattern with their own price, level and stats.
    /// </summary>
    public void buyMask4()
    {
        if (AllArg.cups >= 12000 && AllClassE.bron.name != "Тяжёлая броня" && AllArg.lvl >= 12)
        {
            AllArg.cups = AllArg.cups - 12000;
            AllClassE.bron.replace("Тяжёлая броня", 4, 14);
            soundFunc1();

        }
        else
        {
            soundFunc2();
        }
    }
    /// <summary>
    /// Both sound helpers need an AudioSource on this GameObject, and the clip is swapped before
    /// each Play.
    /// </summary>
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
