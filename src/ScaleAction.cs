/*
 * Animates this object's local scale to TargetLocalScale over AnimationTime through iTween.
 * EaseType names an iTween curve and defaults to easeInOutQuad.
 */
using UnityEngine;
using System.Collections;

public class ScaleAction : ActionBase {
  public float AnimationTime;
  public Vector3 TargetLocalScale = Vector3.one;
  public string EaseType = "easeInOutQuad";

  public override void Act() {
    var hash = new Hashtable();
    hash.Add("scale", TargetLocalScale);
    hash.Add("time", AnimationTime);
    hash.Add("easetype", EaseType);
    hash.Add("islocal", true);
    iTween.ScaleTo(gameObject, hash);
  }
}
