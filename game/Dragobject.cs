using UnityEngine;
using System.Collections;

/// <summary>
/// The shadow of a room object lifted by DesignbuttonProcess.DesignBtnClick.
/// </summary>
public class Dragobject : MonoBehaviour
{
    public GameObject shadow;

    /// <summary>
    /// Shows the shadow while the object stays lifted and hides it once it is dropped.
    /// </summary>
    public IEnumerator Shadow()
    {
        DesignbuttonProcess DesignScript = GetComponent<DesignbuttonProcess>();
        shadow.SetActive(true);
        while (DesignScript.positionChangeClicked)
        {
            yield return null;
        }
        shadow.SetActive(false);
    }
}
