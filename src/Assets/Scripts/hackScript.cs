/*
 * Runs a lock-picking minigame over a randomly chosen five-character target. Five slots each cycle
 * through the target's characters, and each press of change locks the next slot and compares its
 * current character with the target character at that position. A mismatch costs an attempt and
 * unlocks all slots; after three misses, presses are ignored. The chan flags hold slot progress
 * and the i counters hold character positions, and FixedUpdate and the handlers share both.
 */
using UnityEngine;
using UnityEngine.UI;

public class hackScript : MonoBehaviour
{
    /// <summary>
    /// chanN is 1 when slot N is locked; iN is the position in the target that slot N shows.
    /// </summary>
    private int i1 = 1, i2 = 2, i3 = 3, i4 = 3, chan0, chan1, chan2, chan3, chan4, attempt = 3, i0;
    private float timer = 0.4f;
    /// <summary>
    /// Each entry needs at least five characters, since the slots read positions 0 to 4.
    /// </summary>
    public string[] varArrays = new string[] { "B1BiE", "loki6" };
    public GameObject ramka0, ramka1, ramka2, ramka3, ramka4;
    public Text text0, text1, text2, text3, text4, attemptText, textTrueVariant;
    

    // Start is called before the first frame update
    void Start()
    {
        // Range(0, 2) returns 0 or 1, picking one of the first two entries.
        textTrueVariant.text = varArrays[Randomiser(0, 2)];
    }

    void FixedUpdate()
    {
        attemptText.text = "Осталось попыток: " + attempt;
        // In FixedUpdate, deltaTime equals the fixed step, so the first advance comes after 0.4 s
        // and later ones every 0.6 s; locked slots stop changing.
        if(timer> 0) timer -= Time.deltaTime;
        if(timer < 0)
        {
           if(chan0 != 1) changer0(); 
           if(chan1 != 1) changer1();
           if(chan2 != 1) changer2();
           if(chan3 != 1) changer3();
           if(chan4 != 1) changer4();
           timer = 0.6f;
        }

         
       
    }

    void changer0()
    {
        i0 ++;
        text0.text = textTrueVariant.text[i0] + "";
        // Wraps after the last character: at 4 the counter becomes -1, so the next tick shows
        // position 0.
        if(i0 == 4) i0 = -1;
    }
    void changer1()
    {
        i1 ++;
        text1.text = textTrueVariant.text[i1] + "";
        if(i1 == 4) i1 = -1;
    }
    void changer2()
    {
        i2 ++;
        text2.text = textTrueVariant.text[i2] + "";
        if(i2 == 4) i2 = -1;
    }
    void changer3()
    {
        i3 ++;
        text3.text = textTrueVariant.text[i3] + "";
         if(i3 == 4) i3 = -1;
    }

      void changer4()
    {
        i4 ++;
        text4.text = textTrueVariant.text[i4] + "";
         if(i4 == 4) i4 = -1;
    }


    public void change()
    {
       if(attempt == 0) return;
       // Slots lock strictly left to right: each branch fires only when the previous slot is
       // locked, so a press locks the first open slot, and once all five are locked, presses do
       // nothing.
       if(chan4 == 0 & chan3 == 1)
        {
            chan4 = 1; ramka4.SetActive(false);
            proverka(text4.text, 4);
        }else
        {
            if(chan3 == 0 & chan2 == 1 )
            {
                chan3 = 1; ramka3.SetActive(false);
                ramka4.SetActive(true);
                proverka(text3.text, 3);
            }else
            {
                if(chan2 == 0 & chan1 == 1)
                {
                  chan2 = 1; ramka2.SetActive(false);
                  ramka3.SetActive(true);
                  proverka(text2.text, 2);
                }else
                {
                    if(chan1 == 0 & chan0 == 1)
                       {
                       chan1 = 1; ramka1.SetActive(false);
                       ramka2.SetActive(true);
                       proverka(text1.text, 1);
                       }else
                       {
                           if(chan0 == 0)
                            {
                                chan0 = 1; ramka0.SetActive(false);
                                ramka1.SetActive(true);

                                proverka(text0.text, 0);

                                print("Сработало");
                            }
                       }
                }
            }

        } 
    }

    void proverka(string symbol, int n)
    {
        // The locked character must match the target at the same position; a match keeps the lock
        // and moves on.
        if(symbol == textTrueVariant.text[n] + "")
            {
                // WIN
                print(".");
            }else
            {
                // LOOSE
                attempt--;

                // A miss unlocks every slot, restarts all counters at 0 and moves the frame back
                // to slot 0, so on the next tick each slot shows position 1.
                chan0 = 0;
                chan1 = 0;
                chan2 = 0;
                chan3 = 0;
                chan4 = 0;
                i0 = 0;
                i1 = 0;
                i2 = 0;
                i3 = 0;
                i4 = 0;

                ramka0.SetActive(true);
                ramka1.SetActive(false);
                ramka2.SetActive(false);
                ramka3.SetActive(false);
                ramka4.SetActive(false);


                print("И это тоже");
            }
    }

    int Randomiser(int s, int d)
    {
        
        return Random.Range(s, d);
    }
}
