/*
 * On Start, triggers Shake on the assigned GameObjectShaker.
 */
using UnityEngine;

public class QuestCompleteInitializer : MonoBehaviour {
  public GameObjectShaker DudeShaker;
  
  void Start() {
    DudeShaker.Shake();
  }
}
