/*
 * Handles the reputation actions screen. updater shows AllArg.rep, clamps it to -100..100 and
 * picks the labels for the positive and negative actions. plusRepF and minusRepF shift reputation
 * by a random 0..3, charge health and hunger, pay caps, and load the youLose scene once health
 * reaches zero. While the player is overloaded, both actions are refused with a message from
 * mainScript on the same object.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class repScript : MonoBehaviour
{
    public AudioClip soundButton;
	public Text repT;
	public Text repP;
	public Text repM;
	void Update()
	{
		updater();
	}

	void updater()
	{
		repT.text = ""+AllArg.rep;
		if(AllArg.rep>100)
		{
			AllArg.rep = 100;
		}
		if(AllArg.rep<-100)
		{
			AllArg.rep = -100;
		}

			// Later tests override earlier ones, so the last matching threshold wins: rep 50 shows
			// the second pair and rep -50 the fifth.
			if(AllArg.rep>=0)
			{
				repP.text = "Помогать людям";
				repM.text = "Спекулировать";
			}
			if(AllArg.rep>33)
			{
				repP.text = "Защищать поселение";
				repM.text = "Спекулировать";
			}
			if(AllArg.rep>66)
			{
				repP.text = "Охотится на рейдеров";
				repM.text = "Спекулировать";
			}
			if(AllArg.rep<0)
			{
				repP.text = "Помогать людям";
				repM.text = "Спекулировать";
			}
			if(AllArg.rep<-33)
			{
				repP.text = "Помогать людям";
				repM.text = "Ограбить торговца";
			}
			if(AllArg.rep<-66)
			{
				repP.text = "Помогать людям";
				repM.text = "Ограбить караван";
			}
	}

	void repPlus()
	{
		AllArg.rep += UnityEngine.Random.Range(0,4);
	}

	void repMinus()
	{
		AllArg.rep -= UnityEngine.Random.Range(0,4);
	}

	public void plusRepF()
	{
        if (AllArg.weight <= AllArg.maxweight)
        {
            repPlus();
			// Random.Range with ints excludes the upper bound. Below rep 30 the bound is 1, so the
			// cost is exactly 1; at rep 45 it is 1 or 2.
			AllArg.hp-=rand (1,Math.Max(1,AllArg.rep/15));
			if(AllArg.rep > 0)
			{
				AllArg.cups+=rand (1,3+AllArg.rep/5);
			}
			if(AllArg.rep < 0)
			{
				AllArg.cups+=rand (1,3+AllArg.lvl);
			}

			AllArg.hungry+=5;
            gameObject.GetComponent<AudioSource>().clip = soundButton;
            gameObject.GetComponent<AudioSource>().Play();
        }else
        {
            gameObject.GetComponent<mainScript>().messager("Вы перегружены");
        }
			if (AllArg.hp < 20)
			{
			    gameObject.GetComponent<mainScript>().messager("Вы скоро умрёте");
			}
			if (AllArg.hp <= 0)
			{
                SceneManager.LoadScene("youLose");
			}

	}
	public void minusRepF()
	{
        if (AllArg.weight <= AllArg.maxweight)
        {
            repMinus();
			// At rep -25 the damage is 0 or 1; at non-negative rep, Range(0,0) yields 0.
			AllArg.hp-=rand (0,Math.Max(0,-AllArg.rep/10));
			if(AllArg.rep<-1)
			{
				// At rep -30 with a gun dmg of 8 the bound is 10+2 = 12, paying 1..11 caps; rep -1
				// and 0 pay nothing.
				AllArg.cups+=rand (1,-AllArg.rep/3+AllClassE.gun.dmg()/4);
			}
			if(AllArg.rep>0)
			{
				AllArg.cups+=rand (1,3+AllArg.lvl);
			}
            gameObject.GetComponent<AudioSource>().clip = soundButton;
            gameObject.GetComponent<AudioSource>().Play();
			AllArg.hungry+=5;
        }
        else
        {
            gameObject.GetComponent<mainScript>().messager("Вы перегружены");
        }
			if (AllArg.hp < 20)
			{
			    gameObject.GetComponent<mainScript>().messager("Вы скоро умрёте");
			}
			if (AllArg.hp <= 0)
			{
                SceneManager.LoadScene("youLose");
            }


	}

	int rand(int i, int b)
	{
		return UnityEngine.Random.Range(i, b);
	}


}
