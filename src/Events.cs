/*
 * Type-keyed event bus. A listener registers for one GameEvent subclass, and Raise calls only the
 * listeners registered for the event's exact runtime type, so a listener for a base type does not
 * receive subclass events.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Events
{
    public static Events instance = new Events();

    public delegate void EventDelegate<T>(T e) where T : GameEvent;

    Dictionary<Type, Action<GameEvent>> delegates = new Dictionary<Type, Action<GameEvent>>();
    Dictionary<Delegate, Action<GameEvent>> wrappers = new Dictionary<Delegate, Action<GameEvent>>();

    public void AddListener<T>(EventDelegate<T> listener) where T : GameEvent
    {
        // The wrapper casts the event back to T. Storing it in wrappers lets RemoveListener
        // subtract the same delegate instance later.
        Action<GameEvent> wrapper = e => listener((T)e);
        wrappers[listener] = wrapper;

        Action<GameEvent> existing;
        delegates.TryGetValue(typeof(T), out existing);
        // On the first listener existing is null, and null plus wrapper gives just the wrapper.
        delegates[typeof(T)] = existing + wrapper;
    }

    public void RemoveListener<T>(EventDelegate<T> listener) where T : GameEvent
    {
        Action<GameEvent> wrapper;
        if (wrappers.TryGetValue(listener, out wrapper))
        {
            wrappers.Remove(listener);
            delegates[typeof(T)] -= wrapper;
        }
    }

    public void Raise(GameEvent e)
    {
        Action<GameEvent> listeners;
        if (delegates.TryGetValue(e.GetType(), out listeners) && listeners != null)
        {
            listeners(e);
        }
    }
}
