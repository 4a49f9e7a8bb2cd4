/*
 * Zooms the orthographic camera in by one size unit per button click.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZoomIn : MonoBehaviour {
	public static ZoomIn Instance;

	// Use this for initialization
	void Start () {
	
	}
	public Camera m_Camera;
	public GameObject hud;

	public void OnClickZoomIn (){
		
		// Sizes of 4 or less stay unchanged, so from 5 a click reaches 4.
		if (m_Camera.orthographicSize > 4)
		{
			m_Camera.orthographicSize -= 1;
		}

	}

}
