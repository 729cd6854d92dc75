/*
 * Base type for the events carried by the Events bus.
 */
using UnityEngine;

public class GameEvent
{
}
