/*
 * Builds each scene's objects in code for the host. Register maps the four scene names to builder
 * methods, and each builder creates GameObjects with Make, attaches components with Add and wires
 * their fields to one another. The prefab helpers return templates, such as the UI root, the
 * dolly, the global object, enemies, chunks and selectors, which initializers and repositories
 * receive. Small helpers like Sound, Body and Swapper pair a component with the one it drives on
 * the same object. Names, tags and layers matter beyond this file: Program finds objects by paths
 * such as HomeUI/Windows/MainMenuWindow/EndlessButton and by the tags Dolly, Dude, Chunk, Pickup,
 * Enemy, Obstacle and Lava.
 */
using UnityEngine;

/// <summary>
/// The host's part: what the scenes Launch, Home, Game and Retry hold, built from the game's own classes,
/// with the fields a scene would set and the prefabs it uses.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The remote config's URL; empty keeps the cached or default config.
    /// </summary>
    public static string ConfigUrl = string.Empty;

    public static void Register()
    {
        // Program loads Launch by this name and compares Host.SceneName against Home, Game and
        // Retry.
        Host.RegisterScene("Launch", BuildLaunch);
        Host.RegisterScene("Home", BuildHome);
        Host.RegisterScene("Game", BuildGame);
        Host.RegisterScene("Retry", BuildRetry);
    }

    /// <summary>
    /// A parentless object is a scene root, so its name begins a GameObject.Find path. A null tag
    /// or layer leaves Unity's default in place.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, string tag = null, string layer = null)
    {
        GameObject gameObject = new GameObject(name);
        if (parent != null)
        {
            gameObject.transform.parent = parent.transform;
        }
        if (tag != null)
        {
            gameObject.tag = tag;
        }
        if (layer != null)
        {
            // LayerMask.NameToLayer returns -1 for a name that is not a defined layer, so every
            // layer name passed here must be one.
            gameObject.layer = LayerMask.NameToLayer(layer);
        }
        return gameObject;
    }

    /// <summary>
    /// The tag is always overwritten, with Unity's default Untagged when none is given, while the
    /// layer changes only when one is named.
    /// </summary>
    static GameObject Prefab(string name, string tag = null, string layer = null)
    {
        GameObject prefab = Host.Prefab(name);
        prefab.tag = tag ?? "Untagged";
        if (layer != null)
        {
            prefab.layer = LayerMask.NameToLayer(layer);
        }
        return prefab;
    }

    static T Add<T>(GameObject gameObject) where T : Component
    {
        return gameObject.AddComponent<T>();
    }

    static UILabel Label(string name, GameObject parent)
    {
        return Add<UILabel>(Make(name, parent));
    }

    static BoxCollider Box(GameObject gameObject, Vector3 size)
    {
        BoxCollider collider = Add<BoxCollider>(gameObject);
        collider.size = size;
        return collider;
    }

    /// <summary>
    /// Each call adds a fresh AudioSource beside the player and hands it that source.
    /// </summary>
    static SoundEffectPlayer Sound(GameObject gameObject)
    {
        SoundEffectPlayer player = Add<SoundEffectPlayer>(gameObject);
        player.AudioSource = Add<AudioSource>(gameObject);
        return player;
    }

    static MaterialChanger Body(GameObject gameObject)
    {
        MaterialChanger changer = Add<MaterialChanger>(gameObject);
        changer.MeshRenderer = Add<MeshRenderer>(gameObject);
        return changer;
    }

    static EnemyResizer Resizer(GameObject gameObject)
    {
        EnemyResizer resizer = Add<EnemyResizer>(gameObject);
        resizer.Target = gameObject.transform;
        return resizer;
    }

    /// <summary>
    /// The action holds the template, not an instance, so several spawners can share one prefab.
    /// </summary>
    static SpawnGameObjectAction Spawner(GameObject gameObject, GameObject prefab)
    {
        SpawnGameObjectAction spawner = Add<SpawnGameObjectAction>(gameObject);
        spawner.Prefab = prefab;
        return spawner;
    }

    /// <summary>
    /// Only the named child and its component are made here. The name is what Program's tap paths
    /// must match.
    /// </summary>
    static T Button<T>(string name, GameObject parent) where T : Component
    {
        return Add<T>(Make(name, parent));
    }

    static void BuildLaunch()
    {
        GameObject launch = Make("Launch");
        // Launch is a single root object; its initializer is given the social initializer and a
        // config updater, all on that same object.
        LaunchSceneInitializer initializer = Add<LaunchSceneInitializer>(launch);
        initializer.SocialInitializer = Add<SocialInitializer>(launch);
        initializer.AppConfigUpdater = ConfigUpdater(launch);
    }

    static AppConfigUpdater ConfigUpdater(GameObject gameObject)
    {
        // ConfigUrl is read at build time, so a change reaches only scenes built afterwards.
        // Launch and Home each get their own loader, cache and updater.
        RemoteAppConfigLoader loader = Add<RemoteAppConfigLoader>(gameObject);
        loader.AppConfigCache = Add<AppConfigCache>(gameObject);
        AppConfigUpdater updater = Add<AppConfigUpdater>(gameObject);
        updater.ConfigUrl = ConfigUrl;
        updater.RemoteAppConfigLoader = loader;
        return updater;
    }

    static void BuildHome()
    {
        Make("SceneTransitioner", null, "SceneTransitioner").AddComponent<SceneTransitioner>();
        MusicPlayer musicPlayer = Music(null);
        // The InitialMusicPlayer points back at the root MusicPlayer it sits on.
        Add<InitialMusicPlayer>(musicPlayer.gameObject).MusicPlayer = musicPlayer;

        GameObject ui = Make("HomeUI");
        GameObject navigation = Make("Windows", ui);
        // The navigator lives on HomeUI/Windows, the parent of every window, which fixes the paths
        // Program uses.
        NavigationController navigator = Add<NavigationController>(navigation);

        GameObject mainMenu = Make("MainMenuWindow", navigation);
        GameObject characters = Make("CharacterWindow", navigation);
        GameObject store = Make("StoreWindow", navigation);
        GameObject map = Make("MapWindow", navigation);
        GameObject dailyAward = Make("DailyAwardWindow", navigation);
        WindowTransitioner mainMenuWindow = Add<WindowTransitioner>(mainMenu);
        WindowTransitioner characterWindow = Add<WindowTransitioner>(characters);
        WindowTransitioner storeWindow = Add<WindowTransitioner>(store);
        WindowTransitioner mapWindow = Add<WindowTransitioner>(map);
        WindowTransitioner dailyAwardWindow = Add<WindowTransitioner>(dailyAward);
        // Only four windows are listed for navigation, in this order. The daily award window is
        // left out and starts inactive, so Program's GameObject.Find sees it only after something
        // activates it; HomeInitializer is handed it below.
        navigator.Windows = new[] { mainMenuWindow, characterWindow, storeWindow, mapWindow };
        dailyAward.SetActive(false);

        // The status bar carries the gems label and the cumulative points label, and the purchase
        // completer receives it further down.
        StoreStatusBarUpdater statusBar = Add<StoreStatusBarUpdater>(Make("StatusBar", ui));
        statusBar.GemsLabel = Label("Gems", statusBar.gameObject);
        Add<CumulativePointsLabelUpdater>(statusBar.gameObject).UILabel = Label("Points", statusBar.gameObject);

        DailyAwardWindowInitializer award = Add<DailyAwardWindowInitializer>(dailyAward);
        award.UILabel = Label("Text", dailyAward);
        award.SoundEffectPlayer = Sound(dailyAward);
        dailyAwardWindow.WindowInitializer = award;
        // Collecting is a transition back to the main menu through the same navigator, fired by
        // selecting CollectButton, the object Program taps at step 0.
        TransitionWindowAction collect = Add<TransitionWindowAction>(dailyAward);
        collect.TargetWindow = mainMenuWindow;
        collect.NavigationController = navigator;
        Button<OnSelectTrigger>("CollectButton", dailyAward).Action = collect;

        GameObject endless = Make("EndlessButton", mainMenu);
        // Endless sets fresh default GameRules, marks the choice as LoadEndless and opens the
        // character window. Quests marks LoadQuests and opens the same window without setting
        // rules; the overworld icons carry rules named quest instead.
        Add<OnSelectSetGameRules>(endless).GameRules = new GameRules();
        Add<OnSelectSetPostCharacterSelectionAction>(endless).PostSelectAction = CharacterWindowOptions.PostSelectAction.LoadEndless;
        WindowButton(endless, characterWindow, navigator);
        GameObject quests = Make("QuestsButton", mainMenu);
        Add<OnSelectSetPostCharacterSelectionAction>(quests).PostSelectAction = CharacterWindowOptions.PostSelectAction.LoadQuests;
        WindowButton(quests, characterWindow, navigator);
        WindowButton(Make("StoreButton", mainMenu), storeWindow, navigator);
        Button<OnClickShowNextWindow>("NextButton", mainMenu).NavigationController = navigator;
        Button<OnClickShowPrevWindow>("PrevButton", mainMenu).NavigationController = navigator;
        OnClickToggleMusic music = Button<OnClickToggleMusic>("MusicButton", mainMenu);
        // Each toggle's Swapper and BoxSprite are the same UISprite on the button, paired with the
        // two named sprites.
        music.Swapper = Swapper(music.gameObject, "MusicOn", "MusicOff");
        music.BoxSprite = music.Swapper.UISprite;
        OnClickToggleSound sound = Button<OnClickToggleSound>("SoundButton", mainMenu);
        sound.Swapper = Swapper(sound.gameObject, "SoundOn", "SoundOff");
        sound.BoxSprite = sound.Swapper.UISprite;
        Button<OnSelectLoadCredits>("CreditsButton", mainMenu);
        Button<OnSelectOpenWebsite>("WebsiteButton", mainMenu).Url = "https://example.com/";

        CharacterWindowInitializer characterInitializer = Add<CharacterWindowInitializer>(characters);
        // Program looks for the (Clone) selectors under this Grid at
        // HomeUI/Windows/CharacterWindow/Grid.
        characterInitializer.Grid = Make("Grid", characters).transform;
        // Spaceman unlocks at 0 points, Wizard at 5000 points and Valkyrie by purchase under its
        // SKU. The prefab repository below holds one selector template for each of the three
        // states: unlocked, points-locked and purchase-locked.
        characterInitializer.Characters = new[]
        {
            CharacterUI(CharacterType.Spaceman, CharacterUnlockType.Points, 0, string.Empty),
            CharacterUI(CharacterType.Wizard, CharacterUnlockType.Points, 5000, string.Empty),
            CharacterUI(CharacterType.Valkyrie, CharacterUnlockType.Purchase, 0, "outfit_valkyrie")
        };
        characterWindow.WindowInitializer = characterInitializer;
        // Two branches follow a character pick: endless restarts the game through
        // RestartGameAction, and quests moves to the map window. They pair with the LoadEndless
        // and LoadQuests post-select actions set by the menu buttons.
        OnCharacterSelectTransitionToNextScreen next = Add<OnCharacterSelectTransitionToNextScreen>(characters);
        next.LoadEndlessAction = Add<RestartGameAction>(characters);
        TransitionWindowAction toMap = Add<TransitionWindowAction>(characters);
        toMap.TargetWindow = mapWindow;
        toMap.NavigationController = navigator;
        next.LoadQuestsAction = toMap;

        StorePopulator storePopulator = Add<StorePopulator>(store);
        storePopulator.Grid = Make("Grid", store).transform;
        storeWindow.WindowInitializer = storePopulator;

        GameObject levels = Make("Levels", map);
        // Level 1-1 is always unlocked and names 1-2 as next; 1-2 starts locked and names nothing.
        Level first = Level("1-1", true, new[] { "1-2" });
        Add<OverworldIconSpawner>(Make("Level1-1", levels)).Level = first;
        Add<OverworldIconSpawner>(Make("Level1-2", levels)).Level = Level("1-2", false, new string[0]);

        // The dialog root is tagged DialogDisplayer. Its window, message label and dismiss button
        // start inactive, and dismissing goes through the displayer's own WindowTransitioner.
        GameObject dialog = Make("Dialog", ui, "DialogDisplayer");
        DialogDisplayer displayer = Add<DialogDisplayer>(dialog);
        GameObject dialogWindow = Make("DialogWindow", dialog);
        displayer.WindowTransitioner = Add<WindowTransitioner>(dialogWindow);
        displayer.DialogWindowInitializer = Add<DialogWindowInitializer>(dialogWindow);
        displayer.DialogWindowInitializer.UILabel = Label("Message", dialogWindow);
        DismissWindowAction dismiss = Add<DismissWindowAction>(dialogWindow);
        dismiss.WindowTransitioner = displayer.WindowTransitioner;
        Button<OnSelectTrigger>("DismissButton", dialogWindow).Action = dismiss;
        dialogWindow.SetActive(false);

        GameObject completer = Make("PurchaseCompleter", null, "PurchaseCompleter");
        // The completer is a root tagged PurchaseCompleter. It reaches the store grid, the status
        // bar, an effect displayer with particles and sound, and a reward table.
        PurchaseCompleter purchaseCompleter = Add<PurchaseCompleter>(completer);
        purchaseCompleter.StorePopulator = storePopulator;
        purchaseCompleter.StoreStatusBarUpdater = statusBar;
        purchaseCompleter.PurchaseEffectDisplayer = Add<PurchaseEffectDisplayer>(completer);
        purchaseCompleter.PurchaseEffectDisplayer.ParticleSystem = Add<ParticleSystem>(completer);
        purchaseCompleter.PurchaseEffectDisplayer.SoundEffectPlayer = Sound(completer);
        purchaseCompleter.PurchaseRewardRepository = Add<PurchaseRewardRepository>(completer);
        // The RemoveAds action held by the gems reward is the very instance the table lists under
        // RemoveAds.
        PurchaseGemsRewardAction gemsReward = Add<PurchaseGemsRewardAction>(completer);
        gemsReward.RemoveAdsRewardAction = Add<RemoveAdsRewardAction>(completer);
        purchaseCompleter.PurchaseRewardRepository.PurchaseRewards = new[]
        {
            Reward(RewardType.PurchaseGems, gemsReward),
            Reward(RewardType.RemoveAds, gemsReward.RemoveAdsRewardAction),
            Reward(RewardType.BoostPoints, Add<BoostPointsRewardAction>(completer)),
            Reward(RewardType.UnlockOutfit, Add<UnlockOutfitRewardAction>(completer))
        };

        // The home prefab repository sits under a new root named Global and holds one template
        // each for level icons, the three selector kinds and store items.
        HomePrefabRepository prefabs = Add<HomePrefabRepository>(Make("HomePrefabRepository", Make("Global")));
        prefabs.OverworldIconPrefab = OverworldIconPrefab();
        prefabs.UnlockedCharacterSelectorPrefab = UnlockedSelectorPrefab();
        prefabs.PointsLockedCharacterSelectorPrefab = PointsLockedSelectorPrefab();
        prefabs.PurchaseLockedCharacterSelectorPrefab = PurchaseLockedSelectorPrefab();
        prefabs.StoreItemPrefab = StoreItemPrefab();

        GameObject home = Make("Home");
        // HomeInitializer gets a config updater of its own, the other Home components made here,
        // the navigator and the daily award window.
        HomeInitializer homeInitializer = Add<HomeInitializer>(home);
        homeInitializer.AppConfigUpdater = ConfigUpdater(home);
        homeInitializer.StoreEventController = Add<StoreEventController>(home);
        homeInitializer.OpenIabInitializer = Add<OpenIabInitializer>(home);
        homeInitializer.NotificationScheduler = Add<NotificationScheduler>(home);
        homeInitializer.NavigationController = navigator;
        homeInitializer.DailyAwardWindow = dailyAwardWindow;
    }

    static void WindowButton(GameObject button, WindowTransitioner target, NavigationController navigator)
    {
        // Selecting the button transitions to target through navigator.
        OnSelectTransitionWindow transition = Add<OnSelectTransitionWindow>(button);
        transition.TargetWindow = target;
        transition.NavigationController = navigator;
    }

    static SpriteSwapper Swapper(GameObject gameObject, string on, string off)
    {
        SpriteSwapper swapper = Add<SpriteSwapper>(gameObject);
        swapper.UISprite = Add<UISprite>(gameObject);
        swapper.OnSpriteName = on;
        swapper.OffSpriteName = off;
        return swapper;
    }

    static CharacterUI CharacterUI(CharacterType type, CharacterUnlockType unlockType, int unlocksAt, string sku)
    {
        CharacterUI characterUI = new CharacterUI();
        characterUI.CharacterType = type;
        // The sprite name is the enum name plus Portrait; for example, CharacterType.Wizard loads
        // WizardPortrait.
        characterUI.CharacterSprite = SpriteResourceLoader.Load(type + "Portrait");
        characterUI.UnlockType = unlockType;
        characterUI.UnlocksAt = unlocksAt;
        characterUI.UnlockSku = sku;
        return characterUI;
    }

    static Level Level(string name, bool isAlwaysUnlocked, string[] nextLevelNames)
    {
        // Every level built here has 8 chunks, the CRYPT theme, no story line and default
        // generator settings.
        Level level = new Level();
        level.Name = name;
        level.IsAlwaysUnlocked = isAlwaysUnlocked;
        level.Chunks = 8;
        level.ThemeName = "CRYPT";
        level.NextLevelNames = nextLevelNames;
        level.StoryLine = string.Empty;
        level.ProceduralGeneratorSettings = new ProceduralGeneratorSettings();
        return level;
    }

    static PurchaseReward Reward(RewardType type, RewardAction action)
    {
        PurchaseReward reward = new PurchaseReward();
        reward.RewardType = type;
        reward.RewardAction = action;
        return reward;
    }

    static GameObject OverworldIconPrefab()
    {
        // Selecting an icon sets GameRules named quest and restarts the game, both through
        // components on the icon itself.
        GameObject icon = Prefab("OverworldIcon");
        OverworldIconInitializer initializer = Add<OverworldIconInitializer>(icon);
        initializer.OnSelectSetGameRules = Add<OnSelectSetGameRules>(icon);
        initializer.OnSelectSetGameRules.GameRules = new GameRules();
        initializer.OnSelectSetGameRules.GameRules.Name = "quest";
        initializer.BoxCollider = Box(icon, Vector3.one);
        initializer.UISprite = Add<UISprite>(icon);
        Add<OnSelectTrigger>(icon).Action = Add<RestartGameAction>(icon);
        return icon;
    }

    static GameObject UnlockedSelectorPrefab()
    {
        GameObject selector = Prefab("UnlockedCharacterSelector");
        UnlockedCharacterSelectorInitializer initializer = Add<UnlockedCharacterSelectorInitializer>(selector);
        initializer.OnSelectSetCharacter = Add<OnSelectSetCharacter>(selector);
        initializer.CharacterUI2DSprite = Add<UI2DSprite>(selector);
        // The colorizer tints the portrait through a WidgetColorChanger aimed at the same
        // UI2DSprite: white when selected, mid grey (0.5, 0.5, 0.5) when not.
        initializer.CharacterSelectorColorizer = Add<CharacterSelectorColorizer>(selector);
        initializer.CharacterSelectorColorizer.WidgetColorChanger = Add<WidgetColorChanger>(selector);
        initializer.CharacterSelectorColorizer.WidgetColorChanger.UIWidget = initializer.CharacterUI2DSprite;
        initializer.CharacterSelectorColorizer.SelectedColor = Color.white;
        initializer.CharacterSelectorColorizer.UnselectedColor = new Color(0.5f, 0.5f, 0.5f);
        return selector;
    }

    static GameObject PointsLockedSelectorPrefab()
    {
        GameObject selector = Prefab("PointsLockedCharacterSelector");
        PointsLockedCharacterSelectorInitializer initializer = Add<PointsLockedCharacterSelectorInitializer>(selector);
        initializer.CharacterUI2DSprite = Add<UI2DSprite>(selector);
        initializer.UIProgressBar = Add<UIProgressBar>(selector);
        initializer.UnlocksAtLabel = Label("UnlocksAt", selector);
        return selector;
    }

    static GameObject PurchaseLockedSelectorPrefab()
    {
        GameObject selector = Prefab("PurchaseLockedCharacterSelector");
        PurchaseLockedCharacterSelectorInitializer initializer = Add<PurchaseLockedCharacterSelectorInitializer>(selector);
        initializer.CharacterUI2DSprite = Add<UI2DSprite>(selector);
        initializer.GemsPriceLabel = Label("Price", selector);
        // The gem icon's positioner reads the same label the price is shown in.
        initializer.CurrencyIconPositioner = Add<CurrencyIconPositioner>(Make("GemIcon", selector));
        initializer.CurrencyIconPositioner.UILabel = initializer.GemsPriceLabel;
        return selector;
    }

    static GameObject StoreItemPrefab()
    {
        GameObject item = Prefab("StoreItem");
        StoreItemInitializer initializer = Add<StoreItemInitializer>(item);
        initializer.TitleLabel = Label("Title", item);
        initializer.SubtitleLabel = Label("Subtitle", item);
        initializer.PriceLabel = Label("Price", item);
        initializer.StoreAtlasSprite = Add<UISprite>(item);
        initializer.PurchaseProductWithGemsAction = Add<PurchaseProductWithGemsAction>(item);
        initializer.PurchaseProductAction = Add<PurchaseProductAction>(item);
        initializer.PurchaseProductAction.PurchaseProductWithGemsAction = initializer.PurchaseProductWithGemsAction;
        // Selecting an item triggers PurchaseProductAction, which also holds the item's gems
        // purchase action.
        Add<OnSelectTrigger>(item).Action = initializer.PurchaseProductAction;
        return item;
    }

    static MusicPlayer Music(GameObject parent)
    {
        // The player is tagged MusicPlayer, and its AudioSource sits on a child tagged Music. Home
        // makes it a root, while Game puts it under Global.
        GameObject player = Make("MusicPlayer", parent, "MusicPlayer");
        MusicPlayer musicPlayer = Add<MusicPlayer>(player);
        musicPlayer.AudioSource = Add<AudioSource>(Make("Music", player, "Music"));
        return musicPlayer;
    }

    static void BuildGame()
    {
        // The Game scene starts from one object whose initializer receives three templates: the UI
        // root, the dolly and the global object.
        GameInitializer initializer = Add<GameInitializer>(Make("Game"));
        initializer.UIRootPrefab = GameUIPrefab();
        initializer.DollyPrefab = DollyPrefab();
        initializer.GlobalPrefab = GlobalPrefab();
    }

    static GameObject GameUIPrefab()
    {
        // The template is named UIRoot, so its instantiated copy is UIRoot(Clone), the name in
        // Program's fire button path.
        GameObject ui = Prefab("UIRoot");
        GameObject camera = Make("Camera", ui);
        GameObjectShaker shaker = Add<GameObjectShaker>(camera);
        // The shaker moves the Camera child itself, with magnitude 0.3.
        shaker.Target = camera;
        shaker.Magnitude = 0.3f;
        Add<CameraShaker>(Make("CameraShaker", ui, "CameraShaker")).GameObjectShaker = shaker;

        ScoreController score = Add<ScoreController>(Make("Score", ui, "ScoreController"));
        score.ScoreLabel = Label("Label", score.gameObject);
        Add<ScoreTicker>(Make("ScoreTicker", ui, "ScoreTicker"));

        GameObject themeName = Make("ThemeName", ui, "ThemeNameDisplayer");
        ThemeNameDisplayer displayer = Add<ThemeNameDisplayer>(themeName);
        displayer.UILabel = Add<UILabel>(themeName);
        displayer.LabelFader = Fader(themeName, displayer.UILabel);

        GameObject flash = Make("Flash", ui);
        Add<MeshRenderer>(flash);
        // One RecolorAction, white to fully transparent over 0.5 seconds, is shared by the screen
        // flasher and the hit pauser, so both drive the same flash.
        RecolorAction flashAction = Add<RecolorAction>(flash);
        flashAction.StartColor = Color.white;
        flashAction.EndColor = new Color(1, 1, 1, 0);
        flashAction.AnimationTime = 0.5f;
        Add<ScreenFlasher>(Make("ScreenFlasher", ui, "ScreenFlasher")).FlashAction = flashAction;
        Add<HitPauser>(Make("HitPauser", ui, "HitPauser")).HitPauseAction = flashAction;

        // FireButton receives the OnPress messages Program sends on its fire timer.
        Button<OnPressFire>("FireButton", ui);
        OnClickTogglePause pause = Button<OnClickTogglePause>("PauseButton", ui);
        pause.SpriteSwapper = Swapper(pause.gameObject, "Pause", "Play");
        GameObject instructions = Make("Instructions", ui);
        Add<InstructionsDisplayer>(instructions).LabelFader = Fader(instructions, Add<UILabel>(instructions));
        return ui;
    }

    /// <summary>
    /// Faded in is opaque white; faded out is white with zero alpha.
    /// </summary>
    static LabelFader Fader(GameObject gameObject, UILabel label)
    {
        LabelFader fader = Add<LabelFader>(gameObject);
        fader.UILabel = label;
        fader.FadeInColor = Color.white;
        fader.FadeOutColor = new Color(1, 1, 1, 0);
        return fader;
    }

    static GameObject DollyPrefab()
    {
        // The root is tagged Dolly and its Dude child Dude, the tags Program looks up. Program's
        // tilt reaches the InputFilter through the AccelerometerAdapter on this object.
        GameObject dolly = Prefab("Dolly", "Dolly");
        Propeller propeller = Add<Propeller>(dolly);
        InputFilter inputFilter = Add<InputFilter>(dolly);
        inputFilter.AccelerometerAdapter = Add<AccelerometerAdapter>(dolly);

        GameObject dude = Make("Dude", dolly, "Dude");
        Add<Rigidbody>(dude);
        // The Dude's collider is 0.8 wide, 1 tall and 0.8 deep, and GameEnder receives it below.
        BoxCollider dudeCollider = Box(dude, new Vector3(0.8f, 1, 0.8f));
        DudeAnimator animator = Add<DudeAnimator>(dude);
        animator.SpriteRenderer = Add<SpriteRenderer>(dude);
        GameObject weapon = Make("WeaponHolster", dude);
        // The holster sits 1 unit ahead of the Dude. Its SlotSwapper is shared by the pickup
        // collision controller and the Dude initializer.
        weapon.transform.localPosition = new Vector3(0, 0, 1);
        SlotSwapper weaponSwapper = Add<SlotSwapper>(weapon);

        DudeController controller = Add<DudeController>(dolly);
        controller.InputFilter = inputFilter;
        controller.Dude = dude.transform;

        DudeSuperSizer superSizer = Add<DudeSuperSizer>(Make("DudeSuperSizer", dolly, "DudeSuperSizer"));
        superSizer.Dude = dude;
        DudeEnemyCollisionController enemyCollision = Add<DudeEnemyCollisionController>(dude);
        enemyCollision.DudeSuperSizer = superSizer;
        enemyCollision.BloodSpawner = Spawner(dude, EffectPrefab("Blood"));
        Add<DudePickupCollisionController>(dude).WeaponSwapper = weaponSwapper;

        GameObject wall = Make("ProjectileWall", dolly);
        // The wall is a 200-wide box 30 units ahead, a child of the dolly, so it moves with it.
        wall.transform.localPosition = new Vector3(0, 0, 30);
        Box(wall, new Vector3(200, 10, 1));

        // GameEnder holds the same InputFilter that Program treats as the run's end once it is
        // disabled.
        GameEnder ender = Add<GameEnder>(dolly);
        ender.InputFilter = inputFilter;
        ender.WeaponHolster = weapon;
        ender.BoxCollider = dudeCollider;
        ender.GameAnalyticsRecorder = Add<GameAnalyticsRecorder>(dolly);

        DudeMotionArrester arrester = Add<DudeMotionArrester>(dolly);
        arrester.Propeller = propeller;
        // The death controller and the ascension controller both end the game through this one
        // GameEnder.
        DudeDeathController death = Add<DudeDeathController>(dolly);
        death.GameEnder = ender;
        death.DudeAnimator = animator;
        death.DudeMotionArrester = arrester;
        death.BloodPoolSpawnAction = Spawner(Make("BloodPoolSpawner", dolly), EffectPrefab("BloodPool"));
        death.DudeShadow = Make("Shadow", dolly);
        death.DeathSoundEffect = Sound(dolly);

        DudeAscensionController ascension = Add<DudeAscensionController>(dolly);
        MovementAction ascend = Add<MovementAction>(dude);
        // Ascension moves the Dude toward (0, 10, 10) over 2 seconds.
        ascend.TargetPosition = new Vector3(0, 10, 10);
        ascend.AnimationTime = 2f;
        ascension.DudeAccelerationAction = ascend;
        ascension.GameEnder = ender;

        DudeInitializer dudeInitializer = Add<DudeInitializer>(dolly);
        dudeInitializer.WeaponSwapper = weaponSwapper;
        dudeInitializer.Propeller = propeller;
        dudeInitializer.CharacterModel = Add<CharacterModel>(dolly);
        dudeInitializer.DudeAnimator = animator;
        return dolly;
    }

    static GameObject EffectPrefab(string name)
    {
        // An effect template is a named prefab carrying only a ParticleSystem.
        GameObject effect = Prefab(name);
        Add<ParticleSystem>(effect);
        return effect;
    }

    static GameObject GlobalPrefab()
    {
        GameObject global = Prefab("Global");
        GameGlobalInitializer initializer = Add<GameGlobalInitializer>(global);

        // Themes feed the picker, the picker feeds the chunk sequencer, and the sequencer feeds
        // the horizon regenerator. The regenerator is given a first spawn point at z 16 and a
        // 32-unit offset between chunks.
        ThemeRepository themes = Add<ThemeRepository>(global);
        themes.Themes = new[] { Theme("DUNGEON"), Theme("CRYPT"), Theme("VOLCANO") };
        ThemePicker themePicker = Add<ThemePicker>(global);
        themePicker.ThemeRepository = themes;
        ChunkSequencer sequencer = Add<ChunkSequencer>(global);
        sequencer.ThemePicker = themePicker;
        sequencer.EndlessChunkLayoutQueue = Add<EndlessChunkLayoutQueue>(global);
        HorizonRegenerator horizon = Add<HorizonRegenerator>(global);
        horizon.ChunkSequencer = sequencer;
        horizon.OffsetBetweenChunks = new Vector3(0, 0, 32);
        horizon.InitialSpawnPoint = new Vector3(0, 0, 16);

        initializer.ThemeRepository = themes;
        initializer.HorizonRegenerator = horizon;
        initializer.MusicPlayer = Music(global);
        initializer.MusicSelector = Add<MusicSelector>(global);
        // The music selector plays through the global MusicPlayer's AudioSource and holds a
        // default and a hardcore clip.
        initializer.MusicSelector.AudioSource = initializer.MusicPlayer.AudioSource;
        initializer.MusicSelector.DefaultSoundtrack = new AudioClip("Default");
        initializer.MusicSelector.HardcoreSoundtrack = new AudioClip("Hardcore");

        // The pool holds the enemy, obstacle, lava and blood-pool templates with InitialCount 4.
        // These supply the objects Program's Ahead finds by the Enemy, Obstacle and Lava tags.
        ObjectPool pool = Add<ObjectPool>(Make("ObjectPool", global, "ObjectPool"));
        pool.Prefabs = new[] { EnemyPrefab(), ObstaclePrefab(), LavaPrefab(), BloodPoolPrefab() };
        pool.InitialCount = 4;
        initializer.ObjectPool = pool;

        PrefabRepository prefabs = Add<PrefabRepository>(Make("PrefabRepository", global, "PrefabRepository"));
        // Normal chunks get a ChunkPopulator and a theme-name trigger 8 units before their origin.
        // Exit chunks get an ExitInitializer and a level-complete trigger at their origin. The
        // padding chunk is tagged Chunk too but carries only a ChunkRemover, and Program's
        // WatchChunks counts it like any other chunk.
        prefabs.ChunkPrefab = ChunkPrefab<ChunkPopulator, OnTriggerDisplayThemeName>("Chunk", "ThemeNameTrigger", -8);
        prefabs.ExitChunkPrefab = ChunkPrefab<ExitInitializer, OnTriggerCompleteLevel>("ExitChunk", "Exit", 0);
        prefabs.ExitPaddingChunkPrefab = Prefab("ExitPaddingChunk", "Chunk");
        Add<ChunkRemover>(prefabs.ExitPaddingChunkPrefab);
        prefabs.PickupPrefab = PickupPrefab();
        prefabs.EnemyCorpsePrefab = CorpsePrefab();
        prefabs.EscapingEnemyPrefab = EscapingEnemyPrefab();

        PickupDefinitionRepository pickups = Add<PickupDefinitionRepository>(Make("PickupDefinitions", global, "PickupDefinitionRepository"));
        // Eight definitions, each pairing an effect name with a material of the same name.
        pickups.PickupDefinitions = new[]
        {
            Pickup("StandardPickupEffect"), Pickup("SpreadPickupEffect"), Pickup("PiercePickupEffect"),
            Pickup("SlowMotionPickupEffect"), Pickup("SuperSizePickupEffect"), Pickup("MoneyPickupEffect"),
            Pickup("MagicTabletPickupEffect"), Pickup("SuperSpeedPickupEffect")
        };

        CharacterRepository characters = Add<CharacterRepository>(Make("Characters", global, "CharacterRepository"));
        characters.Characters = new[] { Character(CharacterType.Spaceman), Character(CharacterType.Wizard), Character(CharacterType.Valkyrie) };

        // These roots under Global include the ones Program reaches through Instance:
        // GameStatisticsRepository for kills and HealthController for damage at the time cap.
        Add<GameStatisticsRepository>(Make("Statistics", global, "GameStatisticsRepository"));
        Add<ProjectileRateGovernor>(Make("ProjectileRateGovernor", global, "ProjectileRateGovernor"));
        Add<FountainLimiter>(Make("FountainLimiter", global, "FountainLimiter"));
        Add<TimeController>(Make("TimeController", global, "TimeController"));
        Add<SceneTransitioner>(Make("SceneTransitioner", global, "SceneTransitioner"));
        Add<HealthController>(Make("HealthController", global, "HealthController"));
        return global;
    }

    static Theme Theme(string name)
    {
        Theme theme = new Theme();
        theme.Name = name;
        // The materials are named after the theme; CRYPT, for example, gets CRYPT enemy red, CRYPT
        // enemy green and CRYPT obstacle.
        theme.EnemyMaterials = new[] { new Material(name + " enemy red"), new Material(name + " enemy green") };
        theme.Obstacle = new Material(name + " obstacle");
        return theme;
    }

    static PickupDefinition Pickup(string effectName)
    {
        PickupDefinition definition = new PickupDefinition();
        definition.PickupEffectName = effectName;
        definition.Material = new Material(effectName);
        return definition;
    }

    static Character Character(CharacterType type)
    {
        Character character = new Character();
        character.CharacterType = type;
        character.RunSpritePrefix = type + "Run";
        character.DieSpritePrefix = type + "Die";
        character.PortraitSpriteName = type + "Portrait";
        // Each character gets three cannons: standard, with one straight barrel firing Fireball;
        // spread, with barrels at -15, 0 and 15 degrees firing SpreadFireball; and pierce, with
        // one barrel firing ExplodingFireball. Their MaxProjectiles are 1, 3 and 1.
        character.StandardCannonPrefab = CannonPrefab(type + "StandardCannon", ProjectilePrefab("Fireball", 1, false), 0);
        character.SpreadCannonPrefab = CannonPrefab(type + "SpreadCannon", ProjectilePrefab("SpreadFireball", 3, false), -15, 0, 15);
        character.PierceCannonPrefab = CannonPrefab(type + "PierceCannon", ProjectilePrefab("ExplodingFireball", 1, true), 0);
        return character;
    }

    /// <summary>
    /// One barrel a direction: each fires on the fire button (OnFireEvent) and on a touch (OnTouchFire).
    /// </summary>
    static GameObject CannonPrefab(string name, GameObject projectile, params float[] directions)
    {
        GameObject cannon = Prefab(name);
        foreach (float direction in directions)
        {
            GameObject barrel = Make("Barrel", cannon);
            // Each barrel is shifted sideways by direction / 25 and turned by direction degrees
            // about y, so the -15 barrel sits at x -0.6 and the 15 barrel at x 0.6.
            barrel.transform.localPosition = new Vector3(direction / 25f, 0, 0);
            barrel.transform.rotation = Quaternion.Euler(0, direction, 0);
            // The fire-button trigger and the touch trigger share one spawner, so both spawn the
            // same projectile template.
            SpawnGameObjectAction spawner = Spawner(barrel, projectile);
            Add<OnFireEvent>(barrel).Action = spawner;
            Add<OnTouchFire>(barrel).FireAction = spawner;
        }
        return cannon;
    }

    static GameObject ProjectilePrefab(string name, int maxProjectiles, bool explodes)
    {
        // Projectiles sit on the PlayerProjectile layer with a 0.5 by 1 by 0.5 collider and a
        // Rigidbody.
        GameObject projectile = Prefab(name, null, "PlayerProjectile");
        Box(projectile, new Vector3(0.5f, 1, 0.5f));
        Add<Rigidbody>(projectile);
        ProjectileInitializer initializer = Add<ProjectileInitializer>(projectile);
        initializer.Propeller = Add<Propeller>(projectile);
        Add<ProjectileLifespanRecorder>(projectile).MaxProjectiles = maxProjectiles;
        // On trigger, an exploding projectile fires an explosion with radius 3 and force 10; any
        // other projectile kills its own object on trigger enter.
        if (explodes)
        {
            ExplodeAction explode = Add<ExplodeAction>(projectile);
            explode.Root = projectile;
            explode.ExplosionEffectSpawnAction = Spawner(projectile, EffectPrefab("Explosion"));
            explode.ExplosionRadius = 3;
            explode.ExplosionForce = 10;
            // Enemies, obstacle cubes and lava are all put on the Enemy layer in this file, so
            // this mask takes in all three.
            explode.CollisionLayerMask = LayerMask.GetMask("Enemy");
            Add<OnTriggerFireAction>(projectile).Action = explode;
        }
        else
        {
            Add<OnTriggerEnterKill>(projectile).Target = projectile;
        }
        return projectile;
    }

    static GameObject EnemyPrefab()
    {
        // Enemy is both tag and layer. The Body child's MeshRenderer is also handed to the
        // collision controller as EnemyRenderer.
        GameObject enemy = Prefab("Enemy", "Enemy", "Enemy");
        Box(enemy, Vector3.one);
        EnemyInitializer initializer = Add<EnemyInitializer>(enemy);
        initializer.MaterialChanger = Body(Make("Body", enemy));
        initializer.EnemyResizer = Resizer(enemy);
        EnemyCollisionController collision = Add<EnemyCollisionController>(enemy);
        collision.EnemyRoot = enemy;
        collision.Root = enemy.transform;
        collision.EnemyRenderer = initializer.MaterialChanger.MeshRenderer;
        collision.GameObjectRepooler = Add<GameObjectRepooler>(enemy);
        collision.GameObjectRepooler.ParticleSystems = new ParticleSystem[0];
        collision.FireworksSpawner = Spawner(enemy, EffectPrefab("Fireworks"));
        initializer.EnemyCollisionController = collision;
        return enemy;
    }

    static GameObject ObstaclePrefab()
    {
        // The Obstacle tag is on the root, but the collider sits on Body/Cube on the Enemy layer.
        // Program's Lane measures width from the root's x scale.
        GameObject obstacle = Prefab("Obstacle", "Obstacle");
        Add<GameObjectRepooler>(obstacle).ParticleSystems = new ParticleSystem[0];
        GameObject body = Make("Body", obstacle);
        GameObject cube = Make("Cube", body, null, "Enemy");
        Box(cube, Vector3.one);
        Add<ObstacleCollisionController>(cube).SoundEffectPlayer = Sound(cube);
        ObstacleInitializer initializer = Add<ObstacleInitializer>(obstacle);
        initializer.MaterialChanger = Body(cube);
        initializer.ObstacleStacker = Add<ObstacleStacker>(obstacle);
        initializer.ObstacleStacker.Cube = cube.transform;
        initializer.ObstacleLifter = Add<ObstacleLifter>(obstacle);
        initializer.ObstacleLifter.Target = body.transform;
        return obstacle;
    }

    static GameObject LavaPrefab()
    {
        GameObject lava = Prefab("Lava", "Lava", "Enemy");
        // Lava is a flat 1 by 0.2 by 1 box, tagged Lava, on the Enemy layer.
        Box(lava, new Vector3(1, 0.2f, 1));
        ParticleSystem[] particles = { Add<ParticleSystem>(lava) };
        // The initializer and the repooler share one particle system array.
        Add<LavaInitializer>(lava).ParticleSystems = particles;
        Add<GameObjectRepooler>(lava).ParticleSystems = particles;
        return lava;
    }

    static GameObject BloodPoolPrefab()
    {
        GameObject pool = Prefab("EnemyBloodPool");
        EnemyBloodPoolInitializer initializer = Add<EnemyBloodPoolInitializer>(pool);
        initializer.ParticleSystem = Add<ParticleSystem>(pool);
        initializer.ParticleSystemLifetime = 1;
        initializer.EnemyDeathSoundPlayer = Add<EnemyDeathSoundPlayer>(pool);
        // The death sound player does not play on awake and has one sound source. Its particle
        // system is the one also handed to the repooler.
        initializer.EnemyDeathSoundPlayer.PlayOnAwake = false;
        initializer.EnemyDeathSoundPlayer.AudioSources = new[] { Sound(pool) };
        Add<GameObjectRepooler>(pool).ParticleSystems = new[] { initializer.ParticleSystem };
        Add<RandomBloodInitialRotation>(pool);
        return pool;
    }

    /// <summary>
    /// A chunk with its initializer and a trigger across the track (the theme name's, or the exit's), on the layer shots never meet.
    /// </summary>
    static GameObject ChunkPrefab<TInitializer, TTrigger>(string name, string triggerName, float triggerZ)
        where TInitializer : Component where TTrigger : Component
    {
        GameObject chunk = Prefab(name, "Chunk");
        Add<TInitializer>(chunk);
        Add<ChunkRemover>(chunk);
        GameObject trigger = Make(triggerName, chunk, null, "Trigger");
        trigger.transform.localPosition = new Vector3(0, 0, triggerZ);
        // The trigger is 7 wide, 2 tall and 1 deep, placed at triggerZ along the chunk.
        Box(trigger, new Vector3(7, 2, 1));
        Add<TTrigger>(trigger);
        return chunk;
    }

    static GameObject PickupPrefab()
    {
        // The root is tagged Pickup, which Program steers toward. The collider, sound and hider
        // sit on the Effect child on the Pickup layer, and the hider's target is the root.
        GameObject pickup = Prefab("Pickup", "Pickup");
        GameObject effect = Make("Effect", pickup, null, "Pickup");
        Box(effect, Vector3.one);
        PickupCollisionController collision = Add<PickupCollisionController>(effect);
        collision.SoundEffect = Sound(effect);
        collision.PickupHider = Add<PickupHider>(effect);
        collision.PickupHider.HideTarget = pickup;
        PickupInitializer initializer = Add<PickupInitializer>(pickup);
        initializer.MaterialChanger = Body(pickup);
        initializer.PickupEffectContainer = effect;
        return pickup;
    }

    static GameObject CorpsePrefab()
    {
        GameObject corpse = Prefab("EnemyCorpse");
        EnemyCorpseInitializer initializer = Add<EnemyCorpseInitializer>(corpse);
        initializer.MaterialChanger = Body(corpse);
        initializer.EnemyResizer = Resizer(corpse);
        // Corpses and escaping enemies reuse Body and Resizer and have a Lifespan of 1.
        initializer.Lifespan = 1;
        return corpse;
    }

    static GameObject EscapingEnemyPrefab()
    {
        GameObject enemy = Prefab("EscapingEnemy");
        EscapingEnemyInitializer initializer = Add<EscapingEnemyInitializer>(enemy);
        initializer.MaterialChanger = Body(enemy);
        initializer.EnemyResizer = Resizer(enemy);
        initializer.MovementAction = Add<MovementAction>(enemy);
        // An escaping enemy moves toward (0, 20, 0) over 1 second.
        initializer.MovementAction.TargetPosition = new Vector3(0, 20, 0);
        initializer.MovementAction.AnimationTime = 1;
        initializer.Lifespan = 1;
        return enemy;
    }

    static void BuildRetry()
    {
        Add<SceneTransitioner>(Make("SceneTransitioner", null, "SceneTransitioner"));
        GameObject retry = Make("Retry");
        GameObject standard = Make("StandardLayout", retry);
        GameObject record = Make("HighScoreLayout", retry);
        RetryInitializer initializer = Add<RetryInitializer>(retry);
        // Each layout has a label named Score, and both layouts start inactive. Program's Text
        // tries StandardLayout first, and Program treats an active HighScoreLayout as a new high
        // score.
        initializer.ScoreLabels = new[] { Label("Score", standard), Label("Score", record) };
        initializer.HighScoreLabel = Label("HighScore", standard);
        initializer.StandardLayout = standard;
        initializer.HighScoreLayout = record;
        initializer.SocialScoreReporter = Add<SocialScoreReporter>(retry);
        standard.SetActive(false);
        record.SetActive(false);

        HighScoreDisplayer best = Add<HighScoreDisplayer>(Make("Best", retry));
        best.TitleLabel = Label("Title", best.gameObject);
        best.ScoreLabel = Label("Score", best.gameObject);
        best.Title = "HARDCORE";
        // The Best panel is titled HARDCORE and reads the high score stored under the default
        // GameRules' local key.
        best.HighScoreKey = new GameRules().LocalHighScoreKey;

        // The share button goes through a ScoreSharer on the Retry root, and the restart button
        // runs a RestartGameAction.
        Button<OnSelectShareScore>("ShareButton", retry).ScoreSharer = Add<ScoreSharer>(retry);
        Button<OnSelectTrigger>("RestartButton", retry).Action = Add<RestartGameAction>(retry);
        Button<OnSelectGotoHome>("HomeButton", retry);
    }
}
