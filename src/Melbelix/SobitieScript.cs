/*
 * Runs random events on a trip. Each clickSobitie call, while carried weight is within the limit,
 * has a one-in-23 chance to hide the main view, show the event panel and apply one of eleven
 * outcomes to the shared AllArg counters. Most outcomes print a story into sobitieT, list the
 * gains and losses in awardT and add caps, food, cola, medicine or parts. Outcome 9 instead swaps
 * the single close button for a pair of choice buttons. FirstButton or SecondButton then resolve
 * it by reading the RandomX value left behind, and okeyButton returns to the main view.
 */
using UnityEngine;
using UnityEngine.UI;

public class SobitieScript : MonoBehaviour {
    public GameObject MainObject;
    public GameObject SobitieObject;
    public GameObject SobitieButtonJust;
    public GameObject SobitieButtonX;
    public Text sobitieT;
    public Text awardT;

    /// <summary>
    /// Holds the current roll. The event choice, the reward amount and, for outcome 9, the value
    /// the choice buttons later test all share this one field.
    /// </summary>
    int RandomX;

    /// <summary>
    /// Both rolls use Unity's integer Random.Range, whose upper bound is exclusive, so the outer
    /// roll gives 1 to 23 and the event roll gives 1 to 11.
    /// </summary>
    public void clickSobitie() {
        // While carried weight exceeds maxweight, the click does nothing.
        if (AllArg.weight <= AllArg.maxweight) {
            RandomX = Random.Range(1, 24);
            // Only a roll of 1 (odds of 1 in 23) counts toward charts and opens an event.
            if (RandomX == 1) {
                AllArg.charts += 1;
            }
            if (RandomX == 1) {
                MainObject.SetActive(false);
                SobitieObject.SetActive(true);
                // Picks the event. The branches below all test this same variable in order, and
                // several of them overwrite it with a reward amount. Every such amount starts at
                // 30 or more, so it can't match a later branch number, and at most one event runs
                // per click.
                RandomX = Random.Range(1, 12);
                if (RandomX == 1) {
                    sobitieT.text = "Твой желудок сводит от голода. К твоей удаче, тебе повстречалась заправка с прилегающей к ней забегаловкой. Небольшая стайка радтараканов разбежалась в стороны от твоего грозного шага. За кассой, скаля зубы в усмешке, сидел скелет. Видимо, лежал он тут довольно долго - кости сверкали от белизны, а одежда на нем превратилась в лохмотья. Обойдя прилавок и осмотрев кассу, ты нашёл немного крышек и еды.";
                    // Caps scale with level. At lvl 3 the upper bound is 250 + 60 = 310,
                    // exclusive, so the reward falls between 75 and 309.
                    RandomX = Random.Range(75, 250 + AllArg.lvl * 20);
                    awardT.text = "Крышки: " + RandomX + "\nЕда: 2";
                    // The counter gets the same amount shown in awardT, because both read the
                    // freshly rolled RandomX.
                    AllArg.cups += RandomX;
                    AllArg.eda += 2;
                }
                if (RandomX == 2) {
                    sobitieT.text = "Ты нашел нетронутый фургон Ядер-Колы. Водитель превратился в гуля и уже бежал к тебе, в надежде, поживиться свежей плотью, но меткий выстрел охладил его пыл. К сожалению, фургон был практически пуст.";
                    // This event rolls into a local variable, so RandomX stays 2 and no later
                    // branch matches it.
                    int cupsX = Random.Range(4, 25);
                    awardT.text = "Крышки: " + cupsX + "\nЯдер-Кола: 2";
                    AllArg.cups += cupsX;
                    AllArg.cola += 2;
                }
                if (RandomX == 3) {
                    sobitieT.text = "Прогуливаясь по пустоши ты услышал звуки перестрелки и решил прийти на помощь. На торговый караван напали рейдеры. Вы отбились, но тебя ранили прямо в колено. К счастью, хозяин каравана оценил твою помощь и щедро наградил тебя.";
                    RandomX = Random.Range(200, 350 + AllArg.lvl * 20);
                    awardT.text = "Крышки: " + RandomX + "\nМед.препараты: 1"+"\nЗдоровье: -20";
                    AllArg.cups += RandomX;
                    AllArg.med += 1;
                    AllArg.hp -= 20;
                }
                if (RandomX == 4) {
                    sobitieT.text = "В сумерках ты подходил к мертвому городу, громадой искареженного металла и бетона, загородившего горизонт. Ночью шансы выжить в пустоши значительно меньше, чем днем. В поисках подходящего убежища для восполнения сил и ночевки, ты приметил небольшой одноэтажный дом с покосившейся крышей, стоящий в отдалении от других построек. Внутри тебя встретил сильный запах гнили и зловония. Посередине одной из комнат гули поедали остатки человека. Кажется, увлекшись трапезой, они не заметили тебя. Два выстрела - и ты стоишь над трупом. Бедняга. Ты осматриваешь его карманы.";
                    RandomX = Random.Range(150, 200 + AllArg.lvl * 20);
                    awardT.text = "Крышки: " + RandomX;
                    AllArg.cups += RandomX;
                }
                if (RandomX == 5) {
                    sobitieT.text = "Ты приметил как рейдеры закапывают нечто под дерево. Поборов любопытство ты решаешь дождаться пока они уйдут. Раскопав тайник, ты обнаруживаешь звонкий мешок крышек.";
                    // At lvl 0 this gives 80 to 119, and each level raises the top by 10.
                    RandomX = Random.Range(80, 120 + AllArg.lvl * 10);
                    awardT.text = "Крышки: " + RandomX;
                    AllArg.cups += RandomX;
                }
                if (RandomX == 6) {
                    sobitieT.text = "Минное поле - плохое место для прогулки. К несчастью, забрел ты именно в него. Аккуратно пробираясь мимо бомб-растяжек, ты не замечаешь банду рейдеров идущую в твою сторону. Пуля просвестевшая прямо над головой заставляет тебя опомниться и запрыгнуть в ближайший овраг. Мыслить нужно быстро, но на ум ничего не приходит. Вдруг, ты слышишь взрыв и истошный крик боли. Не веря в свою фартуну, ты медленно высовываешь голову наружу. Все верно, один из рейдеров наступил на растяжку и обрек себя и товарищей на смерть. Облегченно вздохнув ты идешь проверить тела.";
                    // The range is narrow at low level: lvl 0 gives only 180 to 199.
                    RandomX = Random.Range(180, 200 + AllArg.lvl * 10);
                    awardT.text = "Крышки: " + RandomX;
                    AllArg.cups += RandomX;
                }
                if (RandomX == 7) {
                    sobitieT.text = "Ты решил зайти в супермарт. Идея была невероятно плохой, ведь он оказался пристанищем рейдеров. Наткнувшись на ловушку из жестянок, ты услышил какое-то движение и крики движущиеся в твою сторону. Перестрелки было не избежать. Ты положил не менее десятка голов прежде, чем заметил пулевое отверстие в своем плече. Решив что надо отступать ты побежал в сторону выхода хватая все полезное на своем пути. ";
                    RandomX = Random.Range(30, 80 + AllArg.lvl * 5);
                    awardT.text = "Крышки: " + RandomX+ "\nЯдер-Кола: 1\nЕда: 2\nЗдоровье: -20";
                    AllArg.cups += RandomX;
                    AllArg.cola += 1;
                    AllArg.eda += 2;
                    AllArg.hp -= 20;
                }
                if (RandomX == 8) {
                    sobitieT.text = "Увидев подозрительно нетронутый дом на окраине города, ты тут же решил его осмотреть. Внутри ты нашёл несколько сломанных автоматов и пару крышек.";
                    RandomX = Random.Range(30, 50 + AllArg.lvl * 2);
                    awardT.text = "Крышки: " + RandomX+"\nЧасти оружия: 2";
                    AllArg.cups += RandomX;
                    AllArg.parts += 2;
                }
                // The event needs at least one water to give away. RandomX is not overwritten
                // here, so it stays 9 and the choice buttons can recognise the pending event after
                // the panel waits for the player.
                if ((RandomX == 9) && (AllArg.water >= 1)) {
                    sobitieT.text = "При выходе из города, ты решил проверить свое снаряжение. Это заметил старик сидящий неподалёку. Оказалось, что он побирается, так как ему не хватает крышек на бутылку воды.";
                    awardT.text = "1)Отдать бутылку воды\n2)Пойти дальше";
                    // Hides the close button and shows the two choices. The panel can only be
                    // closed again after one of the choices restores the close button.
                    SobitieButtonJust.SetActive(false);
                    SobitieButtonX.SetActive(true);
                }else if((RandomX == 9)&& (AllArg.water == 0)){
                    MainObject.SetActive(true);
                    SobitieObject.SetActive(false);
                }
                if (RandomX == 10) {
                    sobitieT.text = "Тебе крупно повезло, ты нашёл небольшую, довоеннную забегаловку. Непонятно как, но в ней ещё остались припасы еды. Ты забрал всё, что не испортилось.";
                    RandomX = Random.Range(30, 80 + AllArg.lvl * 5);
                    awardT.text = "Ядер-Кола: 1\nЕда: 2";
                    AllArg.cola += 1;
                    AllArg.eda += 2;
                }
                if (RandomX == 11) {
                    sobitieT.text = "Ты нашёл старый, изглоданный труп мародера. Немного прикинув, ты забираешь содержимое его сумки.";
                    RandomX = Random.Range(40, 70 + AllArg.lvl * 5);
                    awardT.text = "Крышки: " + RandomX + "\nМедикаменты: 1";
                    AllArg.cups += RandomX;
                    AllArg.med += 1;
                }
            }
        }
    }
    /// <summary>
    /// Trades one water for 5 reputation only when the pending event is 9. In every case it
    /// restores the single close button, and okeyButton then closes the panel.
    /// </summary>
    public void FirstButton() {
        if (RandomX == 9) {
            sobitieT.text = "Ты протягиваешь старику бутылку с водой. Он удивлен и смотрит на тебя с опаской, но бутылку всё же забирает.";
            awardT.text = "Вода: -1\nРепутация:+5";
            AllArg.rep += 5;
            AllArg.water -= 1;
        }
        SobitieButtonJust.SetActive(true);
        SobitieButtonX.SetActive(false);
    }
    /// <summary>
    /// Declines the request without changing any counter, then restores the close button just as
    /// FirstButton does.
    /// </summary>
    public void SecondButton() {
        if (RandomX == 9) {
            sobitieT.text = "Посмотрев на старика ещё раз, ты поворачиваешь в сторону выхода из города.";
            awardT.text = "";
        }
        SobitieButtonJust.SetActive(true);
        SobitieButtonX.SetActive(false);
    }
    /// <summary>
    /// The single close button calls this after any outcome, and it swaps back to the main view.
    /// </summary>
    public void okeyButton() {
        MainObject.SetActive(true);
        SobitieObject.SetActive(false);
    }
}
