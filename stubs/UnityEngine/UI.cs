// Stand-in for Unity's engine (UnityEngine.UI, UnityEngine.EventSystems, UnityEngine.Events):
// the UI elements and the event trigger the scripts use.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour { }

	public class Text : Graphic
	{
		public string text;
	}

	public class RawImage : Graphic
	{
		public Texture texture;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Scrollbar : Behaviour
	{
		public float size;
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in listeners) call(arg0); }
	}
}

namespace UnityEngine.EventSystems
{
	/// <summary>
	/// Built with no arguments here. Unity's constructor takes the EventSystem.
	/// </summary>
	public class BaseEventData { }

	public enum EventTriggerType { PointerEnter, PointerExit, PointerDown, PointerUp, PointerClick }

	public class EventTrigger : Behaviour
	{
		public List<Entry> delegates;

		public class TriggerEvent : UnityEvent<BaseEventData> { }

		public class Entry
		{
			public EventTriggerType eventID;
			public TriggerEvent callback = new TriggerEvent();
		}

		public void OnPointerDown(BaseEventData eventData) { Execute(EventTriggerType.PointerDown, eventData); }
		public void OnPointerUp(BaseEventData eventData) { Execute(EventTriggerType.PointerUp, eventData); }
		public void OnPointerClick(BaseEventData eventData) { Execute(EventTriggerType.PointerClick, eventData); }

		void Execute(EventTriggerType id, BaseEventData eventData)
		{
			if (delegates == null) return;
			foreach (Entry entry in delegates)
				if (entry.eventID == id) entry.callback.Invoke(eventData);
		}
	}
}
