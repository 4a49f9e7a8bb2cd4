/*
 * Zooms the orthographic camera out by one size unit per button click.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZoomOut : MonoBehaviour {
	public static ZoomOut Instance;

	// Use this for initialization
	void Start () {

	}
	public Camera m_Camera;
	public GameObject hud;

	public void OnClickZoomOut (){

		// Sizes of 9 or more stay unchanged, so from 8 a click reaches 9.
		if (m_Camera.orthographicSize < 9)
		{
			m_Camera.orthographicSize += 1;
		}

	}

}
