// A plain stand-in for the Android plugin's service base: one kept object per service, with event listeners.
using UnityEngine;
using System.Collections.Generic;

public class SA_Singleton<T> : EventDispatcher where T : MonoBehaviour {
	static T Instance;

	// made once, on the first call, and kept across scene loads
	public static T instance {
		get {
			if (!Instance) {
				Instance = new GameObject(typeof(T).Name).AddComponent<T>();
				DontDestroyOnLoad(Instance);
			}
			return Instance;
		}
	}

	// also true while it was never made, so callers do not make it just to clean up
	public static bool IsDestroyed {
		get { return !Instance; }
	}
}

public class EventDispatcher : MonoBehaviour {
	Dictionary<string, EventHandlerFunction> Listeners = new Dictionary<string, EventHandlerFunction>();
	Dictionary<string, DataEventHandlerFunction> DataListeners = new Dictionary<string, DataEventHandlerFunction>();

	public void addEventListener(string eventName, EventHandlerFunction handler) {
		EventHandlerFunction Handlers;
		Listeners.TryGetValue(eventName, out Handlers);
		Listeners[eventName] = Handlers + handler;
	}

	public void addEventListener(string eventName, DataEventHandlerFunction handler) {
		DataEventHandlerFunction Handlers;
		DataListeners.TryGetValue(eventName, out Handlers);
		DataListeners[eventName] = Handlers + handler;
	}

	public void removeEventListener(string eventName, EventHandlerFunction handler) {
		EventHandlerFunction Handlers;
		if (Listeners.TryGetValue(eventName, out Handlers)) {
			Listeners[eventName] = Handlers - handler;
		}
	}

	public void removeEventListener(string eventName, DataEventHandlerFunction handler) {
		DataEventHandlerFunction Handlers;
		if (DataListeners.TryGetValue(eventName, out Handlers)) {
			DataListeners[eventName] = Handlers - handler;
		}
	}

	// calls the handlers added for the name; a handler may remove itself while it runs
	public void dispatch(string eventName, object data = null) {
		EventHandlerFunction Handlers;
		if (Listeners.TryGetValue(eventName, out Handlers) && Handlers != null) {
			Handlers();
		}
		DataEventHandlerFunction DataHandlers;
		if (DataListeners.TryGetValue(eventName, out DataHandlers) && DataHandlers != null) {
			DataHandlers(new CEvent(eventName, data));
		}
	}
}

public class CEvent {
	public string name;
	public object data;

	public CEvent(string name, object data) {
		this.name = name;
		this.data = data;
	}
}
