/*
 * Buys the product given to Initialize with gems. Success passes straight to PurchaseCompleter.
 * Failure logs the attempt and shows a dialog, leaving the balance unchanged.
 */
using UnityEngine;
using System;

public class PurchaseProductWithGemsAction : ActionBase {
  /// <summary>
  /// The newlines split the dialog text into three lines.
  /// </summary>
  private const string OUT_OF_GEMS_MESSAGE = "NOT ENOUGH GEMS\nEARN MORE OR\nPURCHASE SOME";
  private Product product;
  
  public void Initialize(Product product) {
    this.product = product;
  }
  
  public override void Act() {
    PlayerSettings.Instance.SpendGems(product.GemCost, new Action(OnSpendSuccess), new Action(OnSpendFailure));
  }

  private void OnSpendSuccess() {
    PurchaseCompleter.Instance.Purchase(product);
  }

  private void OnSpendFailure() {
    Debug.Log("Unable to spend " + product.GemCost + " gems on " + product.Title);
    DialogDisplayer.Instance.Display(OUT_OF_GEMS_MESSAGE);
  }
}
