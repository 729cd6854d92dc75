/*
 * Groups lines into plans, each a run of non-empty lines, with each empty line ending a plan.
 */
using System.Collections.Generic;
using UnityEngine;

public class TextPlanSplitter
{
    public static string[][] Split(string[] lines)
    {
        List<string[]> plans = new List<string[]>();
        List<string> plan = new List<string>();

        foreach (string line in lines)
        {
            if (line.Length == 0)
            {
                AddPlan(plans, plan);
                plan = new List<string>();
            }
            else
            {
                plan.Add(line);
            }
        }
        // The last plan has no empty line after it, so it is added here.
        AddPlan(plans, plan);

        return plans.ToArray();
    }

    static void AddPlan(List<string[]> plans, List<string> plan)
    {
        // Skipping empty lists means that runs of blank lines, and blank lines at either end, add
        // no plan: a, b, "", "", c gives [a, b] and [c].
        if (plan.Count > 0)
        {
            plans.Add(plan.ToArray());
        }
    }
}
