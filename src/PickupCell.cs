/*
 * Chunk cell holding a pickup definition, either the one passed in or a random one from the
 * repository chosen by the parameterless constructor.
 */
using UnityEngine;

public class PickupCell : ChunkCell
{
    public PickupDefinition PickupDefinition;

    public PickupCell()
    {
        this.PickupDefinition = PickupDefinitionRepository.Instance.Random;
    }

    public PickupCell(PickupDefinition pickup)
    {
        this.PickupDefinition = pickup;
    }
}
