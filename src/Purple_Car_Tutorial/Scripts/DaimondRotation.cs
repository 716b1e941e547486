/*
 * Spins a collectible about its local z axis and, when an object tagged "Player" enters its
 * trigger, plays a pickup sound unless sound is off, hides it, adds one to the selected car's
 * diamond count and shows it again after 12 seconds. The count lives on that car's CarDriver,
 * found by the same car_seleted preference CarDriver uses.
 */
using UnityEngine;
using System.Collections;

public class DaimondRotation : MonoBehaviour {

	/// <summary>
	/// Spin speed in degrees per second; scaling by Time.deltaTime keeps it independent of frame
	/// rate.
	/// </summary>
	public int sp;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	
		transform.Rotate(0,0,sp*Time.deltaTime);
	}

    void OnTriggerEnter(Collider other) {
        
        if (other.gameObject.tag == "Player") {

            int soundON = PlayerPrefs.GetInt("soundImage");
            if (soundON != 1) {
                GameObject soundMastr = GameObject.Find("SoundMaster");
                BGSound BGScript = soundMastr.GetComponent<BGSound>();
                BGScript.playDaimond();
            }
            // Hiding the renderer and disabling the collider, instead of destroying the object,
            // lets the coroutine bring the same pickup back and keeps it from being collected
            // again while hidden.
            gameObject.renderer.enabled = false;
            gameObject.collider.enabled = false;
            incresDaimond();
            StartCoroutine("EnableDaimond");
        }
    }

    IEnumerator EnableDaimond() {
        yield return new WaitForSeconds(12);
        gameObject.renderer.enabled = true;
        gameObject.collider.enabled = true;
    }


   /// <summary>
   /// Car values 0 to 4 pick their object by name and any other value falls through to the sixth
   /// car; the count is shown with format "0", a whole number.
   /// </summary>
   public void incresDaimond() {

       int car_value = PlayerPrefs.GetInt("car_seleted");
        if (car_value==0){
		GameObject	gc=GameObject.Find("final Suv 1");
		CarDriver cd=gc.GetComponent<CarDriver>();
		cd.countDaimond++;
		cd.daimondText.text=cd.countDaimond.ToString("0");
		}
		else if(car_value==1){
		GameObject	gc=GameObject.Find("fianl suv 2");
		CarDriver cd=gc.GetComponent<CarDriver>();
		cd.countDaimond++;
		cd.daimondText.text=cd.countDaimond.ToString("0");
		}else if(car_value==2){
		GameObject	gc=GameObject.Find("3rd fianl Suv");
		CarDriver cd=gc.GetComponent<CarDriver>();
		cd.countDaimond++;
		cd.daimondText.text=cd.countDaimond.ToString("0");
		}else if(car_value==3){
		GameObject	gc=GameObject.Find("car 4 final");
		CarDriver cd=gc.GetComponent<CarDriver>();
		cd.countDaimond++;
		cd.daimondText.text=cd.countDaimond.ToString("0");
		}else if(car_value==4){
		GameObject	gc=GameObject.Find("car 5 suv final");
		CarDriver cd=gc.GetComponent<CarDriver>();
		cd.countDaimond++;
		cd.daimondText.text=cd.countDaimond.ToString("0");
		}
		else{
		GameObject	gc=GameObject.Find("car Suv final 6");
		CarDriver cd=gc.GetComponent<CarDriver>();
		cd.countDaimond++;
		cd.daimondText.text=cd.countDaimond.ToString("0");
		}
	}
}
