/*
 * Lets the player spend level-up points. Each frame it shows the spending panel while free points
 * remain, marks stats that reach 10 as MAX and recomputes the free-point pool from the stats.
 */
using UnityEngine;
using UnityEngine.UI;

public class pipboyPlusScript : MonoBehaviour
{
    public GameObject panelPlus;
    public Text text1;
    public Text text2;
    public Text text3;
    public Text text4;
    void Update()
    {
        reload();
    }

    void reload()
    {
        if (AllArg.all>0)
        {
            panelPlus.SetActive(true);
        }

        if (AllArg.all<=0)
        {
            panelPlus.SetActive(false);
        }

        if (AllArg.power==10)
        {
            text1.text = "MAX";
        }

        if (AllArg.intellekt == 10)
        {
            text2.text = "MAX";
        }

        if (AllArg.charizma == 10)
        {
            text3.text = "MAX";
        }

        if (AllArg.luck == 10)
        {
            text4.text = "MAX";
        }

        // The pool is derived rather than decremented, so a plus handler spends a point just by
        // raising a stat; stats 2,1,1,1 with pointLVL 1 give 20-5+1 = 16.
        AllArg.all = 20 - AllArg.power - AllArg.intellekt - AllArg.charizma - AllArg.luck+AllArg.pointLVL;
    }
	public void plusPower()
	{
        if(AllArg.all> 0&&AllArg.power<10)
        {
            AllArg.power++;
			// Each power point also adds 10 max health, matching maxhp = 90 + power*10 at
			// character creation.
			AllArg.maxhp += 10;
        }
	}
	public void plusIntellekt()
	{
        if(AllArg.all> 0&&AllArg.intellekt<10)
        {
            AllArg.intellekt++;
        }
	}
	public void plusCharizma()
	{
        if(AllArg.all> 0&&AllArg.charizma<10)
        {
            AllArg.charizma++;
        }
	}
	public void plusLuck()
	{
        if(AllArg.all> 0&&AllArg.luck<10)
        {
            AllArg.luck++;
        }
	}
}
