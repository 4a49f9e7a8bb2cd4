/*
 * One second after Start, finds this object among the CustMoney entries of the ObjectsAdding
 * component on otherObjects and destroys it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using SettlersEngine;

public class MoneyScript  :  MonoBehaviour
{
    ObjectsAdding ObjectScript;
    // Use this for initialization
    void Start()
    {

        ObjectScript = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();

        Invoke("MoneyClose", 1f);
    }

    void MoneyClose()
    {
        for (int i = 0; i < ObjectScript.CustMoney.Count; i++)
        {

            if (ObjectScript.CustMoney[i] != null &&  ObjectScript.CustMoney[i] == gameObject)
            {

                Destroy(ObjectScript.CustMoney[i]);
                // The slot is set to null rather than removed, so the list keeps its length and
                // the null check skips it later.
                ObjectScript.CustMoney[i] = null;
            }
        }

    }

}
