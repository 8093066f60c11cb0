/*
 * Runs the character status screen on the shared AllArg state. Each frame it writes the stats to
 * labels, recomputes carry capacity and carried weight, and clamps health, radiation and hunger.
 * The item buttons each consume one unit of food, water, cola or meds and apply perk-dependent
 * effects. They play a sound through the AudioSource on this object, or a refusal sound when none
 * is left.
 */
using UnityEngine;
using UnityEngine.UI;

public class pipboyScript : MonoBehaviour
{
	public AudioClip soundEda;
	public AudioClip soundWater;
	public AudioClip soundCola;
	public AudioClip soundMed;
	public AudioClip soundNo;

	public Text myName;
	public Text powerT, intellektT, charizmaT, luckT, healthT, weightT, radsT, hungryT, edaT, waterT, colaT, medT;
    void Start()
    {
        myName.text = AllArg.myName+"";
    }
    void Update()
    {
        reload();
		ravenstvo();
    }

    void reload()
    {
        powerT.text = ""+AllArg.power;
        intellektT.text = ""+AllArg.intellekt;
        charizmaT.text = ""+AllArg.charizma;
        luckT.text = ""+AllArg.luck;
        healthT.text = ""+AllArg.hp+"/"+AllArg.maxhp;
        weightT.text = ""+AllArg.weight+"/"+AllArg.maxweight;
        radsT.text = ""+AllArg.rads;
        hungryT.text = ""+AllArg.hungry;
        edaT.text = ""+AllArg.eda;
        waterT.text = ""+AllArg.water;
        colaT.text = ""+AllArg.cola;
        medT.text = ""+AllArg.med;

			// The labels above are filled before this recomputation, so they show the weight
			// values from the previous frame. Capacity drops by one per 50 hunger in integer
			// steps: power 3, 2 bag slots and hunger 120 give 5+3+2-2 = 8, or 18 with this perk.
			if(AllArg.perk != "Тяжеловес")
			{
				AllArg.maxweight = 5 + AllArg.power+AllClassE.bag.bagSlots - AllArg.hungry/50;
			}
			else
			{
				AllArg.maxweight = 5 + AllArg.power+AllClassE.bag.bagSlots - AllArg.hungry/50+10;
			}

			AllArg.weight = AllArg.eda+AllArg.water+AllArg.cola+AllArg.med
				+AllClassE.gun.weight+AllClassE.bron.weight+AllArg.trash+AllArg.parts;// игрок

			// This is checked after the formula above, so this perk replaces the capacity entirely
			// with 6 + lvl.
			if(AllArg.perk=="Дитя радиации")
			{
				AllArg.maxweight = 6+AllArg.lvl;
			}

    }

    public void edaButton()
	{
		if(AllArg.eda>=1)
		{

		// The three perk branches exclude each other, so exactly one eating effect applies per
		// unit.
		if(AllArg.perk !="Полевой врач"&&AllArg.perk !="Гурман"){
			AllArg.eda--;
			AllArg.hungry-=25;
			AllArg.hp+=10;
		}
		if(AllArg.perk =="Гурман")
		{
			AllArg.eda--;
			AllArg.hungry-=20;
			AllArg.hp+=15;
		}
		if(AllArg.perk =="Полевой врач")
		{
			AllArg.eda--;
			AllArg.hungry-=15;
			AllArg.hp+=5;
		}
			gameObject.GetComponent<AudioSource>().clip = soundEda;
			gameObject.GetComponent<AudioSource>().Play();


		}else
		{
			gameObject.GetComponent<AudioSource>().clip = soundNo;
			gameObject.GetComponent<AudioSource>().Play();
		}
	}

    public void waterButton()
    {
        if(AllArg.water>=1)
		{
			if(AllArg.perk !="Полевой врач"){
				AllArg.water--;
				AllArg.hungry-=10;
				AllArg.hp+=10;
				AllArg.rads-=5;
			}else
			{
				AllArg.water--;
				AllArg.hungry-=5;
				AllArg.hp+=5;
				AllArg.rads-=2;
			}
			gameObject.GetComponent<AudioSource>().clip = soundWater;
			gameObject.GetComponent<AudioSource>().Play();

		}else
		{
			gameObject.GetComponent<AudioSource>().clip = soundNo;
			gameObject.GetComponent<AudioSource>().Play();
		}
    }

    public void colaButton()
	{
        if(AllArg.cola>=1)
		{
			AllArg.cola--;
			AllArg.hungry-=15;
			AllArg.maxhp+=3;
			AllArg.rads+=5;
			gameObject.GetComponent<AudioSource>().clip = soundCola;
			gameObject.GetComponent<AudioSource>().Play();

		}else
		{
			gameObject.GetComponent<AudioSource>().clip = soundNo;
			gameObject.GetComponent<AudioSource>().Play();
		}
	}

    public void medButton()
	{
        if(AllArg.med>=1)
		{
			if(AllArg.perk !="Полевой врач"){
				AllArg.med--;
				AllArg.hungry+=30;
				// Medicine scales with intellekt: at 4 it removes 12 rads and restores 40 hp, but
				// raises hunger by 30.
				AllArg.rads-=AllArg.intellekt*3;
				AllArg.hp+=AllArg.intellekt * 10;
			}else
			{
				AllArg.med--;
				AllArg.hungry+=20;
				AllArg.rads-=AllArg.intellekt*4;
				AllArg.hp+=AllArg.intellekt * 15;
			}
			gameObject.GetComponent<AudioSource>().clip = soundMed;
			gameObject.GetComponent<AudioSource>().Play();

		}else
		{
			gameObject.GetComponent<AudioSource>().clip = soundNo;
			gameObject.GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// Called after reload each frame, so any overshoot from the buttons (hp above maxhp, negative
	/// rads or hunger) is corrected before the next frame's labels.
	/// </summary>
	void ravenstvo()
	{
		if(AllArg.hp>AllArg.maxhp)
		{
			AllArg.hp = AllArg.maxhp;
		}
		if(AllArg.rads<0)
		{
			AllArg.rads = 0;
		}
		if(AllArg.hungry<0)
		{
			AllArg.hungry = 0;
		}
	}
}
