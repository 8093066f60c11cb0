/*
 * Runs a trading screen over the shared static counters in AllArg. Each frame it copies item
 * counts, prices and the cup balance into UI labels, and it writes the player's stats to
 * PlayerPrefs. Button handlers buy one item by spending its price in cups, or sell one trash or
 * parts item for cups, and play a success or failure clip on the attached AudioSource. A rewarded
 * ad, when one is ready, grants one random item after the viewer finishes it. All state lives in
 * AllArg, so the handlers and the per-frame refresh see each other's changes at once.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Advertisements;

public class HabScript : MonoBehaviour
{
    /// <summary>
    /// Clip played when a trade goes through; sound2 is played when a trade is refused.
    /// </summary>
    public AudioClip sound1;
    public AudioClip sound2;
    public Text edaT, waterT, colaT, medT, filterT, trashT, partsT, edaCellT, waterCellT, colaCellT, medCellT, filterCellT, trashCellT, partsCellT, reklamaT, cupsT;
    /// <summary>
    /// Feedback objects, one for each buyable item, shown again on each successful purchase.
    /// </summary>
    public GameObject plus1, plus2, plus3, plus4, plus5;
    /// <summary>
    /// Last roll made in the ad reward callback, from 1 to 4.
    /// </summary>
    private int RandomX;

    // Start is called before the first frame update
    void Start()
    {
      
        // Ads are only initialized on platforms that the ads library reports as supported, and
        // test mode is off.
        if(Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_GAME_ID", false);
        }
        else
        {
             print("Platform is not Supported");
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Labels are refreshed and stats saved on every frame, so any change a button makes is
        // shown and stored by the next frame without further calls.
        reload();
        saveTheGame();
       
    }


    void reload()
    {
        // Appending an empty string turns each int into its decimal text.
        edaT.text = AllArg.eda + "";
        waterT.text = AllArg.water + "";
        colaT.text = AllArg.cola + "";
        medT.text = AllArg.med + "";
        filterT.text = AllArg.filter + "";
        trashT.text = AllArg.trash + "";
        partsT.text = AllArg.parts + "";
        edaCellT.text = AllArg.cellEda + "";
        waterCellT.text = AllArg.cellWater + "";
        colaCellT.text = AllArg.cellCola + "";
        medCellT.text = AllArg.cellMed + "";
        filterCellT.text = AllArg.cellFilter + "";
        trashCellT.text = AllArg.cellTrash + "";
        partsCellT.text = AllArg.cellParts + "";
        cupsT.text = AllArg.cups + "";
    }

    public void buyEda ()
    {
        // An equal balance is enough: with 30 cups and a price of 30 the purchase goes through and
        // leaves 0.
        if(AllArg.cups >= AllArg.cellEda)
        {
         // Turning the object off and on again re-enables it, so the feedback replays even when it
         // is still showing from an earlier purchase.
         plus1.SetActive(false);
         plus1.SetActive(true);
         
         gameObject.GetComponent<AudioSource>().clip = sound1;
         gameObject.GetComponent<AudioSource>().Play();

         // Example: 50 cups with cellEda at 30 leaves 20 cups and one more eda.
         AllArg.cups -= AllArg.cellEda;
         AllArg.eda += 1;
        }else
        {
            gameObject.GetComponent<AudioSource>().clip = sound2;
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
     public void buyWater ()
    {
        if(AllArg.cups >= AllArg.cellWater)
        {
         plus2.SetActive(false);
         plus2.SetActive(true);
         
         gameObject.GetComponent<AudioSource>().clip = sound1;
         gameObject.GetComponent<AudioSource>().Play();

         AllArg.cups -= AllArg.cellWater;
         AllArg.water += 1;
        }else
        {
            gameObject.GetComponent<AudioSource>().clip = sound2;
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
     public void buyCola ()
    {
        if(AllArg.cups >= AllArg.cellCola)
        {
         plus3.SetActive(false);
         plus3.SetActive(true);
         
         gameObject.GetComponent<AudioSource>().clip = sound1;
         gameObject.GetComponent<AudioSource>().Play();

         AllArg.cups -= AllArg.cellCola;
         AllArg.cola += 1;
        }else
        {
            gameObject.GetComponent<AudioSource>().clip = sound2;
            gameObject.GetComponent<AudioSource>().Play();
        }
    }

    public void buyMed ()
    {
        if(AllArg.cups >= AllArg.cellMed)
        {
         plus4.SetActive(false);
         plus4.SetActive(true);
         
         gameObject.GetComponent<AudioSource>().clip = sound1;
         gameObject.GetComponent<AudioSource>().Play();

         AllArg.cups -= AllArg.cellMed;
         AllArg.med += 1;
        }else
        {
            gameObject.GetComponent<AudioSource>().clip = sound2;
            gameObject.GetComponent<AudioSource>().Play();
        }
    }

    public void buyFilter ()
    {
        if(AllArg.cups >= AllArg.cellFilter)
        {
         plus5.SetActive(false);
         plus5.SetActive(true);
         
         gameObject.GetComponent<AudioSource>().clip = sound1;
         gameObject.GetComponent<AudioSource>().Play();

         AllArg.cups -= AllArg.cellFilter;
         AllArg.filter += 1;
        }else
        {
            gameObject.GetComponent<AudioSource>().clip = sound2;
            gameObject.GetComponent<AudioSource>().Play();
        }
    }

    public void cellTrash ()
    {
        // Sells one trash for cellTrash cups; with no trash left, only the failure clip plays and
        // the balance is unchanged.
        if(AllArg.trash >= 1)
        {
         gameObject.GetComponent<AudioSource>().clip = sound1;
         gameObject.GetComponent<AudioSource>().Play();

         AllArg.cups += AllArg.cellTrash;
         AllArg.trash -= 1;
        }else
        {
            gameObject.GetComponent<AudioSource>().clip = sound2;
            gameObject.GetComponent<AudioSource>().Play();
        }
    }

    public void cellParts ()
    {
        if(AllArg.parts >= 1)
        {
         gameObject.GetComponent<AudioSource>().clip = sound1;
         gameObject.GetComponent<AudioSource>().Play();

         // Same as cellTrash, but for parts, paid at cellParts cups each.
         AllArg.cups += AllArg.cellParts;
         AllArg.parts -= 1;
        }else
        {
            gameObject.GetComponent<AudioSource>().clip = sound2;
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
     
     public void reklama()
     {
         // Only the ready check decides between showing the ad and the refusal label; the label
         // below is set as soon as Show is called, not when the ad ends.
         if(Advertisement.IsReady("rewardedVideo")){
             Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = result => {
               // Skipped or failed views give nothing.
               if(result != ShowResult.Finished) return;
               // With int arguments the upper bound is excluded, so the roll is 1 to 4 and eda,
               // water, cola and med are equally likely; filter is never granted here.
               RandomX = Random.Range(1, 5);
              if(RandomX == 1)
              {
                  AllArg.eda ++;
              }
              if(RandomX == 2)
              {
                  AllArg.water ++;
              }
              if(RandomX == 3)
              {
                  AllArg.cola ++;
              }
              if(RandomX == 4)
              {
                  AllArg.med++;
              }
             }});
              reklamaT.text = "Попрошайничать\n(Смотреть рекламу)";
         }else
         {
             reklamaT.text = "Тебя заметила охрана, с ними шутки плохи";
         }
     }

     void saveTheGame()
     {
        // Eleven keys are written each frame; parts and the cell prices are not among them.
        PlayerPrefs.SetInt("saveHp", AllArg.hp);
        PlayerPrefs.SetInt("saveRads", AllArg.rads);
        PlayerPrefs.SetInt("saveCups", AllArg.cups);
        PlayerPrefs.SetInt("saveHungry", AllArg.hungry);
        PlayerPrefs.SetInt("saveExpr", AllArg.expr);
        PlayerPrefs.SetInt("saveEda", AllArg.eda);
        PlayerPrefs.SetInt("saveWater", AllArg.water);
        PlayerPrefs.SetInt("saveCola", AllArg.cola);
        PlayerPrefs.SetInt("saveMed", AllArg.med);
        PlayerPrefs.SetInt("saveFilter", AllArg.filter);
        PlayerPrefs.SetInt("saveTrash", AllArg.trash);
     }
}
