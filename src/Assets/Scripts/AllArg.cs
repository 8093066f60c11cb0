using UnityEngine;

/// <summary>
/// Static fields, so every script reads and writes one shared copy for the whole session rather
/// than a copy per component.
/// </summary>
public class AllArg : MonoBehaviour
{
    //Хар- ки
    public static int power = 1, intellekt = 1, charizma = 1, luck = 1, all = 16;
    //Звук
    public static int mainSoundArg = 1, soundSWITCHER, soundNumber = 6, soundArg;
    public static string soundName = "<...>";
    //Перки
    public static string perk = "Нет", reklama = "Да";
    //Доп инфа
    public static int rep, weight, bagSlots, maxweight;
    public static int maxhp, hp = 100, rads, hungry, cups;


    //Опыт + дни + уровень + перки
    public static int expr, day, lvl, pointLVL;

    //таблица со шмотом в инвентаре
    public static int eda, cellEda = 75;
    public static int water, cellWater = 70;
    public static int cola, cellCola = 160;
    public static int med, cellMed = 180;
    public static int parts, cellParts = 30;
    public static int charts, filter, cellFilter = 90;
    public static int trash, cellTrash = 30;
    //Всплывающие окошки доп инфа
    public static int pokaz;
    public static string myName;
    public static int starter;

    //Караван: покупка-выключатели
    public static string caravanPurchased = "Нет";
    
    public static int caravanCargo;//грузоподъёмность каравана
    public static int caravanCargo_PurchasedCups = 500;//грузоподъёмность купленного каравана
    public static int caravanCargo_PurchasedTrash = 10;//грузоподъёмность купленного каравана

    public static int caravanFail;
    public static int caravanSecurity;
    public static int caravanDealer;
    public static int caravanStorage_AllSlot = 10;
    public static int caravanMoveSlot; //Сколько занимет купленный караван
    

    /// <summary>
    /// Integer Random.Range treats i as inclusive and b as exclusive, so rand(1, 101) yields 1 to
    /// 100.
    /// </summary>
    public int rand(int i, int b)
    {
        return Random.Range(i, b);
    }
}
