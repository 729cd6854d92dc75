/*
 * Marker subclass of GameEvent that adds no members.
 */
using UnityEngine;

public class FireEvent : GameEvent {}
