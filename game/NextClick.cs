using UnityEngine;

public class NextClick : MonoBehaviour
{
    public GameObject stoveimg;
    bool clicks;
    RectTransform obj;

    void OnMouseDown()
    {

        obj = stoveimg.GetComponent<RectTransform>();
       
        // Update keeps shifting one unit per frame until release, so speed follows frame rate.
        obj.anchoredPosition = new Vector2(obj.anchoredPosition.x - 1, obj.anchoredPosition.y);
        clicks = true;

    }

    void OnMouseUp()
    {
        clicks = false;
        
    }


    // Update is called once per frame
    void Update()
    {
        
        if (clicks) {
            obj.anchoredPosition = new Vector2(obj.anchoredPosition.x - 1, obj.anchoredPosition.y);
        }

    }
}
