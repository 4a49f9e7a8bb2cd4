/*
 * While this object is pressed, moves stoveimg one unit left on the press and again on each frame
 * until release.
 */
using UnityEngine;

public class NextClick : MonoBehaviour
{
    public GameObject stoveimg;
    bool held;
    RectTransform obj;

    void OnMouseDown()
    {

        obj = stoveimg.GetComponent<RectTransform>();
       
        obj.anchoredPosition = new Vector2(obj.anchoredPosition.x - 1, obj.anchoredPosition.y);
        held = true;

    }

    void OnMouseUp()
    {
        held = false;
        
    }


    // Update is called once per frame
    void Update()
    {
        
        if (held) {
            // Movement is one unit per frame, so the speed depends on the frame rate.
            obj.anchoredPosition = new Vector2(obj.anchoredPosition.x - 1, obj.anchoredPosition.y);
        }

    }
}
