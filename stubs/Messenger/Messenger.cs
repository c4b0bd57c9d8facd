// Stand-in for the "Advanced C# Messenger" used by the game (global namespace): events by name;
// Broadcast calls the listeners registered for that name with the argument.
using System;
using System.Collections.Generic;

public static class Messenger
{
    static readonly Dictionary<string, Delegate> _listeners = new Dictionary<string, Delegate>();

    public static void AddListener<T>(string eventType, Action<T> handler)
    {
        _listeners.TryGetValue(eventType, out Delegate existing);
        _listeners[eventType] = Delegate.Combine(existing, handler);
    }

    public static void Broadcast<T>(string eventType, T arg)
    {
        if (!_listeners.TryGetValue(eventType, out Delegate d)) return;
        if (d is Action<T> callback) callback(arg);
        else throw new InvalidOperationException("Listeners for \"" + eventType + "\" do not take a " + typeof(T).Name);
    }
}
