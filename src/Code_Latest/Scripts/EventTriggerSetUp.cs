/*
 * Connects five on-screen UI elements to the CarDriver on the car chosen earlier. Start reads the
 * saved car index from PlayerPrefs, finds that car's scene object by name, then registers press
 * and release handlers for accelerate, brake, left and right, plus a click handler for the camera.
 * Each handler looks up CarDriver on that object when it fires and calls the matching method, so
 * holding a button keeps the action going until release.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

public class EventTriggerSetUp : MonoBehaviour {
	
	/// <summary>
	/// Matching the Init methods: UI_Element accelerates, UI_Element1 brakes, UI_Element2 steers
	/// left, UI_Element3 steers right and camUI_Element switches camera; all must be set in the
	/// inspector, since each Init method dereferences its element.
	/// </summary>
	public Graphic UI_Element,UI_Element1,UI_Element2,UI_Element3,camUI_Element;
	private EventTrigger eventTrigger;
	/// <summary>
	/// Public, but Start overwrites any inspector value with the car it finds.
	/// </summary>
	public GameObject go;
	[SerializeField]
	void Start () {
		// GetInt returns 0 when the key was never saved, so the first car is used by default.
		int carId = PlayerPrefs.GetInt("car_seleted");
		
		// The names must match the scene objects exactly, spelling included; every handler
		// dereferences go and its CarDriver on each event.
		if (carId==0) {
			go= GameObject.Find("final Suv 1");
		}else if(carId==1){
			go= GameObject.Find("fianl suv 2");
		}else if(carId==2){
			go= GameObject.Find("3rd fianl Suv");
		}else if(carId==3){
			go= GameObject.Find("car 4 final");
		}else if(carId==4){
			go= GameObject.Find("car 5 suv final");
		}else if(carId==5){
			go = GameObject.Find("car Suv final 6");
		}else{
			
			go= GameObject.Find("");
		} 
		eventTrigger = gameObject.GetComponent<EventTrigger>();
		InitAccelerateEvents(); 
		InitBrakeEvents();	
		InitLeftEvents();
		InitRightEvents();
		InitCameraEvents();
	}
	/*
	 * accl up down
	 */
	private void InitAccelerateEvents() {
		//register pointer down IEvent
		EventTrigger trigger = UI_Element.gameObject.GetComponent<EventTrigger>();
		// An existing trigger is reused, so entries set up in the inspector stay and the new ones
		// are appended after them.
		if (trigger == null) {
			trigger = UI_Element.gameObject.AddComponent<EventTrigger>();
		}
		// The delegates list can be null on a fresh trigger; creating it here lets the Add calls
		// below work.
		if (trigger.delegates == null) {
			trigger.delegates = new System.Collections.Generic.List<EventTrigger.Entry>();
		}
		// Each event type gets its own Entry and its own TriggerEvent; the PointerDown entry
		// starts the action and the PointerUp entry below stops it.
		EventTrigger.Entry entry = new EventTrigger.Entry();
		
		EventTrigger.TriggerEvent callback = new EventTrigger.TriggerEvent();
		callback.AddListener(pointerClickAcc);
		
		entry.eventID = EventTriggerType.PointerDown;
		
		entry.callback = callback;
		
		trigger.delegates.Add(entry);
		
		//register pointer up IEvent
		
		entry = new EventTrigger.Entry();
		
		callback = new EventTrigger.TriggerEvent();
		callback.AddListener(pointerClickOffAcc);
		
		entry.eventID = EventTriggerType.PointerUp;
		
		entry.callback = callback;
		
		trigger.delegates.Add(entry);
	}
	/*
	 *  brack
	 */
	private void InitBrakeEvents() {
		//register pointer down IEvent
		EventTrigger trigger = UI_Element1.gameObject.GetComponent<EventTrigger>();
		// Same press and release pattern as accelerate, for the brake element.
		if (trigger == null) {
			trigger = UI_Element1.gameObject.AddComponent<EventTrigger>();
		}
		if (trigger.delegates == null) {
			trigger.delegates = new System.Collections.Generic.List<EventTrigger.Entry>();
		}
		EventTrigger.Entry entry = new EventTrigger.Entry();
		
		EventTrigger.TriggerEvent callback = new EventTrigger.TriggerEvent();
		callback.AddListener(pointerClickBrack);
		
		entry.eventID = EventTriggerType.PointerDown;
		
		entry.callback = callback;
		
		trigger.delegates.Add(entry);
		
		//register pointer up IEvent
		
		entry = new EventTrigger.Entry();
		
		callback = new EventTrigger.TriggerEvent();
		callback.AddListener(pointerClickOffBrack);
		
		entry.eventID = EventTriggerType.PointerUp;
		
		entry.callback = callback;
		
		trigger.delegates.Add(entry);
	}
	/*
	 * left down
	 */
	private void InitLeftEvents() {
		//register pointer down IEvent
		EventTrigger trigger = UI_Element2.gameObject.GetComponent<EventTrigger>();
		// Same press and release pattern, for steering left.
		if (trigger == null) {
			trigger = UI_Element2.gameObject.AddComponent<EventTrigger>();
		}
		if (trigger.delegates == null) {
			trigger.delegates = new System.Collections.Generic.List<EventTrigger.Entry>();
		}
		EventTrigger.Entry entry = new EventTrigger.Entry();
		
		EventTrigger.TriggerEvent callback = new EventTrigger.TriggerEvent();
		callback.AddListener(pointerDownLeft);
		
		entry.eventID = EventTriggerType.PointerDown;
		
		entry.callback = callback;
		
		trigger.delegates.Add(entry);
		
		//register pointer up IEvent
		
		entry = new EventTrigger.Entry();
		
		callback = new EventTrigger.TriggerEvent();
		callback.AddListener(pointerUpLeft);
		
		entry.eventID = EventTriggerType.PointerUp;
		
		entry.callback = callback;
		
		trigger.delegates.Add(entry);
	}
	/*
	 * rightDown
	 */
	private void InitRightEvents() {
		//register pointer down IEvent
		EventTrigger trigger = UI_Element3.gameObject.GetComponent<EventTrigger>();
		// Same press and release pattern, for steering right.
		if (trigger == null) {
			trigger = UI_Element3.gameObject.AddComponent<EventTrigger>();
		}
		if (trigger.delegates == null) {
			trigger.delegates = new System.Collections.Generic.List<EventTrigger.Entry>();
		}
		EventTrigger.Entry entry = new EventTrigger.Entry();
		
		EventTrigger.TriggerEvent callback = new EventTrigger.TriggerEvent();
		callback.AddListener(pointerDownRight);
		
		entry.eventID = EventTriggerType.PointerDown;
		
		entry.callback = callback;
		
		trigger.delegates.Add(entry);
		
		//register pointer up IEvent
		
		entry = new EventTrigger.Entry();
		
		callback = new EventTrigger.TriggerEvent();
		callback.AddListener(pointerUpRight);
		
		entry.eventID = EventTriggerType.PointerUp;
		
		entry.callback = callback;
		
		trigger.delegates.Add(entry);
	}
	/*
	 * camera click
	 */
	private void InitCameraEvents() {
		//register pointer click IEvent
		EventTrigger trigger = camUI_Element.gameObject.GetComponent<EventTrigger>();
		// The camera element uses PointerClick instead of a down and up pair, so it fires once per
		// completed tap rather than acting while held.
		if (trigger == null) {
			trigger = camUI_Element.gameObject.AddComponent<EventTrigger>();
		}
		if (trigger.delegates == null) {
			trigger.delegates = new System.Collections.Generic.List<EventTrigger.Entry>();
		}
		EventTrigger.Entry entry = new EventTrigger.Entry();
		
		EventTrigger.TriggerEvent callback = new EventTrigger.TriggerEvent();
		callback.AddListener(cameraClick);
		
		// PointerClick needs press and release on the same element.
		entry.eventID = EventTriggerType.PointerClick;
		
		entry.callback = callback;
		
		trigger.delegates.Add(entry);
	}
	/// <summary>
	/// The handlers fetch CarDriver on every call rather than caching it, so a missing component
	/// shows up only when a button is touched.
	/// </summary>
	public void pointerClickBrack(BaseEventData eventData){
		CarDriver TmpScript = go.GetComponent<CarDriver>();
		TmpScript.touchDownBack();
	}
	public void pointerClickOffBrack(BaseEventData eventData){
		CarDriver TmpScript = go.GetComponent<CarDriver>();
		TmpScript.touchUpBack();
	}
	public void pointerClickAcc(BaseEventData eventData){
		CarDriver TmpScript = go.GetComponent<CarDriver>();
		TmpScript.touchDownForword();
	}
	public void pointerClickOffAcc(BaseEventData eventData){
		CarDriver TmpScript = go.GetComponent<CarDriver>();
		TmpScript.touchUpForword();
	}
	
	public void ResetTruck(BaseEventData eventData)
	{
		CarDriver TmpScript = go.GetComponent<CarDriver>();
	}
	public void pointerDownLeft(BaseEventData eventData){
		CarDriver TmpScript = go.GetComponent<CarDriver>();
		TmpScript.leftDown();
	}
	public void pointerUpLeft(BaseEventData eventData){
		CarDriver TmpScript = go.GetComponent<CarDriver>();
		TmpScript.leftUp();
	}
	
	public void pointerDownRight(BaseEventData eventData){
		CarDriver TmpScript = go.GetComponent<CarDriver>();
		TmpScript.rightDown();
	}
	public void pointerUpRight(BaseEventData eventData){
		CarDriver TmpScript = go.GetComponent<CarDriver>();
		TmpScript.rightUp();
	}
	/// <summary>
	/// Forwards one tap to CarDriver.CameraClick.
	/// </summary>
	public void cameraClick(BaseEventData eventData){
		CarDriver TmpScript = go.GetComponent<CarDriver>();
		TmpScript.CameraClick();
	}
}
