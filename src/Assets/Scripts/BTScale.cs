using UnityEngine;

public class BTScale : MonoBehaviour {
	public RectTransform parentsize;
	public float realwidth;
	public float realheight;
	
	/**
	/* Controling the Scale of the Image smaller with in the parent imaga as parent size change depending on screen space
	/*/
	void Update () 
	{
		float w,h;
		float heightRatio;
		float widthRatio;
		w = parentsize.rect.width;
		h = parentsize.rect.height;
		// Uniform scale from ratios against 1032 and 600. The smaller ratio wins so the image
		// keeps its aspect. E.g. a 2064x900 parent gives 2 and 1.5, so the scale is 1.5.
		widthRatio = w/1032;
		heightRatio = h/600;
		float mini = 0;
		
		if (widthRatio < heightRatio) {
			
			mini=widthRatio;
		} else {
			mini = heightRatio;
		}
		
		gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(realwidth*mini, realheight*mini);
	}
}
