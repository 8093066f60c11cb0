/*
 * Drives the stat-distribution screen. Each frame it copies the shared AllArg stats into labels.
 * The plus and minus handlers move single points between the free pool and the four stats. The
 * confirm step derives health and carry weight, writes them to PlayerPrefs and loads the next
 * scene. StartGame and NoButton only switch between the start panel and the confirmation panel
 * that holds YesButton.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RazborScript : MonoBehaviour
{
	public Text powerT;
	public Text intellektT;
	public Text charizmaT;
	public Text luckT;
	public Text allT;
	public Text nameT;

    public GameObject YesNoPanel;
    public GameObject StartPanel;
    void Update()
    {
        reload();
    }

    /// <summary>
    /// Runs every frame from Update, so the labels follow any change the buttons make without
    /// explicit refresh calls.
    /// </summary>
    void reload()
    {
        powerT.text = ""+AllArg.power;
        intellektT.text = ""+AllArg.intellekt;
        charizmaT.text = ""+AllArg.charizma;
        luckT.text = ""+AllArg.luck;
        allT.text = ""+AllArg.all;


    }

    /// <summary>
    /// Each plus/minus pair moves exactly one point between AllArg.all and a stat, so their sum
    /// stays unchanged. Stats stay within 1..10 and the pool within 0..16; from the restart
    /// defaults of 1,1,1,1 and 16 the total is 20.
    /// </summary>
    public void plusPower()
    {
        if (AllArg.all > 0&&AllArg.power < 10)
        {
            AllArg.all--;
            AllArg.power++;
        }
    }

    public void minusPower()
    {
        if (AllArg.all<16&& AllArg.power>1)
        {
            AllArg.all++;
            AllArg.power--;
        }
    }

    public void plusIntellekt()
    {
        if (AllArg.all > 0&&AllArg.intellekt < 10)
        {
            AllArg.all--;
            AllArg.intellekt++;
        }
    }

    public void minusIntellekt()
    {
        if (AllArg.all<16&& AllArg.intellekt>1)
        {
            AllArg.all++;
            AllArg.intellekt--;
        }
    }

    public void plusCharizma()
    {
        if (AllArg.all > 0&&AllArg.charizma < 10)
        {
            AllArg.charizma++;
            AllArg.all--;
        }
    }

    public void minusCharizma()
    {
        if (AllArg.all <16&& AllArg.charizma>1)
        {
            AllArg.all++;
            AllArg.charizma--;
        }
    }

    public void plusLuck()
    {
        if (AllArg.all > 0&&AllArg.luck < 10)
        {
            AllArg.luck++;
            AllArg.all--;
        }
    }

    public void minusLuck()
    {
        if (AllArg.all<16&& AllArg.luck>1)
        {
            AllArg.all++;
            AllArg.luck--;
        }
    }

    void SaveSettings()
    {
        PlayerPrefs.SetInt("savePower", AllArg.power);
        PlayerPrefs.SetInt("saveIntellekt", AllArg.intellekt);
        PlayerPrefs.SetInt("saveCharizma", AllArg.charizma);
        PlayerPrefs.SetInt("saveLuck", AllArg.luck);
    }


    public void StartGame()
    {
        StartPanel.SetActive(false);
        YesNoPanel.SetActive(true);
    }
    public void YesButton()
    {
        // Appending an empty string gives a non-null string even if the label text is null.
        AllArg.myName = nameT.text + "";
        PlayerPrefs.SetString("saveMyName", AllArg.myName);

        // The derived values use the chosen power: power 3 with 2 bag slots gives maxweight 10 and
        // maxhp 120, and hp starts full.
        AllArg.maxweight = 5 + AllArg.power + AllArg.bagSlots;
        AllArg.maxhp = 90 + AllArg.power * 10;
        AllArg.hp = AllArg.maxhp;

        PlayerPrefs.SetInt("saveHp", AllArg.hp);
        PlayerPrefs.SetInt("saveMaxhp", AllArg.maxhp);


        PlayerPrefs.SetInt("savePower", AllArg.power);
        PlayerPrefs.SetInt("saveIntellekt", AllArg.intellekt);
        PlayerPrefs.SetInt("saveCharizma", AllArg.charizma);
        PlayerPrefs.SetInt("saveLuck", AllArg.luck);

        SaveSettings();
        // AllArg.starter picks the destination: 0 goes to the Helper scene, 1 to FirstScene, and
        // any other value loads no scene.
        if (AllArg.starter == 0)
        {
            SceneManager.LoadScene("Helper");
        }

        if (AllArg.starter == 1)
        {
             SceneManager.LoadScene("FirstScene");
        }
    }

    public void NoButton()
    {
        StartPanel.SetActive(true);
        YesNoPanel.SetActive(false);
    }
}
