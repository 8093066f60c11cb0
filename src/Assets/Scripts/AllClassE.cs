/*
 * Holds the player's current weapon, backpack and armor as static objects that the shop scripts
 * share, starting from fixed defaults. Awake restores each one from its PlayerPrefs JSON key, and
 * Update writes all three back every frame, so purchases made through replace on these objects are
 * saved without a separate save call. The gun's damage is scaled by a multiplier that upgrade
 * sets.
 */
using UnityEngine;

public class AllClassE : MonoBehaviour
{
    private void Awake()
    {

        // Each key is parsed twice, once to test and once to assign, and the default object is
        // kept whenever parsing gives null.
        if (JsonUtility.FromJson<myGun>(PlayerPrefs.GetString("myGun")) != null)
        {
            gun = JsonUtility.FromJson<myGun>(PlayerPrefs.GetString("myGun"));
        }
        if (JsonUtility.FromJson<myBag>(PlayerPrefs.GetString("myBag")) != null)
        {
            bag = JsonUtility.FromJson<myBag>(PlayerPrefs.GetString("myBag"));
        }
        if (JsonUtility.FromJson<myArmor>(PlayerPrefs.GetString("myArmor")) != null)
        {
            bron = JsonUtility.FromJson<myArmor>(PlayerPrefs.GetString("myArmor"));
        }

    }
    private void Update()
    {
        // Saving every frame keeps PlayerPrefs at the state of the last frame, whichever script
        // changed the shared objects.
        PlayerPrefs.SetString("myGun", JsonUtility.ToJson(gun));
        PlayerPrefs.SetString("myBag", JsonUtility.ToJson(bag));
        PlayerPrefs.SetString("myArmor", JsonUtility.ToJson(bron));
    }

    [System.Serializable]
    public class myGun
    {
        public myGun(string n, int d, int w)
        {
            name = n;
            damage = d;
            weight = w;
        }
        /// <summary>
        /// Unlike the armor and bag versions, this also resets quality and the multiplier, so a
        /// replaced weapon loses any upgrade.
        /// </summary>
        public void replace(string n, int d, int w)
        {
            name = n;
            damage = d;
            weight = w;
            quality = string.Empty;
            mnoz = 1f;
        }
        public void upgrade(int r)
        {
            // The tier comes from r: above 90 gives 2.25, 76 to 90 gives 1.75, 41 to 75 gives 1.5,
            // and anything lower, negatives included, gives 1.25.
            if (r > 90)
            {
                quality = "Легендарный";
                mnoz = 2.25f;
            }
            else if ((r <= 90) && (r > 75))
            {
                quality = "Крайне редкий";
                mnoz = 1.75f;
            }
            else if ((r <= 75) && r > 40)
            {
                quality = "Редкий";
                mnoz = 1.5f;
            }
            else
            {
                quality = "Необычный";
                mnoz = 1.25f;
            }
        }
        public int dmg()
        {
            // The product is truncated, so damage 5 with a multiplier of 1.75 gives 8.75 and
            // returns 8.
            return (int)(damage * mnoz);
        }
        public string name;
        public int damage;
        public string quality = string.Empty;
        public float mnoz = 1.0f;
        public int weight;

    }
    [System.Serializable]
    public class myArmor
    {
        public myArmor(string n, int a, int w)
        {
            name = n;
            weight = w;
            arm = a;
        }
        public void replace(string n, int a, int w)
        {
            name = n;
            weight = w;
            arm = a;
        }
        public string name;
        public int arm;
        public int weight;
    }
    [System.Serializable]
    public class myBag
    {
        public myBag(string n, int b)
        {
            name = n;
            bagSlots = b;
        }
        public void replace(string n, int b)
        {
            name = n;
            bagSlots = b;
        }
        public string name;
        public int bagSlots;
    }
    public static myGun gun = new myGun("Пистолет 10-мм",5, 1);
    public static myBag bag = new myBag("Рваный рюкзак",2);
    public static myArmor bron = new myArmor("Телогрейка",0,0);
}
