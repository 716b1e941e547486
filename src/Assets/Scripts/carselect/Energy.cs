/*
 * Sets three scrollbars to fixed sizes of 0.6, 0.3 and 0.8 when the scene starts; this script sets
 * them only once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Energy : MonoBehaviour 
{
	public Scrollbar EnergyBar1;
	public Scrollbar EnergyBar2;
	public Scrollbar EnergyBar3;

	void Start () 
	{
		EnergyBar1 = EnergyBar1.GetComponent<Scrollbar>();
		EnergyBar2 = EnergyBar2.GetComponent<Scrollbar>();
		EnergyBar3 = EnergyBar3.GetComponent<Scrollbar>();

		EnergyBar1.size = 0.6f;
		EnergyBar2.size=0.3f;
		EnergyBar3.size=0.8f;
		
	}
	

}
