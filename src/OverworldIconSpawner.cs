/*
 * On start, creates an overworld icon for the configured level under this transform.
 */
using UnityEngine;

public class OverworldIconSpawner : MonoBehaviour
{
    public Level Level;

    void Start()
    {
        OverworldIconFactory.Create(Level, transform);
    }
}
