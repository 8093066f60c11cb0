/*
 * Runs a weapon shop that swaps the single equipped gun held in AllClassE for a chosen one, paid
 * in cups from AllArg. Each buy handler checks the price and that the gun is not already equipped,
 * charges, replaces the gun's data and plays a result clip. It then calls cellFun, which marks the
 * equipped gun among twelve slot objects. Every frame, reload stores the gun as JSON in
 * PlayerPrefs and recomputes the carried weight from item counts plus gun and armour weights.
 */
using UnityEngine;
using UnityEngine.UI;

public class gunShopScript : MonoBehaviour
{
    public AudioClip sound1, sound2;
    public Text weightT, cupsT;
    /// <summary>
    /// Markers for the twelve guns, in the same order as buyGun1 to buyGun12; cellFun leaves at
    /// most one of them active.
    /// </summary>
    public GameObject cellObj1, cellObj2, cellObj3, cellObj4, cellObj5, cellObj6, cellObj7, cellObj8, cellObj9, cellObj10, cellObj11, cellObj12;
    
    void Start()
    {
     // Marks the gun already equipped when the shop opens, before any purchase.
     cellFun();
     
     
    }

    // Update is called once per frame
    void Update()
    {
        reload();
    }
    

    void reload()
    {
        // The equipped gun is serialized every frame, so a purchase is stored by the next frame.
        PlayerPrefs.SetString("myGun", JsonUtility.ToJson(AllClassE.gun));

        // This is written before the sum below, so the label shows the weight computed on the
        // previous frame.
        weightT.text = AllArg.weight + "/" + AllArg.maxweight;
        cupsT.text = AllArg.cups + "";

        // Each consumable and sellable item counts as one unit of weight; only the gun and armour
        // carry their own weight values. Example: 2 eda, 1 water, gun weight 3, armour weight 5
        // and nothing else gives 11.
        AllArg.weight = AllArg.eda + AllArg.water + AllArg.cola + AllArg.med + AllClassE.gun.weight + AllClassE.bron.weight + AllArg.trash + AllArg.parts;
    }

    void allOff ()
    {
        // Clears every marker so that the one switched on afterwards is the only one active.
        cellObj1.SetActive(false);
        cellObj2.SetActive(false);
        cellObj3.SetActive(false);
        cellObj4.SetActive(false);
        cellObj5.SetActive(false);
        cellObj6.SetActive(false);
        cellObj7.SetActive(false);
        cellObj8.SetActive(false);
        cellObj9.SetActive(false);
        cellObj10.SetActive(false);
        cellObj11.SetActive(false);
        cellObj12.SetActive(false);
           

    }
    
    void cellFun ()
    {
       // Names are matched exactly; a name outside these twelve leaves the markers as they were.
       if(AllClassE.gun.name == "Револьвер") 
       {
          allOff();
          cellObj1.SetActive(true);
       }

       if(AllClassE.gun.name == "Помп.ружье") 
       {
          allOff();
          cellObj2.SetActive(true);
       }

       if(AllClassE.gun.name == "Китайский автомат") 
       {
         allOff();
         cellObj3.SetActive(true);
       }

       if(AllClassE.gun.name == "Автомат НКР") 
       {
        allOff();
        cellObj4.SetActive(true);
       }

       if(AllClassE.gun.name == "АСВАЛ 2077") 
       {
         allOff();
         cellObj5.SetActive(true);
       }

       if(AllClassE.gun.name == "Лазерная винтовка") 
       {
         allOff();
         cellObj6.SetActive(true);
       }

       if(AllClassE.gun.name == "Пулемет") 
       {
         allOff();
         cellObj7.SetActive(true);
       }

       if(AllClassE.gun.name == "Огнемет") 
       {
         allOff();
         cellObj8.SetActive(true);
       }

       if(AllClassE.gun.name == "Снайперская винтовка") 
       {
         allOff();
         cellObj9.SetActive(true);
       }

       if(AllClassE.gun.name == "Миниган") 
       {
         allOff();
         cellObj10.SetActive(true);
       }

       if(AllClassE.gun.name == "Дезинтегратор") 
       {
         allOff();
         cellObj11.SetActive(true);
       }

       if(AllClassE.gun.name == "Слонобой") 
       {
         allOff();
         cellObj12.SetActive(true);
       }   
    }

    public void buyGun1 ()
    {
        // Buying the gun already equipped is refused even with enough cups, so the same gun is
        // never charged twice. Example: 1500 cups buys this gun and leaves 900.
        if(AllArg.cups >= 600 && AllClassE.gun.name != "Револьвер")
        {
           AllArg.cups -= 600;
           // Passes the name and two stat numbers to the equipped gun object; this script keeps no
           // copy of the previous gun.
           AllClassE.gun.replace("Револьвер", 25, 2);
           soundFunc1();
        }else
        {
            soundFunc2();
        }
         // Refreshes the markers whether or not the purchase succeeded.
         cellFun();
    }

    public void buyGun2 ()
    {
        if(AllArg.cups >= 1000 && AllClassE.gun.name != "Помп.ружье")
        {
           AllArg.cups -= 1000;
           AllClassE.gun.replace("Помп.ружье", 35, 4);
           soundFunc1();
        }else
        {
            soundFunc2();
        }
         cellFun();
    }

    public void buyGun3 ()
    {
        if(AllArg.cups >= 1800 && AllClassE.gun.name != "Китайский автомат")
        {
           AllArg.cups -= 1800;
           AllClassE.gun.replace("Китайский автомат", 40, 4);
           soundFunc1();
        }else
        {
            soundFunc2();
        }
         cellFun();
    }

    public void buyGun4 ()
    {
        if(AllArg.cups >= 2200 && AllClassE.gun.name != "Автомат НКР")
        {
           AllArg.cups -= 2200;
           AllClassE.gun.replace("Автомат НКР", 39, 3);
           soundFunc1();
        }else
        {
            soundFunc2();
        }
         cellFun();
    }

    public void buyGun5 ()
    {
        if(AllArg.cups >= 2800 && AllClassE.gun.name != "АСВАЛ 2077")
        {
           AllArg.cups -= 2800;
           AllClassE.gun.replace("АСВАЛ 2077", 45, 4);
           soundFunc1();
        }else
        {
            soundFunc2();
        }
         cellFun();
    }

    public void buyGun6 ()
    {
        if(AllArg.cups >= 2800 && AllClassE.gun.name != "Лазерная винтовка")
        {
           AllArg.cups -= 2800;
           AllClassE.gun.replace("Лазерная винтовка", 42, 3);
           soundFunc1();
        }else
        {
            soundFunc2();
        }
         cellFun();
    }

    public void buyGun7 ()
    {
        if(AllArg.cups >= 3000 && AllClassE.gun.name != "Пулемет")
        {
           AllArg.cups -= 3000;
           AllClassE.gun.replace("Пулемет", 47, 6);
           soundFunc1();
        }else
        {
            soundFunc2();
        }
         cellFun();
    }

    public void buyGun8 ()
    {
        if(AllArg.cups >= 3000 && AllClassE.gun.name != "Огнемет")
        {
           AllArg.cups -= 3000;
           AllClassE.gun.replace("Огнемет", 55, 6);
           soundFunc1();
        }else
        {
            soundFunc2();
        }
         cellFun();
    }

    public void buyGun9 ()
    {
        if(AllArg.cups >= 4500 && AllClassE.gun.name != "Снайперская винтовка")
        {
           AllArg.cups -= 4500;
           AllClassE.gun.replace("Снайперская винтовка", 50, 3);
           soundFunc1();
        }else
        {
            soundFunc2();
        }
         cellFun();
    }

    public void buyGun10 ()
    {
        if(AllArg.cups >= 8000 && AllClassE.gun.name != "Миниган")
        {
           AllArg.cups -= 8000;
           AllClassE.gun.replace("Миниган", 80, 12);
           soundFunc1();
        }else
        {
            soundFunc2();
        }
         cellFun();
    }

    public void buyGun11 ()
    {
        if(AllArg.cups >= 12000 && AllClassE.gun.name != "Дезинтегратор")
        {
           AllArg.cups -= 12000;
           AllClassE.gun.replace("Дезинтегратор", 60, 5);
           soundFunc1();
        }else
        {
            soundFunc2();
        }
         cellFun();
    }

    public void buyGun12 ()
    {
        // Prices across the twelve handlers range from 600 to 14000 cups; only the name, the price
        // and the two numbers differ between them.
        if(AllArg.cups >= 14000 && AllClassE.gun.name != "Слонобой")
        {
           AllArg.cups -= 14000;
           AllClassE.gun.replace("Слонобой", 65, 5);
           soundFunc1();
        }else
        {
            soundFunc2();
        }
         cellFun();
    }

    void soundFunc1 ()
    {
          // The clip is reassigned before playing so that the one AudioSource serves both
          // outcomes.
          gameObject.GetComponent<AudioSource>().clip = sound1;
          gameObject.GetComponent<AudioSource>().Play(); 
    }
    
    void soundFunc2 ()
    {
          gameObject.GetComponent<AudioSource>().clip = sound2;
          gameObject.GetComponent<AudioSource>().Play(); 
       
    }


}
