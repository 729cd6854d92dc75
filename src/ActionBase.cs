/*
 * Base component for one parameterless action that each subclass performs in Act.
 */
using UnityEngine;

public abstract class ActionBase : MonoBehaviour
{
    public abstract void Act();
}
