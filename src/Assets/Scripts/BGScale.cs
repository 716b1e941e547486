using UnityEngine;

public class BGScale : MonoBehaviour {
    public RectTransform parentsize;
	/**
	/* Controling the Scale of the Image as parent size change depending on screen space
	/*/
	void Update () 
	{
		// Runs every frame, so the image follows the parent's rect whenever the screen size
		// changes.
		gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(parentsize.rect.width, parentsize.rect.height);
	}
}
