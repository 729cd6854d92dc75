/*
 * Pickup effect that awards 250 points, then turns each object tagged Enemy into a money pickup
 * with the same position and parent. The camera shakes once per converted enemy, so three enemies
 * give three shakes.
 */
using UnityEngine;

public class MagicTabletPickupEffect : PickupEffect
{
    const int AWARD = 250;

    public override void Activate(SlotSwapper slotSwapper)
    {
        ScoreController.Instance.AddPoints(AWARD);

        MoneyfyEnemies();
    }

    void MoneyfyEnemies()
    {
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");

        foreach (var enemy in enemies) {
            // Position and parent are read before the enemy is removed so that the new pickup
            // takes its place.
            Vector3 position = enemy.transform.position;
            Transform parent = enemy.transform.parent;

            var enemyRepooler = enemy.GetComponent<GameObjectRepooler>();
            enemyRepooler.Remove();

            PickupFactory.Create(
                position, parent, PickupDefinitionRepository.Instance.Find("MoneyPickupEffect"));

            CameraShaker.Instance.Shake();
        }
    }
}
