/*
 * Drives the game without a player from Main. Each fixed frame advances the host, notices a scene
 * change and hands control to a routine for that scene. PlayHome walks the home menus one tap per
 * frame through the static step. PlayGame steers the runner by setting the host's sideways tilt
 * and presses fire on a timer, while the Watch methods compare static tallies with game state and
 * print each change once. The program ends once the Retry screen has shown for half a second, or
 * when the frame budget runs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the host's part: loads the Launch scene, runs frames at a fixed step, taps, tilts and fires as a
/// player would, and prints what happens, one line each.
/// </summary>
public static class Program
{
    const float STEP = 1 / 30f;
    /// <summary>
    /// Seconds a Game scene may run before the runner is made to take damage.
    /// </summary>
    const float RUN_TIME_CAP = 240f;
    const float FIRE_INTERVAL = 0.2f;

    static string scene;
    static float sceneTime, lastFire;
    /// <summary>
    /// gems starts at -1, so WatchGems prints on the first frame unless the balance is -1 too.
    /// kills and chunks are per-run tallies that PlayGame zeroes on the Game scene's first frame.
    /// </summary>
    static int gems = -1, kills, chunks;
    /// <summary>
    /// Set once the dolly's InputFilter is found disabled; after that PlayGame stops steering and
    /// watching.
    /// </summary>
    static bool runOver;
    static HashSet<GameObject> seenChunks = new HashSet<GameObject>();
    /// <summary>
    /// Every pickup effect seen in a counted chunk, mapped to whether it has already been reported
    /// as taken.
    /// </summary>
    static Dictionary<PickupEffect, bool> pickups = new Dictionary<PickupEffect, bool>();

    public static int Main(string[] args)
    {
        // The config updaters copy this value when their scene is built, so it is set before any
        // scene loads.
        Scenes.ConfigUrl = args.Length > 0 ? args[0] : string.Empty;
        Scenes.Register();
        Host.LoadScene("Launch");

        // The budget is RUN_TIME_CAP * 2 / STEP = 240 * 2 * 30 = 14400 frames, twice the per-run
        // cap, so the Retry screen can still follow a run that reaches the cap.
        for (int frame = 0; frame < RUN_TIME_CAP * 2 / STEP; frame++)
        {
            Host.Frame(STEP);
            // The increment follows the reset, so the first frame of every scene sees sceneTime
            // equal to STEP; PlayGame relies on this to reset its run state.
            if (Host.SceneName != scene)
            {
                scene = Host.SceneName;
                sceneTime = 0;
                Say("scene loaded: " + scene);
            }
            sceneTime += STEP;
            WatchGems();

            if (scene == "Home")
            {
                PlayHome();
            }
            else if (scene == "Game")
            {
                PlayGame();
            }
            else if (scene == "Retry" && sceneTime > 0.5f)
            {
                // Text tries the standard layout's score label first, then the high score
                // layout's, so whichever layout is active supplies the score. An active
                // HighScoreLayout is reported as a new high score.
                Say("retry screen: score " + Text("Retry/StandardLayout/Score", "Retry/HighScoreLayout/Score")
                    + (GameObject.Find("Retry/HighScoreLayout") != null ? ", a new high score" : ", " + Text("Retry/StandardLayout/HighScore")));
                Say("high score " + PlayerSettings.Instance.HighScore(GameOptions.GameRules) + ", plays " + PlayerSettings.Instance.NumberOfPlays
                    + ", cumulative points " + PlayerSettings.Instance.CumulativeScore);
                return 0;
            }
        }
        Say("the time cap passed");
        return 0;
    }

    static void Say(string line)
    {
        Console.WriteLine("> " + line);
    }

    /// <summary>
    /// GameObject.Find skips inactive objects, so only a label that is shown counts. When no path
    /// resolves, the result is an empty string.
    /// </summary>
    static string Text(params string[] paths)
    {
        GameObject label = paths.Select(GameObject.Find).FirstOrDefault(found => found != null);
        return label == null ? string.Empty : label.GetComponent<UILabel>().text;
    }

    static void Select(string path)
    {
        // A missing or inactive button is skipped silently, and no tap is printed.
        GameObject button = GameObject.Find(path);
        if (button != null)
        {
            Say("tap " + path.Split('/').Last());
            button.SendMessage("OnSelect", true);
        }
    }

    static void WatchGems()
    {
        if (PlayerSettings.Instance.Gems != gems)
        {
            gems = PlayerSettings.Instance.Gems;
            Say("gems: " + gems);
        }
    }

    static int step;

    static void PlayHome()
    {
        const string WINDOWS = "HomeUI/Windows/";
        // During the first half second step is held at 0, so each Home scene restarts the
        // sequence.
        if (sceneTime < 0.5f)
        {
            step = 0;
            return;
        }
        // Step 0 collects the reward only if its window is active on that frame. Either way, step
        // 1 follows on the next frame.
        if (step == 0 && GameObject.Find(WINDOWS + "DailyAwardWindow") != null)
        {
            Say("daily reward: " + Text(WINDOWS + "DailyAwardWindow/Text").Replace("\n", " "));
            Select(WINDOWS + "DailyAwardWindow/CollectButton");
        }
        else if (step == 1)
        {
            Select(WINDOWS + "MainMenuWindow/EndlessButton");
        }
        else if (step == 2)
        {
            // Step 2 lists the selectors with the (Clone) suffix stripped, then taps the unlocked
            // one. From step 3 on, nothing happens.
            foreach (GameObject selector in GameObject.Find(WINDOWS + "CharacterWindow/Grid").GetComponentsInChildren<CharacterSelectorInitializer>().Select(c => c.gameObject))
            {
                Say("character selector: " + selector.name.Replace("(Clone)", string.Empty));
            }
            Select(WINDOWS + "CharacterWindow/Grid/UnlockedCharacterSelector(Clone)");
        }
        step++;
    }

    static void PlayGame()
    {
        // This is the Game scene's first frame: the per-run tallies are cleared and no move is
        // made.
        if (sceneTime <= STEP)
        {
            seenChunks.Clear();
            pickups.Clear();
            kills = chunks = 0;
            runOver = false;
            return;
        }
        GameObject dolly = GameObject.FindWithTag("Dolly");
        if (dolly == null || runOver)
        {
            return;
        }
        Transform dude = GameObject.FindWithTag("Dude").transform;
        WatchChunks();
        WatchPickups(dude);
        WatchKills();
        // The watchers above run first, so a kill or pickup on the final frame is still printed
        // before the run-over line.
        if (!dolly.GetComponent<InputFilter>().enabled)
        {
            runOver = true;
            Say("the run is over at " + ScoreRepository.Score + " points, " + kills + " kills, " + chunks + " chunks");
            return;
        }
        // Past the cap, the runner takes damage every frame until the InputFilter check above ends
        // the run.
        if (sceneTime > RUN_TIME_CAP)
        {
            Say("the time cap passed: the runner stops here");
            HealthController.Instance.TakeDamage();
            return;
        }

        // Pickups from 0 to 12 units ahead and enemies from 3 to 25 units ahead compete, and the
        // nearest by z wins. Enemies closer than 3 are left to Lane to dodge.
        GameObject target = Ahead(dude, "Pickup", 0, 12).Concat(Ahead(dude, "Enemy", 3, 25))
            .OrderBy(o => o.transform.position.z).FirstOrDefault();
        // The lane becomes the tilt lane / 4, so lane -3 gives -0.75 and lane 2 gives 0.5.
        Host.Acceleration = new Vector3(Lane(dude, target) / 4f, 0, 0);

        if (sceneTime - lastFire > FIRE_INTERVAL)
        {
            lastFire = sceneTime;
            GameObject.Find("UIRoot(Clone)/FireButton").SendMessage("OnPress", true);
        }
    }

    /// <summary>
    /// The lane closest to the target (a pickup to take, an enemy to shoot) that no obstacle, lava or close enemy
    /// blocks.
    /// </summary>
    static float Lane(Transform dude, GameObject target)
    {
        // With no target, the runner aims at its current local x.
        float wanted = target == null ? dude.localPosition.x : target.transform.position.x;
        GameObject[] blocking = Ahead(dude, "Obstacle", -1, 6).Concat(Ahead(dude, "Lava", -1, 6)).Concat(Ahead(dude, "Enemy", -1, 3)).ToArray();
        // Lanes are the whole numbers -3 to 3. A blocker covers a lane within half its x scale
        // plus 0.45 of its x: a width-1 obstacle at x 1 blocks only lane 1 (limit 0.95), while a
        // width-3 one blocks lanes 0, 1 and 2 (limit 1.95). The nearest free lane wins, and
        // OrderBy is stable, so for wanted 0.5 lanes 0 and 1 tie and lane 0 is chosen. If every
        // lane is blocked, wanted itself is returned.
        return Enumerable.Range(-3, 7)
            .Where(lane => !blocking.Any(o => Mathf.Abs(o.transform.position.x - lane) < o.transform.localScale.x / 2 + 0.45f))
            .OrderBy(lane => Mathf.Abs(lane - wanted)).Select(lane => (float)lane).DefaultIfEmpty(wanted).First();
    }

    static IEnumerable<GameObject> Ahead(Transform dude, string tag, float from, float to)
    {
        // Both bounds are strict and measured from the runner's world z; a negative from reaches
        // behind it.
        return GameObject.FindGameObjectsWithTag(tag).Where(o => o.transform.position.z - dude.position.z > from && o.transform.position.z - dude.position.z < to);
    }

    static void WatchChunks()
    {
        // HashSet.Add returns false for a chunk already in the set, so this filter both records
        // each chunk and lets it through only on the first frame it is found.
        foreach (GameObject chunk in GameObject.FindGameObjectsWithTag("Chunk").Where(seenChunks.Add))
        {
            chunks++;
            PickupEffect[] effects = chunk.GetComponentsInChildren<PickupEffect>();
            foreach (PickupEffect effect in effects)
            {
                pickups[effect] = false;
            }
            Say(string.Format("chunk {0} ({1}) at z {2}: {3} enemies, {4} obstacles, {5} lava, pickups [{6}], score {7}",
                chunks, chunk.name.Replace("(Clone)", string.Empty), chunk.transform.position.z,
                chunk.GetComponentsInChildren<EnemyInitializer>().Length, chunk.GetComponentsInChildren<ObstacleInitializer>().Length,
                chunk.GetComponentsInChildren<LavaInitializer>().Length, string.Join(", ", effects.Select(e => e.GetType().Name)),
                ScoreRepository.Score));
        }
    }

    static void WatchPickups(Transform dude)
    {
        // The loop writes to the dictionary, so it walks a copy of the keys.
        foreach (PickupEffect effect in pickups.Keys.ToList())
        {
            // A pickup counts as taken only when it goes inactive within 2 units of the runner's
            // z, which separates it from one that disappears far away. Unity's overloaded null
            // check skips destroyed effects.
            if (effect != null && !pickups[effect] && !effect.gameObject.activeInHierarchy
                && Mathf.Abs(effect.transform.position.z - dude.position.z) < 2)
            {
                pickups[effect] = true;
                Say("pickup: " + effect.GetType().Name + ", score " + ScoreRepository.Score);
            }
        }
    }

    static void WatchKills()
    {
        // Several kills between frames print as one line carrying the new total.
        int killed = GameStatisticsRepository.Instance.EnemiesKilledCount;
        if (killed != kills)
        {
            kills = killed;
            Say("kill " + kills + ", score " + ScoreRepository.Score);
        }
    }
}
