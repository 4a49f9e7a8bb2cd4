/*
 * Holds inspector-set arrays of per-food values for oven items (cooking time, coins, XP, serves,
 * earnings, rate, gems) plus seven sprite arrays, with no logic.
 */
using UnityEngine;
using UnityEngine.UI; 

public class OvenFoodItems : MonoBehaviour 
{
	public float[]Cookingtime;
	public string[]CookingtimeHrs;
	public float[]CoinsRequired;
	public float[]XpPoints;
	public float[] Serves;
	public float[] Earns;
	public float[] RateServe;
	public float[] GemReq;
	public Sprite[] Food1;
	public Sprite[] Food2;
	public Sprite[] Food3;
	public Sprite[] Food4;
	public Sprite[] Food5;
	public Sprite[] Food6;
	public Sprite[] Food7;

}
