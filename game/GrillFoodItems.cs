/*
 * Holds inspector-set arrays of grill food figures (cooking time, coins, XP, serves, earnings,
 * gems) and seven sprite arrays, with no logic of its own.
 */
using UnityEngine;

public class GrillFoodItems : MonoBehaviour {

	public float[] Cookingtime;
	public string[] CookingtimeHrs;
	public float[] CoinsRequired;
	public float[] XpPoints;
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
